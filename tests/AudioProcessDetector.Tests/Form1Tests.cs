/*
 * Drives Form1 through the harness: each test starts real processes, writes session lines naming
 * their ids, runs the refresh tick directly instead of waiting for the timer, and then reads grid
 * rows, labels, the open notice, saved settings or the registry. Private fields and handlers are
 * reached by reflection, so renaming them breaks these tests. Settings changes are checked again
 * on a new Form1 built after reloading what was saved.
 */
using Microsoft.Win32;

namespace AudioProcessDetector.Tests;

public class Form1Tests : Harness
{
    [Fact]
    public void StartsHiddenWithTrayIconAndBalloon()
    {
        var form = NewForm1();
        form.Show();

        // Showing the form leaves it hidden, with only the tray icon and its balloon text.
        Assert.False(form.Visible);
        Assert.True(form.audioMonitor.Visible);
        Assert.Equal("Audio Monitor is running", form.audioMonitor.BalloonTipText);
    }

    [Fact]
    public void ListsSessionsSkippingSystemSoundsAndEndedProgramsAndRemovesGoneRows()
    {
        var sleep = Start("sleep", "60");
        var cat = Start("cat");
        var ended = Start("true");
        // Waiting for the exit makes sure the session's id names no running program when the tick
        // runs, so no row appears for it.
        ended.WaitForExit();
        var form = NewForm1();

        // The session reader skips the comment and blank lines, and id 0 is the system sounds
        // session, which must not get a row.
        Sessions("# pid state volume muted peak", "", "0 Active 1 false 0.5",
            $"{sleep.Id} Active 1 false 0.5", $"{cat.Id} Inactive 1 false 0", $"{ended.Id} Active 1 false 0.5");
        Refresh(form);

        // Columns are whitelisted flag, name, status and path; removing /usr lets the path match
        // whether sleep lives in /bin or /usr/bin.
        Assert.Equal(new[] { "No", "sleep", "Active", "/bin/sleep" }, Row(form, "sleep").Select(v => v.Replace("/usr", "")));
        Assert.Equal("Passive", Row(form, "cat")[2]);
        Assert.Empty(Row(form, "true"));
        // With an empty whitelist the status reads as silent even though sleep's session is
        // active.
        Assert.StartsWith("No active audio detected", Get<Label>(form, "statusLabel").Text);

        Sessions($"{sleep.Id} Active 1 false 0.5");
        Refresh(form);

        // A row whose session no longer appears is removed, though cat still runs.
        Assert.Empty(Row(form, "cat"));
        Assert.NotEmpty(Row(form, "sleep"));
    }

    [Fact]
    public void OnlyActiveUnmutedSessionsWithAPeakAboveTheThresholdAreAudible()
    {
        var sleep = Start("sleep", "60");
        var form = NewForm1();
        Get<Setting>(form, "_setting").WhiteList.Add(new App { Name = "sleep", IsEnabled = true });

        // Each line fails one condition: inactive, expired, muted, or a peak of 0.00005, which is
        // too low.
        foreach (var line in new[] { "Inactive 1 false 0.5", "Expired 1 false 0.5", "Active 1 true 0.5", "Active 1 false 0.00005" })
        {
            Sessions($"{sleep.Id} {line}");
            Refresh(form);
            Assert.Equal("Passive", Row(form, "sleep")[2]);
            Assert.Null(Notice());
        }

        // A peak of 0.0002 counts as audible, so the threshold lies between the two values.
        Sessions($"{sleep.Id} Active 1 false 0.0002");
        Refresh(form);
        Assert.Equal(new[] { "Yes", "Active" }, new[] { Row(form, "sleep")[0], Row(form, "sleep")[2] });
        Assert.NotNull(Notice());
    }

    [Fact]
    public void NotifiesForEnabledWhitelistedAudibleProgramsAndUpdatesTheOpenNotice()
    {
        var sleep = Start("sleep", "60");
        var cat = Start("cat");
        var form = NewForm1();
        var whiteList = Get<Setting>(form, "_setting").WhiteList;
        whiteList.Add(new App { Name = "sleep", IsEnabled = true });
        // A disabled whitelist entry is ignored even though its session is audible.
        whiteList.Add(new App { Name = "cat", IsEnabled = false });
        Sessions($"{sleep.Id} Active 1 false 0.5", $"{cat.Id} Active 1 false 0.5");

        Refresh(form);
        var notice = Notice()!;
        Assert.Contains("sleep", Get<Label>(notice, "messageLabel").Text);
        Assert.DoesNotContain("cat", Get<Label>(notice, "messageLabel").Text);
        Assert.StartsWith("Audio activity detected", Get<Label>(form, "statusLabel").Text);

        whiteList[1].IsEnabled = true;
        Refresh(form);
        // Enabling cat updates the notice already open instead of opening a second one, naming
        // both in whitelist order.
        Assert.Same(notice, Notice());
        Assert.Contains("sleep, cat", Get<Label>(notice, "messageLabel").Text);

        Get<Button>(notice, "closeButton").PerformClick();
        // The notice is disposed only once the message loop has run, so Pump waits up to five
        // seconds for it.
        Assert.True(Pump(() => notice.IsDisposed));
    }

    [Fact]
    public void SettingDialogOkAppliesAndSavesTheChoicesAndCancelKeepsThem()
    {
        var sleep = Start("sleep", "60");
        Sessions($"{sleep.Id} Active 1 false 0.5");
        var form = NewForm1();
        Refresh(form);

        // ShowDialog blocks in its own message loop, so the answer is registered before the menu
        // click and runs from that loop's idle event.
        Answer(dialog =>
        {
            Get<CheckedListBox>(dialog, "whiteListBox").SetItemChecked(0, true);
            Get<ComboBox>(dialog, "startPositionComboBox").SelectedItem = StartPositions.TopLeft;
        }, "cancelButton");
        Get<ToolStripMenuItem>(form, "settingToolStripMenuItem").PerformClick();
        // Cancel leaves sleep off the whitelist, so no notice opens.
        Assert.Equal("No", Row(form, "sleep")[0]);
        Assert.Null(Notice());

        Answer(dialog =>
        {
            Get<CheckedListBox>(dialog, "whiteListBox").SetItemChecked(0, true);
            Get<ComboBox>(dialog, "startPositionComboBox").SelectedItem = StartPositions.TopLeft;
            Get<ComboBox>(dialog, "animationTypeComboBox").SelectedItem = AnimationTypes.SlideFromLeft;
            Get<NumericUpDown>(dialog, "animationInNumeric").Value = 0.2m;
        }, "okButton");
        Get<ToolStripMenuItem>(form, "settingToolStripMenuItem").PerformClick();
        Assert.Equal("Yes", Row(form, "sleep")[0]);
        var notice = Notice()!;
        // The notice heads for the TopLeft position chosen in the dialog.
        Assert.Equal(notice.GetDialogPosition(StartPositions.TopLeft), Get<Point>(notice, "targetPosition"));

        // What OK saved is what the next start loads.
        var loaded = Get<Setting>(Restart(), "_setting");
        Assert.True(loaded.WhiteList.Single(a => a.Name == "sleep").IsEnabled);
        Assert.Equal(StartPositions.TopLeft, loaded.NotificationFormSetting.StartPosition);
        Assert.Equal(AnimationTypes.SlideFromLeft, loaded.NotificationFormSetting.AnimationType);
        // Only the in duration was changed, so the out duration keeps its default of 0.5 seconds.
        Assert.Equal(new PointF(0.2f, 0.5f), loaded.NotificationFormSetting.AnimationDuration);
    }

    /// <summary>Sets the Setting dialog's controls once it is shown, then clicks one of its buttons.</summary>
    private static void Answer(Action<SettingForm> choose, string button)
    {
        void OnIdle(object? sender, EventArgs e)
        {
            // Idle fires again and again; until a visible dialog exists the handler does nothing.
            var dialog = Application.OpenForms.OfType<SettingForm>().FirstOrDefault(f => f.Visible);
            if (dialog == null) return;
            // Unsubscribing before acting makes the choices and the click happen once, and the
            // click closes the dialog, which ends ShowDialog.
            Application.Idle -= OnIdle;
            choose(dialog);
            Get<Button>(dialog, button).PerformClick();
        }
        Application.Idle += OnIdle;
    }

    [Fact]
    public void GridMenuAddsAndRemovesTheRightClickedProgramAndBothSurviveARestart()
    {
        var sleep = Start("sleep", "60");
        var cat = Start("cat");
        // Both sessions are inactive, so no notice opens during the test.
        Sessions($"{sleep.Id} Inactive 1 false 0", $"{cat.Id} Inactive 1 false 0");
        var form = NewForm1();
        Refresh(form);
        var grid = Get<DataGridView>(form, "dataGridView1");
        int catRow = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["AppName"].Value?.ToString() == "cat").Index;
        // A right mouse-down on cat's name cell makes cat the row the grid menu acts on; item 0
        // adds it to the whitelist and item 1 removes it.
        Call(grid, "OnCellMouseDown", new DataGridViewCellMouseEventArgs(1, catRow, 5, 5, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));

        grid.ContextMenuStrip.Items[0].PerformClick();
        Assert.Equal("Yes", Row(form, "cat")[0]);
        Assert.Equal("No", Row(form, "sleep")[0]);
        var restarted = Restart();
        // Each restart reloads the saved settings, which shows the change was saved and not only
        // applied.
        Refresh(restarted);
        Assert.Equal("Yes", Row(restarted, "cat")[0]);

        // The first form's menu still targets cat after the restart.
        grid.ContextMenuStrip.Items[1].PerformClick();
        Assert.Equal("No", Row(form, "cat")[0]);
        restarted = Restart();
        Refresh(restarted);
        Assert.Equal("No", Row(restarted, "cat")[0]);
    }

    [Fact]
    public void HideEnablesShowDialogWhichShowsTheWindowAgain()
    {
        var form = NewForm1();
        form.Show();
        var showDialog = Get<ToolStripMenuItem>(form, "showDialogToolStripMenuItem");

        showDialog.PerformClick();
        Assert.True(form.Visible);
        // While the window is shown, the menu item is disabled.
        Assert.False(showDialog.Enabled);

        Get<Button>(form, "hideButton").PerformClick();
        Assert.False(form.Visible);
        Assert.True(showDialog.Enabled);
    }

    [Fact]
    public void StartupAppItemWritesAndDeletesTheRunValue()
    {
        var form = NewForm1();
        string name = Get<string>(form, "_appName");
        // The current user's Run key is opened writable so the test can clean up; DeleteValue with
        // false does not throw when the value is already gone.
        using var run = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true)!;
        var item = Get<ToolStripMenuItem>(form, "startupAppToolStripMenuItem");
        try
        {
            item.PerformClick();
            // The first click writes the executable path followed by /autorun under the program's
            // name, and the second click deletes it.
            Assert.Equal(Application.ExecutablePath + " /autorun", run.GetValue(name));

            item.PerformClick();
            Assert.Null(run.GetValue(name));
        }
        finally
        {
            run.DeleteValue(name, false);
        }
    }

    [Fact]
    public void ExitStopsTheTimerClosesTheNoticeAndRemovesTheTrayIcon()
    {
        var sleep = Start("sleep", "60");
        Sessions($"{sleep.Id} Active 1 false 0.5");
        var form = NewForm1();
        Get<Setting>(form, "_setting").WhiteList.Add(new App { Name = "sleep", IsEnabled = true });
        Refresh(form);
        var notice = Notice()!;
        bool trayIconDisposed = false;
        form.audioMonitor.Disposed += (sender, e) => trayIconDisposed = true;

        Get<ToolStripMenuItem>(form, "exitToolStripMenuItem").PerformClick();
        // Takes the quit message that Application.Exit posted, so that it ends no later test's loop.
        Application.DoEvents();

        Assert.False(Get<System.Windows.Forms.Timer>(form, "refreshTimer").Enabled);
        Assert.True(notice.IsDisposed);
        Assert.True(trayIconDisposed);
    }
}
