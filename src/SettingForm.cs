/*
 * Edits a Setting in a dialog: the constructor copies the whitelist flags and notice settings into
 * the controls, and the OK handler writes them back, matching list items to whitelist entries by
 * index.
 */
namespace AudioProcessDetector
{
    public partial class SettingForm : Form
    {
        public Setting Setting { get; }

        public SettingForm(Setting setting)
        {
            InitializeComponent();
            Setting = setting;

            // Every program of the whitelist is listed, checked when it is enabled.
            foreach (var app in Setting.WhiteList)
            {
                // Items are added in whitelist order, which the OK handler relies on when it reads
                // item i back into WhiteList[i].
                whiteListBox.Items.Add(app.Name, app.IsEnabled);
            }

            startPositionComboBox.DataSource = Enum.GetValues(typeof(StartPositions));
            startPositionComboBox.SelectedItem = Setting.NotificationFormSetting.StartPosition;
            animationTypeComboBox.DataSource = Enum.GetValues(typeof(AnimationTypes));
            animationTypeComboBox.SelectedItem = Setting.NotificationFormSetting.AnimationType;
            // The designer limits both numerics to 0..10, and a stored duration outside that range
            // makes this assignment throw.
            animationInNumeric.Value = (decimal)Setting.NotificationFormSetting.AnimationDuration.X;
            animationOutNumeric.Value = (decimal)Setting.NotificationFormSetting.AnimationDuration.Y;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The controls are written into Setting only here, so Cancel leaves it as it was.
            for (int i = 0; i < Setting.WhiteList.Count; i++)
            {
                Setting.WhiteList[i].IsEnabled = whiteListBox.GetItemChecked(i);
            }

            // A new FormSetting is assigned rather than the old one changed, so any reference to
            // the previous instance keeps its values.
            Setting.NotificationFormSetting = new FormSetting
            {
                StartPosition = (StartPositions)startPositionComboBox.SelectedItem,
                AnimationType = (AnimationTypes)animationTypeComboBox.SelectedItem,
                AnimationDuration = new PointF((float)animationInNumeric.Value, (float)animationOutNumeric.Value)
            };

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
