// Stand-in of NAudio's default audio output device (NAudio.CoreAudioApi), for every OS but
// Windows. Each read of Sessions reads the file that the AUDIO_SESSIONS variable names, one
// session a line: <process id> <Active|Inactive|Expired> <volume 0..1> <muted true|false> <peak 0..1>
using System.Globalization;
using NAudio.CoreAudioApi.Interfaces;

namespace NAudio.CoreAudioApi;

public enum DataFlow { Render }

public enum Role { Multimedia }

public class MMDeviceEnumerator
{
    public MMDevice GetDefaultAudioEndpoint(DataFlow dataFlow, Role role) => new MMDevice();
}

public class MMDevice : IDisposable
{
    public AudioSessionManager AudioSessionManager { get; } = new AudioSessionManager();

    // Holds no device to release.
    public void Dispose() { }
}

public class AudioSessionManager
{
    public SessionCollection Sessions
    {
        get
        {
            string? path = Environment.GetEnvironmentVariable("AUDIO_SESSIONS");
            var sessions = new List<AudioSessionControl>();
            if (string.IsNullOrEmpty(path) || !File.Exists(path)) return new SessionCollection(sessions);

            foreach (string line in File.ReadAllLines(path).Select(l => l.Trim()))
            {
                if (line.Length == 0 || line.StartsWith("#")) continue;
                string[] fields = line.Split((char[]?)null, StringSplitOptions.RemoveEmptyEntries);
                sessions.Add(new AudioSessionControl(
                    uint.Parse(fields[0], CultureInfo.InvariantCulture),
                    (AudioSessionState)Enum.Parse(typeof(AudioSessionState), "AudioSessionState" + fields[1]),
                    float.Parse(fields[2], CultureInfo.InvariantCulture),
                    bool.Parse(fields[3]),
                    float.Parse(fields[4], CultureInfo.InvariantCulture)));
            }
            return new SessionCollection(sessions);
        }
    }
}

public class SessionCollection
{
    private readonly List<AudioSessionControl> _sessions;

    internal SessionCollection(List<AudioSessionControl> sessions) => _sessions = sessions;

    public int Count => _sessions.Count;

    public AudioSessionControl this[int index] => _sessions[index];
}
