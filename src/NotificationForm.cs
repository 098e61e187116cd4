using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AudioProcessDetector;

public partial class NotificationForm : Form
{
    private Label messageLabel;
    private Button closeButton;
    private System.Windows.Forms.Timer animationTimer;
    private double opacity;
    private bool isAnimatingIn = true;
    private bool isAnimatingOut = false;
    private bool isDragging = false;
    private bool isCompactMode = false;
    private Point dragCursor;
    private Point formStartPosition;
    private Size originalSize;
    private Size compactSize;

    private Point targetPosition; // Final position where dialog should end up
    private Point startingPosition; // Where animation begins
    private Point hiddenPosition; // Off-screen position for sliding animations
    private int animationProgress; // Tracks animation progress in steps
    private int animationInSteps; // Number of steps for in animation
    private int animationOutSteps; // Number of steps for out animation

    private FormSetting _notificationSetting;

    public NotificationForm(string message, FormSetting notificationSetting)
    {
        // Must run before the later steps, because GetDialogPosition and CalculatePositions read
        // Width and Height.
        InitializeFormProperties();

        _notificationSetting = notificationSetting;

        InitializeCustomComponents(message);

        // Starts the timer here, so the in animation begins as soon as the message loop processes
        // ticks.
        SetupAnimation();

        // Store the original size to return to later

        originalSize = this.Size;
        // Half of each side, truncated; a 400x200 form becomes 200x100.
        compactSize = new Size((int)(originalSize.Width * 0.5), (int)(originalSize.Height * 0.5));
    }

    private void InitializeFormProperties()
    {
        this.SuspendLayout();

        // Set up form properties
        this.ClientSize = new System.Drawing.Size(400, 200);
        this.Name = "NotificationForm";
        this.Text = "Audio Alert";

        this.ResumeLayout(false);
    }

    /// <summary>
    /// Uses the primary screen only. Padding applies on edge sides, not on centred axes. An
    /// unlisted value yields (0,0). With a 1920x1040 working area at the origin and a 400-wide
    /// form, TopRight gives x = 1920 - 400 - 20 = 1500.
    /// </summary>
    public Point GetDialogPosition(StartPositions position)
    {
        // Get the primary screen working area (excludes taskbar)
        Rectangle screen = Screen.PrimaryScreen.WorkingArea;

        // Define padding from screen edges (in pixels)
        int padding = 20;

        // Get the dialog's width and height
        int dialogWidth = this.Width;
        int dialogHeight = this.Height;

        // Calculate position based on selected enum value
        int x = 0;
        int y = 0;

        switch (position)
        {
            // TOP row positions
            case StartPositions.TopLeft:
                x = screen.Left + padding;
                y = screen.Top + padding;
                break;

            case StartPositions.TopCenter:
                x = screen.Left + (screen.Width - dialogWidth) / 2;
                y = screen.Top + padding;
                break;

            case StartPositions.TopRight:
                x = screen.Right - dialogWidth - padding;
                y = screen.Top + padding;
                break;

            case StartPositions.MiddleLeft:
                x = screen.Left + padding;
                y = screen.Top + (screen.Height - dialogHeight) / 2;
                break;

            case StartPositions.MiddleCenter:
                x = screen.Left + (screen.Width - dialogWidth) / 2;
                y = screen.Top + (screen.Height - dialogHeight) / 2;
                break;

            case StartPositions.MiddleRight:
                x = screen.Right - dialogWidth - padding;
                y = screen.Top + (screen.Height - dialogHeight) / 2;
                break;

            case StartPositions.BottomLeft:
                x = screen.Left + padding;
                y = screen.Bottom - dialogHeight - padding;
                break;

            case StartPositions.BottomCenter:
                x = screen.Left + (screen.Width - dialogWidth) / 2;
                y = screen.Bottom - dialogHeight - padding;
                break;

            case StartPositions.BottomRight:
                x = screen.Right - dialogWidth - padding;
                y = screen.Bottom - dialogHeight - padding;
                break;
        }

        return new Point(x, y);
    }

    private void InitializeCustomComponents(string message)
    {
        // Form properties
        FormBorderStyle = FormBorderStyle.None;
        // Without Manual, Windows would choose the first location and ignore the computed one.
        StartPosition = FormStartPosition.Manual; // Manual to control position
        ShowInTaskbar = false;
        TopMost = true;

        // Calculate target based on setting
        targetPosition = GetDialogPosition(_notificationSetting.StartPosition);

        // Calculate hidden position for sliding animations
        CalculatePositions();

        // Set initial position based on animation type
        if (_notificationSetting.AnimationType == AnimationTypes.Fade)
        {
            Location = targetPosition;
            Opacity = 0;
        }
        else
        {
            // Slides start at their hidden point; the first tick resets opacity to the slide
            // range.
            Location = hiddenPosition;
            Opacity = 0.95;
        }

        Paint += NotificationForm_Paint;

        // Create label
        messageLabel = new Label
        {
            Location = new Point(20, 20),
            Size = new Size(360, 130),
            Text = message,
            TextAlign = ContentAlignment.MiddleCenter,
            Font = new Font("Segoe UI", 10, FontStyle.Regular),
            ForeColor = Color.White,
            BackColor = Color.Transparent,
            Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom
        };
        Controls.Add(messageLabel);

        // Create close button
        this.closeButton = new Button
        {
            Location = new Point(150, 160),
            Size = new Size(100, 30),
            Text = "Dismiss",
            FlatStyle = FlatStyle.Flat,
            ForeColor = Color.White,
            BackColor = Color.FromArgb(80, 80, 80),
            Anchor = AnchorStyles.Bottom
        };
        closeButton.Click += CloseButton_Click;
        Controls.Add(closeButton);

        this.MouseDown += NotificationForm_MouseDown;
        this.MouseMove += NotificationForm_MouseMove;
        this.MouseUp += NotificationForm_MouseUp;

        // Enable dragging from the message label too
        messageLabel.MouseDown += NotificationForm_MouseDown;
        messageLabel.MouseMove += NotificationForm_MouseMove;
        messageLabel.MouseUp += NotificationForm_MouseUp;
    }

      private void NotificationForm_MouseDown(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            isDragging = true;
            // Screen coordinates are used because e.Location is relative to the sender, which
            // differs between form and label and moves while dragging.
            dragCursor = Cursor.Position;
            formStartPosition = this.Location;
        }
    }

    private void NotificationForm_MouseMove(object sender, MouseEventArgs e)
    {
        if (isDragging)
        {
            Point dragDifference = Point.Subtract(Cursor.Position, new Size(dragCursor));
            // Check if any dragging occurred
            if (Math.Abs(dragDifference.X) > 1 || Math.Abs(dragDifference.Y) > 1)
            { 
                // Switch to compact mode when dragging starts
                if (!isCompactMode)
                {
                    Size before = new Size(this.Location);
                    SwitchToCompactMode();
                    // The drag goes on from the centred compact location.
                    formStartPosition = Point.Add(formStartPosition, new Size(this.Location) - before);
                }
            }
            this.Location = Point.Add(formStartPosition, new Size(dragDifference));
        }
    }

    private void NotificationForm_MouseUp(object sender, MouseEventArgs e)
    {
        if (isDragging)
        {
            isDragging = false;
        }
    }

    private void SwitchToCompactMode()
    {
        if (isCompactMode) return;

        isCompactMode = true;

        // Hide message label
        messageLabel.Visible = false;

        // Store current center point
        Point centerPoint = new Point(
            this.Location.X + (this.Width / 2),
            this.Location.Y + (this.Height / 2)
        );

        // Resize form to compact size
        this.Size = compactSize;

        // Reposition to keep the same center point
        this.Location = new Point(
            centerPoint.X - (this.Width / 2),
            centerPoint.Y - (this.Height / 2)
        );

        // Make close button smaller and position at bottom
        messageLabel.Font = new Font("Segoe UI", 8, FontStyle.Regular);
        closeButton.Size = new Size(80, 25);
        // With a 200x100 client area this puts the button at (60,65).
        closeButton.Location = new Point(
            (this.ClientSize.Width - closeButton.Width) / 2,
            this.ClientSize.Height - closeButton.Height - 10
        );

        // Add a "moving" indicator label
        Label movingLabel = new Label
        {
            Text = "• Moving •",
            AutoSize = true,
            Font = new Font("Segoe UI", 7, FontStyle.Italic),
            ForeColor = Color.Silver,
            BackColor = Color.Transparent,
            Location = new Point((this.ClientSize.Width - 60) / 2, 10),
            Name = "moveIndicator"
        };
        // Created on each switch and found by name in RestoreOriginalMode; the isCompactMode guard
        // keeps it to one at a time.
        Controls.Add(movingLabel);

        // Force repaint for gradient and indicator dots
        this.Refresh();
    }

    /// <summary>
    /// Restores size and controls but keeps the current location.
    /// </summary>
    private void RestoreOriginalMode()
    {
        if (isCompactMode)
        {
            isCompactMode = false;

            // Restore original size
            this.Size = originalSize;

            // Show message label again
            messageLabel.Visible = true;

            // Restore button size and position
            messageLabel.Font = new Font("Segoe UI", 10, FontStyle.Regular);
            closeButton.Size = new Size(100, 30);
            closeButton.Location = new Point(150, 160);

            // Remove the moving indicator
            var indicators = Controls.Find("moveIndicator", false);
            if (indicators.Length > 0)
            {
                Controls.Remove(indicators[0]);
                indicators[0].Font.Dispose();
                indicators[0].Dispose();
            }

            // Force repaint
            this.Refresh();
        }
    }

    // Calculate all positions needed for animations
    private void CalculatePositions()
    {
        // The hidden point is the form's own size plus 50 px away from the target, so its
        // rectangle never overlaps the target one. SlideFromTop with target y 20 and height 200
        // starts at y -230.
        targetPosition = GetDialogPosition(_notificationSetting.StartPosition);

        // Calculate animation start position based on animation type
        switch (_notificationSetting.AnimationType)
        {
            case AnimationTypes.SlideFromTop:
                hiddenPosition = new Point(
                    targetPosition.X,
                    targetPosition.Y - this.Height - 50
                );
                break;

            case AnimationTypes.SlideFromBottom:
                hiddenPosition = new Point(
                    targetPosition.X,
                    targetPosition.Y + this.Height + 50
                );
                break;

            case AnimationTypes.SlideFromLeft:
                hiddenPosition = new Point(
                    targetPosition.X - this.Width - 50,
                    targetPosition.Y
                );
                break;

            case AnimationTypes.SlideFromRight:
                hiddenPosition = new Point(
                    targetPosition.X + this.Width + 50,
                    targetPosition.Y
                );
                break;

            default:
                hiddenPosition = targetPosition; // For fade, no sliding needed
                break;
        }
    }

    private void NotificationForm_Paint(object sender, PaintEventArgs e)
    {
        // Custom painting for gradient background
        using (var brush = new LinearGradientBrush(
            ClientRectangle,
            Color.FromArgb(40, 40, 40),
            Color.FromArgb(150, 0, 0),
            45f))
        {
            e.Graphics.FillRectangle(brush, ClientRectangle);
        }

        // Draw a light border
        using (var pen = new Pen(Color.FromArgb(200, 200, 200), 2))
        {
            // Width - 1 and Height - 1 keep the right and bottom lines inside the form.
            e.Graphics.DrawRectangle(pen, new Rectangle(0, 0, Width - 1, Height - 1));
        }

        // Add move indicator dots along the top edge when in compact mode
        if (isCompactMode)
        {
            using (var brush = new SolidBrush(Color.FromArgb(180, 180, 180)))
            {
                int dotSize = 3;
                int margin = 6;

                // Draw small dots along the top edge to indicate movement
                for (int i = 0; i < 3; i++)
                {
                    // Top edge dots
                    e.Graphics.FillEllipse(brush,
                        (Width - (dotSize * 3 + margin * 2)) / 2 + (i * (dotSize + margin)),
                        10,
                        dotSize, dotSize);
                }
            }
        }
    }

    private void SetupAnimation()
    {
        // Animation timer setup
        // Calculate steps based on duration (seconds)
        animationInSteps = (int)(_notificationSetting.AnimationDuration.X * 1000 / 15); // Timer interval is 15ms
        animationOutSteps = (int)(_notificationSetting.AnimationDuration.Y * 1000 / 15);

        // Ensure we have at least 1 step
        animationInSteps = Math.Max(1, animationInSteps);
        animationOutSteps = Math.Max(1, animationOutSteps);

        animationTimer = new System.Windows.Forms.Timer
        {
            Interval = 15
        };
        animationTimer.Tick += AnimationTimer_Tick;
        animationTimer.Start();
    }

    private void AnimationTimer_Tick(object sender, EventArgs e)
    {
        if (isAnimatingIn)
        {
            animationProgress++;

            if (animationProgress >= animationInSteps)
            {
                // Clamped so progress never exceeds 1. Afterwards the timer keeps ticking with
                // neither branch active until AnimateOut is called.
                animationProgress = animationInSteps;
                isAnimatingIn = false;
                // We don't stop the timer here, we keep it running for the out animation
            }

            ApplyAnimation(true);
        }
        else if (isAnimatingOut)
        {
            // The out positions were computed for the original size, so compact mode is left
            // first.
            if (isCompactMode)
            {
                // Restore to original size before animating out
                RestoreOriginalMode();
            }
            // Decremented before the check, so N out steps give N-1 drawn frames before closing at
            // zero.
            animationProgress--;

            if (animationProgress <= 0)
            {
                animationProgress = 0;
                animationTimer.Stop();
                Close();
            }
            else
            {
                ApplyAnimation(false);
            }
        }
    }

    private void ApplyAnimation(bool isAnimatingIn)
    {
        float progress;

        if (isAnimatingIn)
        {
            // Always between 0 and 1 because progress is clamped to the step counts.
            progress = (float)animationProgress / animationInSteps;
        }
        else
        {
            // Use the animationOutSteps value for the out animation
            progress = (float)animationProgress / animationOutSteps;
        }

        // Apply different animations based on type
        switch (_notificationSetting.AnimationType)
        {
            case AnimationTypes.Fade:
                // Simple fade effect
                Opacity = progress * 0.95;
                break;

            default:
                // Sliding animations
                if (isAnimatingIn)
                {
                    // Slide from off-screen to target position
                    int x = hiddenPosition.X + (int)((targetPosition.X - hiddenPosition.X) * progress);
                    int y = hiddenPosition.Y + (int)((targetPosition.Y - hiddenPosition.Y) * progress);
                    Location = new Point(x, y);
                    Opacity = 0.5 + (progress * 0.45); // Partial fade in during slide
                }
                else
                {
                    // Slide from target position to off-screen
                    int x = targetPosition.X + (int)((hiddenPosition.X - targetPosition.X) * (1 - progress));
                    int y = targetPosition.Y + (int)((hiddenPosition.Y - targetPosition.Y) * (1 - progress));
                    Location = new Point(x, y);
                    // Opacity only drops toward 0.5 before Close; it never reaches zero during a
                    // slide.
                    Opacity = 0.5 + (progress * 0.45); // Partial fade out during slide
                }
                break;
        }
    }

    /// <summary>
    /// May be called mid-way through the in animation; the out animation always starts from its
    /// full step count.
    /// </summary>
    public void AnimateOut()
    {
        isAnimatingIn = false;
        isAnimatingOut = true;
        animationProgress = animationOutSteps;
    }

    private void CloseButton_Click(object sender, EventArgs e)
    {
        AnimateOut();
    }

    protected override void OnFormClosing(FormClosingEventArgs e)
    {
        // Stopped first so no tick touches the form while it closes.
        animationTimer.Stop();
        base.OnFormClosing(e);
    }

    public void UpdateMessage(string newMessage)
    {
        if (messageLabel != null)
        {
            messageLabel.Text = newMessage;
        }

    }
}
