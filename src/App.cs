namespace AudioProcessDetector
{
    /// <summary>
    /// A program with an audio session, as listed in the grid and kept in the whitelist.
    /// </summary>
    public class App
    {
        public string Name { get; set; } = "";
        public bool IsEnabled { get; set; }
        public bool Status { get; set; }
        public string Path { get; set; } = "";
    }
}
