namespace Torvanix.App
{
    partial class FrmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dSkinPanel1 = new DSkin.Controls.DSkinPanel();
            this.BtnNewProject = new DSkin.Controls.DSkinButton();
            this.BtnOpenProject = new DSkin.Controls.DSkinButton();
            this.BtnNewModel = new DSkin.Controls.DSkinButton();
            this.BtnRenameModel = new DSkin.Controls.DSkinButton();
            this.BtnCopyModel = new DSkin.Controls.DSkinButton();
            this.BtnLanguage = new DSkin.Controls.DSkinButton();
            this.BtnSearchUsb = new DSkin.Controls.DSkinButton();
            this.BtnSearchWifi = new DSkin.Controls.DSkinButton();
            this.BtnDownload = new DSkin.Controls.DSkinButton();
            this.BtnTime = new DSkin.Controls.DSkinButton();
            this.BtnClear = new DSkin.Controls.DSkinButton();
            this.BtnPlay = new DSkin.Controls.DSkinButton();
            this.ModelList = new DSkin.Controls.DSkinListBox();
            this.GridValues = new System.Windows.Forms.DataGridView();
            this.LabDeviceStatus = new DSkin.Controls.DSkinLabel();
            this.LabToolTip = new DSkin.Controls.DSkinLabel();
            this.TipTimer = new System.Windows.Forms.Timer(this.components);
            this.dSkinPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridValues)).BeginInit();
            this.SuspendLayout();
            // 
            // dSkinPanel1
            // 
            this.dSkinPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dSkinPanel1.BackColor = System.Drawing.Color.White;
            this.dSkinPanel1.Controls.Add(this.BtnNewProject);
            this.dSkinPanel1.Controls.Add(this.BtnOpenProject);
            this.dSkinPanel1.Controls.Add(this.BtnNewModel);
            this.dSkinPanel1.Controls.Add(this.BtnRenameModel);
            this.dSkinPanel1.Controls.Add(this.BtnCopyModel);
            this.dSkinPanel1.Controls.Add(this.BtnLanguage);
            this.dSkinPanel1.Controls.Add(this.BtnSearchUsb);
            this.dSkinPanel1.Controls.Add(this.BtnSearchWifi);
            this.dSkinPanel1.Controls.Add(this.BtnDownload);
            this.dSkinPanel1.Controls.Add(this.BtnTime);
            this.dSkinPanel1.Controls.Add(this.BtnClear);
            this.dSkinPanel1.Controls.Add(this.BtnPlay);
            this.dSkinPanel1.Controls.Add(this.ModelList);
            this.dSkinPanel1.Controls.Add(this.GridValues);
            this.dSkinPanel1.Controls.Add(this.LabDeviceStatus);
            this.dSkinPanel1.Controls.Add(this.LabToolTip);
            this.dSkinPanel1.Location = new System.Drawing.Point(0, 36);
            this.dSkinPanel1.Name = "dSkinPanel1";
            this.dSkinPanel1.Size = new System.Drawing.Size(900, 584);
            this.dSkinPanel1.TabIndex = 0;
            // 
            // BtnNewProject
            // 
            this.BtnNewProject.ForeColor = System.Drawing.Color.White;
            this.BtnNewProject.Location = new System.Drawing.Point(10, 10);
            this.BtnNewProject.Name = "BtnNewProject";
            this.BtnNewProject.Size = new System.Drawing.Size(112, 30);
            this.BtnNewProject.TabIndex = 1;
            this.BtnNewProject.Text = "新建项目";
            this.BtnNewProject.Click += new System.EventHandler(this.BtnNewProject_Click);
            // 
            // BtnOpenProject
            // 
            this.BtnOpenProject.ForeColor = System.Drawing.Color.White;
            this.BtnOpenProject.Location = new System.Drawing.Point(130, 10);
            this.BtnOpenProject.Name = "BtnOpenProject";
            this.BtnOpenProject.Size = new System.Drawing.Size(112, 30);
            this.BtnOpenProject.TabIndex = 2;
            this.BtnOpenProject.Text = "打开项目";
            this.BtnOpenProject.Click += new System.EventHandler(this.BtnOpenProject_Click);
            // 
            // BtnNewModel
            // 
            this.BtnNewModel.ForeColor = System.Drawing.Color.White;
            this.BtnNewModel.Location = new System.Drawing.Point(250, 10);
            this.BtnNewModel.Name = "BtnNewModel";
            this.BtnNewModel.Size = new System.Drawing.Size(112, 30);
            this.BtnNewModel.TabIndex = 3;
            this.BtnNewModel.Text = "新建模式";
            this.BtnNewModel.Click += new System.EventHandler(this.BtnNewModel_Click);
            // 
            // BtnRenameModel
            // 
            this.BtnRenameModel.ForeColor = System.Drawing.Color.White;
            this.BtnRenameModel.Location = new System.Drawing.Point(370, 10);
            this.BtnRenameModel.Name = "BtnRenameModel";
            this.BtnRenameModel.Size = new System.Drawing.Size(112, 30);
            this.BtnRenameModel.TabIndex = 4;
            this.BtnRenameModel.Text = "重命名";
            this.BtnRenameModel.Click += new System.EventHandler(this.BtnRenameModel_Click);
            // 
            // BtnCopyModel
            // 
            this.BtnCopyModel.ForeColor = System.Drawing.Color.White;
            this.BtnCopyModel.Location = new System.Drawing.Point(490, 10);
            this.BtnCopyModel.Name = "BtnCopyModel";
            this.BtnCopyModel.Size = new System.Drawing.Size(112, 30);
            this.BtnCopyModel.TabIndex = 5;
            this.BtnCopyModel.Text = "复制";
            this.BtnCopyModel.Click += new System.EventHandler(this.BtnCopyModel_Click);
            // 
            // BtnLanguage
            // 
            this.BtnLanguage.ForeColor = System.Drawing.Color.White;
            this.BtnLanguage.Location = new System.Drawing.Point(610, 10);
            this.BtnLanguage.Name = "BtnLanguage";
            this.BtnLanguage.Size = new System.Drawing.Size(112, 30);
            this.BtnLanguage.TabIndex = 6;
            this.BtnLanguage.Text = "语言设置";
            this.BtnLanguage.Click += new System.EventHandler(this.BtnLanguage_Click);
            // 
            // BtnSearchUsb
            // 
            this.BtnSearchUsb.ForeColor = System.Drawing.Color.White;
            this.BtnSearchUsb.Location = new System.Drawing.Point(10, 50);
            this.BtnSearchUsb.Name = "BtnSearchUsb";
            this.BtnSearchUsb.Size = new System.Drawing.Size(112, 30);
            this.BtnSearchUsb.TabIndex = 7;
            this.BtnSearchUsb.Text = "搜索USB设备";
            this.BtnSearchUsb.Click += new System.EventHandler(this.BtnSearchUsb_Click);
            // 
            // BtnSearchWifi
            // 
            this.BtnSearchWifi.ForeColor = System.Drawing.Color.White;
            this.BtnSearchWifi.Location = new System.Drawing.Point(130, 50);
            this.BtnSearchWifi.Name = "BtnSearchWifi";
            this.BtnSearchWifi.Size = new System.Drawing.Size(112, 30);
            this.BtnSearchWifi.TabIndex = 8;
            this.BtnSearchWifi.Text = "搜索WIFI设备";
            this.BtnSearchWifi.Click += new System.EventHandler(this.BtnSearchWifi_Click);
            // 
            // BtnDownload
            // 
            this.BtnDownload.ForeColor = System.Drawing.Color.White;
            this.BtnDownload.Location = new System.Drawing.Point(250, 50);
            this.BtnDownload.Name = "BtnDownload";
            this.BtnDownload.Size = new System.Drawing.Size(112, 30);
            this.BtnDownload.TabIndex = 9;
            this.BtnDownload.Text = "下载";
            this.BtnDownload.Click += new System.EventHandler(this.BtnDownload_Click);
            // 
            // BtnTime
            // 
            this.BtnTime.ForeColor = System.Drawing.Color.White;
            this.BtnTime.Location = new System.Drawing.Point(370, 50);
            this.BtnTime.Name = "BtnTime";
            this.BtnTime.Size = new System.Drawing.Size(112, 30);
            this.BtnTime.TabIndex = 10;
            this.BtnTime.Text = "时间同步";
            this.BtnTime.Click += new System.EventHandler(this.BtnTime_Click);
            // 
            // BtnClear
            // 
            this.BtnClear.ForeColor = System.Drawing.Color.White;
            this.BtnClear.Location = new System.Drawing.Point(490, 50);
            this.BtnClear.Name = "BtnClear";
            this.BtnClear.Size = new System.Drawing.Size(112, 30);
            this.BtnClear.TabIndex = 11;
            this.BtnClear.Text = "清除";
            this.BtnClear.Click += new System.EventHandler(this.BtnClear_Click);
            // 
            // BtnPlay
            // 
            this.BtnPlay.ForeColor = System.Drawing.Color.White;
            this.BtnPlay.Location = new System.Drawing.Point(610, 50);
            this.BtnPlay.Name = "BtnPlay";
            this.BtnPlay.Size = new System.Drawing.Size(112, 30);
            this.BtnPlay.TabIndex = 12;
            this.BtnPlay.Text = "播放";
            this.BtnPlay.Click += new System.EventHandler(this.BtnPlay_Click);
            // 
            // ModelList
            // 
            this.ModelList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ModelList.Borders.AllColor = System.Drawing.Color.Silver;
            this.ModelList.Location = new System.Drawing.Point(10, 92);
            this.ModelList.Name = "ModelList";
            this.ModelList.Size = new System.Drawing.Size(190, 452);
            this.ModelList.TabIndex = 13;
            // 
            // GridValues
            // 
            this.GridValues.AllowUserToAddRows = false;
            this.GridValues.AllowUserToDeleteRows = false;
            this.GridValues.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GridValues.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.GridValues.BackgroundColor = System.Drawing.Color.White;
            this.GridValues.Location = new System.Drawing.Point(210, 92);
            this.GridValues.Name = "GridValues";
            this.GridValues.RowHeadersWidth = 60;
            this.GridValues.Size = new System.Drawing.Size(680, 452);
            this.GridValues.TabIndex = 14;
            this.GridValues.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridValues_CellEndEdit);
            this.GridValues.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.GridValues_DataError);
            // 
            // LabDeviceStatus
            // 
            this.LabDeviceStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LabDeviceStatus.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.LabDeviceStatus.Location = new System.Drawing.Point(10, 555);
            this.LabDeviceStatus.Name = "LabDeviceStatus";
            this.LabDeviceStatus.TabIndex = 15;
            // 
            // LabToolTip
            // 
            this.LabToolTip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LabToolTip.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.LabToolTip.ForeColor = System.Drawing.Color.FromArgb(30, 136, 229);
            this.LabToolTip.Location = new System.Drawing.Point(300, 555);
            this.LabToolTip.Name = "LabToolTip";
            this.LabToolTip.TabIndex = 16;
            // 
            // TipTimer
            // 
            this.TipTimer.Tick += new System.EventHandler(this.TipTimer_Tick);
            // 
            // FrmMain
            // 
            this.ClientSize = new System.Drawing.Size(900, 620);
            this.Controls.Add(this.dSkinPanel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "时间控制器";
            this.dSkinPanel1.ResumeLayout(false);
            this.dSkinPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridValues)).EndInit();
            this.ResumeLayout(false);
        }

        private DSkin.Controls.DSkinPanel dSkinPanel1;
        private DSkin.Controls.DSkinButton BtnNewProject;
        private DSkin.Controls.DSkinButton BtnOpenProject;
        private DSkin.Controls.DSkinButton BtnNewModel;
        private DSkin.Controls.DSkinButton BtnRenameModel;
        private DSkin.Controls.DSkinButton BtnCopyModel;
        private DSkin.Controls.DSkinButton BtnLanguage;
        private DSkin.Controls.DSkinButton BtnSearchUsb;
        private DSkin.Controls.DSkinButton BtnSearchWifi;
        private DSkin.Controls.DSkinButton BtnDownload;
        private DSkin.Controls.DSkinButton BtnTime;
        private DSkin.Controls.DSkinButton BtnClear;
        private DSkin.Controls.DSkinButton BtnPlay;
        private DSkin.Controls.DSkinListBox ModelList;
        private System.Windows.Forms.DataGridView GridValues;
        private DSkin.Controls.DSkinLabel LabDeviceStatus;
        private DSkin.Controls.DSkinLabel LabToolTip;
        private System.Windows.Forms.Timer TipTimer;
    }
}
