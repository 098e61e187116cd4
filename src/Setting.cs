/*
 * Holds the whitelist and the notice's settings together as one object.
 */
namespace AudioProcessDetector
{
    public class Setting
    {
        public List<App> WhiteList { get; set; } = new List<App>();
        public FormSetting NotificationFormSetting { get; set; } = new FormSetting();
    }
}
