namespace AudioProcessDetector
{
    partial class Form1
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
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.AppEnabled = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AppName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AppStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AppPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.settingButton = new System.Windows.Forms.Button();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.statusLabel = new System.Windows.Forms.Label();
            this.hideButton = new System.Windows.Forms.Button();
            this.audioMonitor = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showDialogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startupAppToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AppEnabled,
            this.AppName,
            this.AppStatus,
            this.AppPath});
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView1.Size = new System.Drawing.Size(731, 262);
            this.dataGridView1.TabIndex = 0;
            // 
            // AppEnabled
            // 
            this.AppEnabled.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.AppEnabled.DefaultCellStyle = dataGridViewCellStyle1;
            this.AppEnabled.HeaderText = "Enabled";
            this.AppEnabled.Name = "AppEnabled";
            this.AppEnabled.ReadOnly = true;
            this.AppEnabled.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.AppEnabled.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AppEnabled.Width = 55;
            // 
            // AppName
            // 
            this.AppName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.AppName.HeaderText = "Name";
            this.AppName.Name = "AppName";
            this.AppName.ReadOnly = true;
            this.AppName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.AppName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AppName.Width = 45;
            // 
            // AppStatus
            // 
            this.AppStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.AppStatus.DefaultCellStyle = dataGridViewCellStyle2;
            this.AppStatus.HeaderText = "Status";
            this.AppStatus.Name = "AppStatus";
            this.AppStatus.ReadOnly = true;
            this.AppStatus.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.AppStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AppStatus.Width = 45;
            // 
            // AppPath
            // 
            this.AppPath.HeaderText = "Path";
            this.AppPath.Name = "AppPath";
            this.AppPath.ReadOnly = true;
            this.AppPath.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.AppPath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // settingButton
            // 
            this.settingButton.Location = new System.Drawing.Point(583, 280);
            this.settingButton.Name = "settingButton";
            this.settingButton.Size = new System.Drawing.Size(77, 23);
            this.settingButton.TabIndex = 1;
            this.settingButton.Text = "Setting";
            this.settingButton.UseVisualStyleBackColor = true;
            this.settingButton.Click += new System.EventHandler(this.settingButton_Click);
            // 
            // refreshTimer
            // 
            this.refreshTimer.Enabled = true;
            this.refreshTimer.Interval = 1000;
            this.refreshTimer.Tick += new System.EventHandler(this.RefreshTimer_Tick);
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new System.Drawing.Point(12, 284);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(39, 15);
            this.statusLabel.TabIndex = 2;
            this.statusLabel.Text = "Status";
            // 
            // hideButton
            // 
            this.hideButton.Location = new System.Drawing.Point(666, 280);
            this.hideButton.Name = "hideButton";
            this.hideButton.Size = new System.Drawing.Size(77, 23);
            this.hideButton.TabIndex = 1;
            this.hideButton.Text = "Hide";
            this.hideButton.UseVisualStyleBackColor = true;
            this.hideButton.Click += new System.EventHandler(this.hideButton_Click);
            // 
            // audioMonitor
            // 
            this.audioMonitor.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.audioMonitor.BalloonTipText = "Audio Monitor is running";
            this.audioMonitor.BalloonTipTitle = "Galtatix";
            this.audioMonitor.ContextMenuStrip = this.contextMenuStrip1;
            this.audioMonitor.Icon = ((System.Drawing.Icon)(resources.GetObject("audioMonitor.Icon")));
            this.audioMonitor.Text = "AudioMonitor";
            this.audioMonitor.Visible = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showDialogToolStripMenuItem,
            this.startupAppToolStripMenuItem,
            this.settingToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(141, 98);
            // 
            // showDialogToolStripMenuItem
            // 
            this.showDialogToolStripMenuItem.Enabled = false;
            this.showDialogToolStripMenuItem.Name = "showDialogToolStripMenuItem";
            this.showDialogToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.showDialogToolStripMenuItem.Text = "Show Dialog";
            this.showDialogToolStripMenuItem.Click += new System.EventHandler(this.showDialogToolStripMenuItem_Click);
            // 
            // startupAppToolStripMenuItem
            // 
            this.startupAppToolStripMenuItem.CheckOnClick = true;
            this.startupAppToolStripMenuItem.Name = "startupAppToolStripMenuItem";
            this.startupAppToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.startupAppToolStripMenuItem.Text = "Startup App";
            this.startupAppToolStripMenuItem.Click += new System.EventHandler(this.startupAppToolStripMenuItem_Click);
            // 
            // settingToolStripMenuItem
            // 
            this.settingToolStripMenuItem.Name = "settingToolStripMenuItem";
            this.settingToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.settingToolStripMenuItem.Text = "Setting";
            this.settingToolStripMenuItem.Click += new System.EventHandler(this.settingButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(137, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitButton_Click);
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(755, 310);
            this.ControlBox = false;
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.hideButton);
            this.Controls.Add(this.settingButton);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Main Form";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DataGridView dataGridView1;
        private Button settingButton;
        private Label statusLabel;
        private DataGridViewTextBoxColumn AppEnabled;
        private DataGridViewTextBoxColumn AppName;
        private DataGridViewTextBoxColumn AppStatus;
        private System.Windows.Forms.Timer refreshTimer;
        private Button hideButton;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem showDialogToolStripMenuItem;
        private ToolStripMenuItem startupAppToolStripMenuItem;
        private ToolStripMenuItem settingToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem exitToolStripMenuItem;
        public NotifyIcon audioMonitor;
        private DataGridViewTextBoxColumn AppPath;
    }
}
