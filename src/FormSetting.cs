namespace AudioProcessDetector
{
    /// <summary>
    /// Where the notice appears and how it animates; AnimationDuration holds seconds, X for the
    /// in animation and Y for the out animation.
    /// </summary>
    public class FormSetting
    {
        public StartPositions StartPosition { get; set; } = StartPositions.BottomRight;
        public AnimationTypes AnimationType { get; set; } = AnimationTypes.Fade;
        public PointF AnimationDuration { get; set; } = new PointF(0.5f, 0.5f);
    }

    public enum StartPositions
    {
        TopLeft,
        TopCenter,
        TopRight,
        MiddleLeft,
        MiddleCenter,
        MiddleRight,
        BottomLeft,
        BottomCenter,
        BottomRight
    }

    public enum AnimationTypes
    {
        Fade,
        SlideFromTop,
        SlideFromBottom,
        SlideFromLeft,
        SlideFromRight
    }
}
