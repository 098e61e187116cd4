/*
 * Lets only one copy of the program run at a time by taking a named mutex, then runs Form1 and
 * shows any exception that escapes it in a message box.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace AudioProcessDetector;

static class Program
{
    private static Mutex? mutex = null;

    [STAThread]
    static void Main()
    {
        // Create a unique mutex name based on the application name
        string mutexName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name + "_Mutex";

        bool isNewApplicationInstance;

        // The mutex is created already owned; the out flag is false when a mutex with this name
        // already exists, meaning another instance holds it.
        mutex = new Mutex(true, mutexName, out isNewApplicationInstance);

        if (!isNewApplicationInstance)
        {
            MessageBox.Show("Another instance of the application is already running.",
                           "Instance Running",
                           MessageBoxButtons.OK,
                           MessageBoxIcon.Warning);

            return;
        }


        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        try
        {
            Application.Run(new Form1());
        }
        catch (Exception ex)
        {
            MessageBox.Show($"Unexpected error: {ex.Message}", "Error",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            Application.Exit();
        }
    }
}
