using System.Configuration;
using System.Diagnostics;
using System.Reflection;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AudioProcessDetector.Tests;

/// <summary>
/// Runs the program's forms with sessions from a file this test writes, for processes it starts,
/// and leaves no sessions file, processes or saved settings behind.
/// </summary>
public abstract class Harness : IDisposable
{
    private readonly string _sessionsFile = Path.GetTempFileName();
    private readonly List<Process> _processes = new List<Process>();
    private readonly List<Form> _forms = new List<Form>();

    /// <summary>Mono keeps user settings under XDG_DATA_HOME; the tests point it at a folder of their own.</summary>
    private static readonly string SettingsFolder = Path.Combine(Path.GetTempPath(), "AudioProcessDetector.Tests." + Process.GetCurrentProcess().Id);

    static Harness()
    {
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", SettingsFolder);
    }

    protected Harness()
    {
        Environment.SetEnvironmentVariable("AUDIO_SESSIONS", _sessionsFile);
    }

    protected Process Start(string program, string arguments = "")
    {
        var process = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardInput = true })!;
        _processes.Add(process);
        return process;
    }

    protected void Sessions(params string[] lines) => File.WriteAllLines(_sessionsFile, lines);

    protected Form1 NewForm1()
    {
        var form = new Form1();
        _forms.Add(form);
        return form;
    }

    /// <summary>A new Form1 as at the next start: the settings are read again from what was saved.</summary>
    protected Form1 Restart()
    {
        SavedSettings().Reload();
        return NewForm1();
    }

    private static ApplicationSettingsBase SavedSettings() =>
        (ApplicationSettingsBase)typeof(Form1).Assembly.GetType("AudioProcessDetector.Properties.Settings")!
            .GetProperty("Default")!.GetValue(null)!;

    protected static T Get<T>(object target, string field) =>
        (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)!.GetValue(target)!;

    protected static void Call(object target, string method, params object[] args) =>
        target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(target, args);

    protected static void Refresh(Form1 form) => Call(form, "RefreshTimer_Tick", form, EventArgs.Empty);

    protected static string[] Row(Form1 form, string name) =>
        Get<DataGridView>(form, "dataGridView1").Rows.Cast<DataGridViewRow>()
            .Where(r => r.Cells["AppName"].Value?.ToString() == name)
            .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value?.ToString() ?? "").ToArray())
            .SingleOrDefault() ?? Array.Empty<string>();

    protected static NotificationForm? Notice() => Application.OpenForms.OfType<NotificationForm>().LastOrDefault();

    /// <summary>Runs the message loop until the condition holds or five seconds pass.</summary>
    protected static bool Pump(Func<bool> until)
    {
        var watch = Stopwatch.StartNew();
        while (!until() && watch.ElapsedMilliseconds < 5000)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        return until();
    }

    public virtual void Dispose()
    {
        foreach (var form in Application.OpenForms.OfType<NotificationForm>().ToList()) form.Dispose();
        foreach (var form in _forms) form.Dispose();
        foreach (var process in _processes.Where(p => !p.HasExited)) { process.Kill(); process.WaitForExit(); }
        File.Delete(_sessionsFile);
        Environment.SetEnvironmentVariable("AUDIO_SESSIONS", null);
        // The settings the program saved are deleted and reloaded, so no test's choices reach the
        // next one and none stay behind.
        if (Directory.Exists(SettingsFolder)) Directory.Delete(SettingsFolder, true);
        SavedSettings().Reload();
    }
}
