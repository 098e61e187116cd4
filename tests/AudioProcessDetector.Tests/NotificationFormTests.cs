/*
 * Checks the notice on its own: where each start position puts it in the primary screen's working
 * area, and how the slide, fade and drag behave once it is shown and the message loop runs.
 */
namespace AudioProcessDetector.Tests;

public class NotificationFormTests : Harness
{
    [Fact]
    public void PositionsSitInsideTheWorkingAreaByTheirEdges()
    {
        using var notice = new NotificationForm("x", new FormSetting());
        var screen = Screen.PrimaryScreen.WorkingArea;

        // The expected values keep a 400 by 200 notice 20 pixels inside the edges; on a 1920 by
        // 1040 area at 0,0, MiddleCenter is 760,420 and BottomRight is 1500,820.
        Assert.Equal(new Point(screen.Left + 20, screen.Top + 20), notice.GetDialogPosition(StartPositions.TopLeft));
        Assert.Equal(new Point(screen.Left + (screen.Width - 400) / 2, screen.Top + (screen.Height - 200) / 2),
            notice.GetDialogPosition(StartPositions.MiddleCenter));
        Assert.Equal(new Point(screen.Right - 420, screen.Bottom - 220), notice.GetDialogPosition(StartPositions.BottomRight));
    }

    [Fact]
    public void SlidesInToItsPositionThenOutAndCloses()
    {
        var setting = new FormSetting { StartPosition = StartPositions.TopRight, AnimationType = AnimationTypes.SlideFromTop, AnimationDuration = new PointF(0.1f, 0.1f) };
        var notice = new NotificationForm("x", setting);
        var target = notice.GetDialogPosition(StartPositions.TopRight);
        notice.Show();
        // SlideFromTop starts 250 pixels above the target.
        Assert.Equal(target.Y - 250, notice.Location.Y);

        Assert.True(Pump(() => notice.Location == target));
        notice.AnimateOut();
        Assert.True(Pump(() => notice.IsDisposed));
    }

    [Fact]
    public void FadesInAndDraggingSwitchesToCompactMode()
    {
        var notice = new NotificationForm("x", new FormSetting { AnimationDuration = new PointF(0.1f, 0.1f) });
        notice.Show();
        // Fade starts fully transparent.
        Assert.Equal(0, notice.Opacity);
        Assert.True(Pump(() => notice.Opacity > 0.9));

        Cursor.Position = new Point(100, 100);
        Call(notice, "NotificationForm_MouseDown", notice, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        Cursor.Position = new Point(130, 110);
        // Dragging the cursor by 30,10 with the left button held switches to the 200 by 100
        // compact size with the message hidden.
        Call(notice, "NotificationForm_MouseMove", notice, new MouseEventArgs(MouseButtons.Left, 0, 35, 15, 0));

        Assert.Equal(new Size(200, 100), notice.Size);
        Assert.False(Get<Label>(notice, "messageLabel").Visible);
    }
}
