namespace AudioProcessDetector
{
    partial class SettingForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer? components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.whiteListLabel = new System.Windows.Forms.Label();
            this.whiteListBox = new System.Windows.Forms.CheckedListBox();
            this.startPositionLabel = new System.Windows.Forms.Label();
            this.startPositionComboBox = new System.Windows.Forms.ComboBox();
            this.animationTypeLabel = new System.Windows.Forms.Label();
            this.animationTypeComboBox = new System.Windows.Forms.ComboBox();
            this.animationInLabel = new System.Windows.Forms.Label();
            this.animationInNumeric = new System.Windows.Forms.NumericUpDown();
            this.animationOutLabel = new System.Windows.Forms.Label();
            this.animationOutNumeric = new System.Windows.Forms.NumericUpDown();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.animationInNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.animationOutNumeric)).BeginInit();
            this.SuspendLayout();
            // 
            // whiteListLabel
            // 
            this.whiteListLabel.AutoSize = true;
            this.whiteListLabel.Location = new System.Drawing.Point(12, 9);
            this.whiteListLabel.Name = "whiteListLabel";
            this.whiteListLabel.Size = new System.Drawing.Size(55, 15);
            this.whiteListLabel.Text = "Whitelist";
            // 
            // whiteListBox
            // 
            this.whiteListBox.CheckOnClick = true;
            this.whiteListBox.Location = new System.Drawing.Point(12, 27);
            this.whiteListBox.Name = "whiteListBox";
            this.whiteListBox.Size = new System.Drawing.Size(260, 184);
            this.whiteListBox.TabIndex = 0;
            // 
            // startPositionLabel
            // 
            this.startPositionLabel.AutoSize = true;
            this.startPositionLabel.Location = new System.Drawing.Point(288, 9);
            this.startPositionLabel.Name = "startPositionLabel";
            this.startPositionLabel.Size = new System.Drawing.Size(50, 15);
            this.startPositionLabel.Text = "Position";
            // 
            // startPositionComboBox
            // 
            this.startPositionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.startPositionComboBox.Location = new System.Drawing.Point(288, 27);
            this.startPositionComboBox.Name = "startPositionComboBox";
            this.startPositionComboBox.Size = new System.Drawing.Size(180, 23);
            this.startPositionComboBox.TabIndex = 1;
            // 
            // animationTypeLabel
            // 
            this.animationTypeLabel.AutoSize = true;
            this.animationTypeLabel.Location = new System.Drawing.Point(288, 59);
            this.animationTypeLabel.Name = "animationTypeLabel";
            this.animationTypeLabel.Size = new System.Drawing.Size(63, 15);
            this.animationTypeLabel.Text = "Animation";
            // 
            // animationTypeComboBox
            // 
            this.animationTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.animationTypeComboBox.Location = new System.Drawing.Point(288, 77);
            this.animationTypeComboBox.Name = "animationTypeComboBox";
            this.animationTypeComboBox.Size = new System.Drawing.Size(180, 23);
            this.animationTypeComboBox.TabIndex = 2;
            // 
            // animationInLabel
            // 
            this.animationInLabel.AutoSize = true;
            this.animationInLabel.Location = new System.Drawing.Point(288, 109);
            this.animationInLabel.Name = "animationInLabel";
            this.animationInLabel.Size = new System.Drawing.Size(70, 15);
            this.animationInLabel.Text = "In (seconds)";
            // 
            // animationInNumeric
            // 
            this.animationInNumeric.DecimalPlaces = 1;
            this.animationInNumeric.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.animationInNumeric.Location = new System.Drawing.Point(288, 127);
            this.animationInNumeric.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.animationInNumeric.Name = "animationInNumeric";
            this.animationInNumeric.Size = new System.Drawing.Size(85, 23);
            this.animationInNumeric.TabIndex = 3;
            // 
            // animationOutLabel
            // 
            this.animationOutLabel.AutoSize = true;
            this.animationOutLabel.Location = new System.Drawing.Point(383, 109);
            this.animationOutLabel.Name = "animationOutLabel";
            this.animationOutLabel.Size = new System.Drawing.Size(80, 15);
            this.animationOutLabel.Text = "Out (seconds)";
            // 
            // animationOutNumeric
            // 
            this.animationOutNumeric.DecimalPlaces = 1;
            this.animationOutNumeric.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.animationOutNumeric.Location = new System.Drawing.Point(383, 127);
            this.animationOutNumeric.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.animationOutNumeric.Name = "animationOutNumeric";
            this.animationOutNumeric.Size = new System.Drawing.Size(85, 23);
            this.animationOutNumeric.TabIndex = 4;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(310, 188);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(77, 23);
            this.okButton.TabIndex = 5;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(391, 188);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(77, 23);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // SettingForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(480, 223);
            this.Controls.Add(this.whiteListLabel);
            this.Controls.Add(this.whiteListBox);
            this.Controls.Add(this.startPositionLabel);
            this.Controls.Add(this.startPositionComboBox);
            this.Controls.Add(this.animationTypeLabel);
            this.Controls.Add(this.animationTypeComboBox);
            this.Controls.Add(this.animationInLabel);
            this.Controls.Add(this.animationInNumeric);
            this.Controls.Add(this.animationOutLabel);
            this.Controls.Add(this.animationOutNumeric);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Setting";
            ((System.ComponentModel.ISupportInitialize)(this.animationInNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.animationOutNumeric)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label whiteListLabel;
        private CheckedListBox whiteListBox;
        private Label startPositionLabel;
        private ComboBox startPositionComboBox;
        private Label animationTypeLabel;
        private ComboBox animationTypeComboBox;
        private Label animationInLabel;
        private NumericUpDown animationInNumeric;
        private Label animationOutLabel;
        private NumericUpDown animationOutNumeric;
        private Button okButton;
        private Button cancelButton;
    }
}
