/*
 * Runs a window that starts hidden and, on each timer tick, lists the audio sessions of the
 * default output device, marks which processes are making sound, and shows a notification naming
 * the whitelisted ones that are. RefreshAudioProcesses is the central path. It rebuilds _audioApps
 * from the device sessions and derives _activeApps from the entries that are both whitelisted and
 * sounding. It then brings the grid in line row by row and creates or updates a single
 * notification window. The whitelist and the notification-window settings live in _setting: they
 * are loaded from application settings during construction and saved as JSON after each whitelist
 * or dialog change. Startup registration writes a value under the current user's Run key.
 */
using NAudio.CoreAudioApi;
using System.Diagnostics;
using System.Text.Json;

namespace AudioProcessDetector
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Replaced wholesale on every refresh; settingButton_Click reads it to offer the programs
        /// seen on the last tick.
        /// </summary>
        private List<App> _audioApps = new List<App>();
        /// <summary>
        /// Subset of _audioApps that are whitelisted and currently sounding; a non-empty list
        /// triggers the notification.
        /// </summary>
        private List<App> _activeApps = new List<App>();
        private NotificationForm? _activeNotification; // Tracks the active notification

        /// <summary>
        /// CreateSubKey opens the key, or creates it if absent, when the form is constructed, so
        /// the startup methods below can use it without reopening it.
        /// </summary>
        private Microsoft.Win32.RegistryKey? _runStartUpKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
        private string _appName = Application.ProductName;
        private string _exePath = Application.ExecutablePath;

        private Setting _setting = new Setting();
        /// <summary>
        /// Consumed by the first SetVisibleCore call, so it affects only the initial display.
        /// </summary>
        private bool _startHidden = true;
        private DataGridViewRow? _rightClickedRow;

        private MMDeviceEnumerator? _deviceEnumerator;

        /// <summary>
        /// The first time the window would become visible, value is forced to false and the flag is
        /// cleared, so the app starts in the tray while later Show calls work normally.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (_startHidden)
            {
                value = false;
                _startHidden = false;
            }
            base.SetVisibleCore(value);
        }


        /// <summary>
        /// InitializeComponent must run first because the later steps use its controls; timer ticks
        /// arrive through the message loop, so no refresh runs before the settings are loaded.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            InitializeCustomComponents();
            SetupAudioMonitoring();
            LoadSettings();

          
        }


        /// <summary>
        /// Gives the grid a right-click menu for whitelist edits and enables the tray's Show Dialog
        /// item, since the window starts hidden.
        /// </summary>
        private void InitializeCustomComponents()
        {
            // Start refresh timer
            refreshTimer.Start();

            // Initialize the context menu for the DataGridView
            var dataGridViewContextMenu = new ContextMenuStrip();
            var addToWhiteListMenuItem = new ToolStripMenuItem("Add to Whitelist");
            addToWhiteListMenuItem.Click += addToWhiteListMenuItem_Click;
            dataGridViewContextMenu.Items.Add(addToWhiteListMenuItem);

            var removeFromWhiteListMenuItem = new ToolStripMenuItem("Remove from Whitelist");
            removeFromWhiteListMenuItem.Click += removeFromWhiteListMenuItem_Click;
            dataGridViewContextMenu.Items.Add(removeFromWhiteListMenuItem);

            dataGridView1.ContextMenuStrip = dataGridViewContextMenu;
            // Records which row was right-clicked, so the whitelist menu items know their target.
            dataGridView1.CellMouseDown += dataGridView1_CellMouseDown;

            // Initialize other components
            showDialogToolStripMenuItem.Enabled = true;

            // Show info balloon when the app starts
            audioMonitor.ShowBalloonTip(5, "Galtatix", "Audio Monitor is running", ToolTipIcon.Info);
        }

        /// <summary>
        /// On failure the error is reported and _deviceEnumerator stays null, but construction
        /// continues.
        /// </summary>
        private void SetupAudioMonitoring()
        {
            try
            {
                _deviceEnumerator = new MMDeviceEnumerator();
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Error initializing audio monitoring: {ex.Message}", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                statusLabel.Text = "Error: Could not initialize audio monitoring";
                statusLabel.ForeColor = Color.Red;
            }
        }

        private void RegisterStartup()
        {
            // Writing again overwrites the same value, so repeated registration leaves one entry;
            // the command line is the executable path followed by " /autorun".
            _runStartUpKey?.SetValue(_appName, _exePath + @" /autorun");
        }

        private void RemoveFromStartup()
        {
            // DeleteValue with false would not throw on a missing value either; the check just
            // skips the call.
            if (IsStartupEnabled())
            {
                _runStartUpKey?.DeleteValue(_appName, false);
            }
        }

        private bool IsStartupEnabled()
        {
            return _runStartUpKey.GetValue(_appName) != null;
        }

        /// <summary>
        /// Rebuilds the app list from the current sessions, then brings the grid and notification
        /// in line with it. Rows are matched by process name rather than rebuilt, so the grid keeps
        /// its order and scroll position between ticks.
        /// </summary>
        private void RefreshAudioProcesses()
        {
            var audioApps = new List<App>();
            bool refreshFailed = false;

            // Update status to indicate refresh in progress
            statusLabel.Text = "Refreshing audio processes...";
            statusLabel.ForeColor = SystemColors.ControlText;

            try
            {
                // Only the default playback endpoint for the multimedia role is scanned; the
                // device is disposed when the try block ends.
                using var device = _deviceEnumerator.GetDefaultAudioEndpoint(DataFlow.Render, Role.Multimedia);
                var sessions = device.AudioSessionManager.Sessions;

                for (int i = 0; i < sessions.Count; i++)
                {
                    var session = sessions[i];
                    // The shared system-sounds session has no owning app to list.
                    if (session.IsSystemSoundsSession) continue;

                    var processId = session.GetProcessID;

                    try
                    {
                        // Throws if the process has exited since the session was enumerated; the
                        // inner catch then skips that session for this tick.
                        using var process = Process.GetProcessById((int)processId);
                        var processName = process.ProcessName;

                        if (_audioApps.Any(audioApp => audioApp.Name == processName))
                        {
                            var app = _audioApps.FirstOrDefault(app => app.Name == processName);
                            if (app != null)
                            {
                                // A session counts as sounding only when it is active, not muted
                                // and its peak meter exceeds 0.0001. A paused player with an open,
                                // active session reads a peak of 0 and shows as Passive.
                                app.Status = session.State == NAudio.CoreAudioApi.Interfaces.AudioSessionState.AudioSessionStateActive
                                          && !session.SimpleAudioVolume.Mute
                                          && session.AudioMeterInformation.MasterPeakValue > 0.0001f;
                            }
                        }


                        // A protected process's main module can't be read; it is listed as "Access denied".
                        string? path;
                        try
                        {
                            path = process.MainModule?.FileName;
                        }
                        catch (System.ComponentModel.Win32Exception)
                        {
                            path = null;
                        }

                        // Then add the app to our list
                        audioApps.Add(new App
                        {
                            Name = processName,
                            IsEnabled = _setting.WhiteList.Any(a => a.Name == processName && a.IsEnabled),
                            Status = session.State == NAudio.CoreAudioApi.Interfaces.AudioSessionState.AudioSessionStateActive
                                   && !session.SimpleAudioVolume.Mute
                                   && session.AudioMeterInformation.MasterPeakValue > 0.0001f,
                            Path = path ?? "Access denied"
                        });


                    }
                    catch (Exception)
                    {
                        // A failure on one session drops only that entry; the rest of the sessions
                        // are still listed.
                        continue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure here, including an enumerator that never initialized, leaves the
                // list empty, so the grid below is cleared of all rows; the error stays shown.
                refreshFailed = true;
                statusLabel.Text = $"Error: {ex.Message}";
                statusLabel.ForeColor = Color.Red;
            }



            // New entries take IsEnabled only from a whitelist entry with a matching name that is
            // itself enabled.
            _audioApps = new List<App>(audioApps);
            // Example: whitelist {player enabled, game disabled}, both sounding gives only player
            // here.
            _activeApps = _audioApps.Where(a => a.IsEnabled && a.Status).ToList();
           
            // remove app from list if it's not in the list(when the app is closed)
            foreach (DataGridViewRow row in dataGridView1.Rows.Cast<DataGridViewRow>().ToList())
            {
                // The rows were copied to a list first, so removing them does not disturb the
                // enumeration; a row whose name is absent from this tick's sessions is dropped.
                string? appName = row.Cells["AppName"].Value?.ToString();
                if (appName != null && !audioApps.Any(a => a.Name == appName))
                {
                    dataGridView1.Rows.Remove(row);
                }
            }

            foreach (var app in audioApps)
            {
                // A process with two sessions yields two entries with the same name. The grid
                // keeps one row per name, and the later entry's values win.
                var row = dataGridView1.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Cells["AppName"].Value?.ToString() == app.Name);
                if (row == null)
                {
                    // Values follow the designer's column order: Enabled, Name, Status, Path.
                    dataGridView1.Rows.Add(
                        app.IsEnabled ? "Yes" : "No",
                        app.Name,
                        app.Status ? "Active" : "Passive",
                        app.Path
                    );
                }
                else
                {
                    row.Cells["AppEnabled"].Value = app.IsEnabled ? "Yes" : "No";
                    row.Cells["AppStatus"].Value = app.Status ? "Active" : "Passive";
                    row.Cells["AppPath"].Value = app.Path;
                }
            }
            // Check for active audio processes and show notification
            if (_activeApps.Count > 0)
            {

                // Show notification when audio is detected
                ShowNotificationForProcesses(_activeApps);

                statusLabel.ForeColor = Color.Green;
                statusLabel.Text = "Audio activity detected! Showing active processes.";
            }
            else if (!refreshFailed)
            {
                // After a failed refresh the error text set in the catch is left in place.
                statusLabel.ForeColor = Color.Black;
                statusLabel.Text = "No active audio detected. Showing all audio sessions.";

            }
            // Clearing the selection each second is why the right-click handler stores its row
            // separately.
            dataGridView1.ClearSelection();

        }

        /// <summary>
        /// Example: active apps player and game give "The following processes are playing audio:"
        /// followed by a blank line and "player, game".
        /// </summary>
        private void ShowNotificationForProcesses(List<App> processes)
        {
            // Create a string representation of the processes
            string processesString = string.Join(", ", processes.Select(a => a.Name));

            // Create the message to display
            string message = "The following processes are playing audio:\n\n";
            message += processesString;

            // At most one notification window exists; a new one is created only when none was made
            // yet or the last one was closed and disposed. Otherwise its text is updated in place.
            if (_activeNotification == null || _activeNotification.IsDisposed)
            {
                // Create and show the notification form
                if (_activeNotification != null && !_activeNotification.IsDisposed)
                {
                    _activeNotification.AnimateOut();
                }

                // The notification settings are passed at creation, so changed settings take
                // effect with the next window.
                _activeNotification = new NotificationForm(message, _setting.NotificationFormSetting);
                _activeNotification.Show();
                return;
            }
            _activeNotification?.UpdateMessage(message);
        }

        private void RefreshButton_Click(object sender, EventArgs e)
        {
            // Manually refresh the process list
            RefreshAudioProcesses();
        }

        /// <summary>
        /// Fires every 1000 ms, as set in the designer, and drives all automatic refreshing.
        /// </summary>
        private void RefreshTimer_Tick(object sender, EventArgs e)
        {
            // Auto-refresh the process list
            RefreshAudioProcesses();
        }
        /// <summary>
        /// Empty stored strings keep the defaults of a new Setting. If deserializing the second
        /// value fails, the whitelist already read stays in place and the error is shown.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                _setting = new Setting();
                string whiteList = Properties.Settings.Default.WhiteList;
                if (!string.IsNullOrEmpty(whiteList))
                {
                    _setting.WhiteList = JsonSerializer.Deserialize<List<App>>(whiteList);
                    
                }

                string notificationFormSetting = Properties.Settings.Default.NotificationForm;
                if (!string.IsNullOrEmpty(notificationFormSetting))
                {
                    _setting.NotificationFormSetting = JsonSerializer.Deserialize<FormSetting>(notificationFormSetting);
                }
                   

            }
            catch (Exception ex)
            {
                MessageBox.Show($"Error loading whitelist: {ex.Message}", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Both values are stored as JSON strings in the user settings, the form LoadSettings reads
        /// back.
        /// </summary>
        private void SaveSettings()
        {
            Properties.Settings.Default.WhiteList = JsonSerializer.Serialize(_setting.WhiteList);
            Properties.Settings.Default.NotificationForm = JsonSerializer.Serialize(_setting.NotificationFormSetting);
            Properties.Settings.Default.Save();
        }

        private void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Each refresh clears the selection, so the row under the right-click is kept for the
            // grid's context menu.
            if (e.Button == MouseButtons.Right)
            {
                // A click on the header row (index -1) clears the target, so the menu items then
                // do nothing.
                _rightClickedRow = e.RowIndex >= 0 ? dataGridView1.Rows[e.RowIndex] : null;
            }
        }

        /// <summary>
        /// Reuses an existing whitelist entry, enabling it if it was disabled, or creates one with
        /// the path shown in the grid. Saving and refreshing at once updates the Enabled column
        /// without waiting for the next tick.
        /// </summary>
        private void addToWhiteListMenuItem_Click(object sender, EventArgs e)
        {
            string? appName = _rightClickedRow?.Cells["AppName"].Value?.ToString();
            if (appName == null) return;

            var app = _setting.WhiteList.FirstOrDefault(a => a.Name == appName);
            if (app == null)
            {
                app = new App { Name = appName, Path = _rightClickedRow!.Cells["AppPath"].Value?.ToString() ?? "" };
                _setting.WhiteList.Add(app);
            }
            app.IsEnabled = true;

            SaveSettings();
            RefreshAudioProcesses();
        }

        /// <summary>
        /// Removes every entry with the name, not just the first; the refresh then shows the row as
        /// not enabled.
        /// </summary>
        private void removeFromWhiteListMenuItem_Click(object sender, EventArgs e)
        {
            string? appName = _rightClickedRow?.Cells["AppName"].Value?.ToString();
            if (appName == null) return;

            _setting.WhiteList.RemoveAll(a => a.Name == appName);

            SaveSettings();
            RefreshAudioProcesses();
        }
      
     
        /// <summary>
        /// Opens the settings dialog on a working copy and replaces the settings only when the
        /// dialog returns OK.
        /// </summary>
        private void settingButton_Click(object sender, EventArgs e)
        {
            Setting tempSetting = new Setting
            {
                // A copy, so the programs added below stay out of the whitelist when the dialog is cancelled.
                WhiteList = new List<App>(_setting.WhiteList),
                NotificationFormSetting = _setting.NotificationFormSetting
            };

            // Programs seen on the last refresh that have no whitelist entry are offered too;
            // their IsEnabled is false, because IsEnabled is set only from enabled whitelist
            // entries.
            foreach (var app in _audioApps)
            {
                if (!tempSetting.WhiteList.Any(w => w.Name == app.Name))
                {
                    tempSetting.WhiteList.Add(app);
                }
            }

            SettingForm settingForm = new SettingForm(tempSetting);
            DialogResult result = settingForm.ShowDialog();
            if (result == DialogResult.OK)
            {
                // The dialog's result becomes the live settings, is saved, and is applied to the
                // grid at once.
                _setting = new Setting
                {
                    WhiteList = settingForm.Setting.WhiteList,
                    NotificationFormSetting = settingForm.Setting.NotificationFormSetting
                };
                SaveSettings();

                RefreshAudioProcesses();
            }
        }
        private void exitButton_Click(object sender, EventArgs e)
        {
            CloseForm();
        }


        private void hideButton_Click(object sender, EventArgs e)
        {
            this.Hide();
            // Show Dialog is enabled only while the form is hidden.
            showDialogToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// Does nothing if the window is already showing; otherwise it disables the item, which
        /// hideButton_Click enables again.
        /// </summary>
        private void showDialogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                return;
            }
            showDialogToolStripMenuItem.Enabled = false;
            this.Show();
        }

        private void startupAppToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var menuItem = sender as ToolStripMenuItem;

            // CheckOnClick has already toggled Checked before Click fires, so Checked holds the
            // state the user just chose.
            if (menuItem.Checked)
            {
                RegisterStartup();
                menuItem.Checked = true;
            }
            else
            {
                RemoveFromStartup();
                menuItem.Checked = false;
            }
        }

      
        /// <summary>
        /// The timer is stopped first so no refresh runs during shutdown. Disposing the tray icon
        /// removes it from the notification area before the application exits.
        /// </summary>
        private void CloseForm()
        {
            refreshTimer.Stop();
            if (_activeNotification != null && !_activeNotification.IsDisposed)
            {
                _activeNotification.Close();
            }
            audioMonitor?.Dispose();
            Application.Exit();
        }
    }
}
