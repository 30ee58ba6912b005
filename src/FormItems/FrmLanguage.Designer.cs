namespace Torvanix.App.FormItems
{
    partial class FrmLanguage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLanguage));
            this.PanelTitle = new DSkin.Controls.DSkinPanel();
            this.TitleLabel = new DSkin.Controls.DSkinLabel();
            this.LanguageList = new DSkin.Controls.DSkinListBox();
            this.B_SelectOK = new DSkin.Controls.DSkinButton();
            this.B_Cancel = new DSkin.Controls.DSkinButton();
            this.HideLanguage = new DSkin.Controls.DSkinPanel();
            this.dSkinButton1 = new DSkin.Controls.DSkinButton();
            this.TxtLanguagePacketName = new DSkin.Controls.DSkinTextBox();
            this.TxtLanguageName = new DSkin.Controls.DSkinTextBox();
            this.dSkinHotKey1 = new DSkin.Controls.DSkinHotKey(this.components);
            this.dSkinButton2 = new DSkin.Controls.DSkinButton();
            this.PanelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LanguageList)).BeginInit();
            this.HideLanguage.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelTitle
            // 
            this.PanelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.PanelTitle.BackColor = System.Drawing.Color.FromArgb(30, 136, 229);
            this.PanelTitle.Controls.Add(this.TitleLabel);
            this.PanelTitle.Location = new System.Drawing.Point(0, 25);
            this.PanelTitle.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.PanelTitle.Name = "PanelTitle";
            this.PanelTitle.RightBottom = null;
            this.PanelTitle.Size = new System.Drawing.Size(489, 39);
            this.PanelTitle.TabIndex = 1;
            this.PanelTitle.Text = "0";
            // 
            // TitleLabel
            // 
            this.TitleLabel.EffectColor = System.Drawing.Color.White;
            this.TitleLabel.EffectValue = 3;
            this.TitleLabel.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TitleLabel.ForeColor = System.Drawing.Color.White;
            this.TitleLabel.Location = new System.Drawing.Point(16, 10);
            this.TitleLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Size = new System.Drawing.Size(167, 23);
            this.TitleLabel.TabIndex = 0;
            this.TitleLabel.Text = "时间控制器>语言设置";
            this.TitleLabel.TextEffect = DSkin.DirectUI.TextEffects.Forg;
            // 
            // LanguageList
            // 
            this.LanguageList.BackColor = System.Drawing.Color.Transparent;
            this.LanguageList.Borders.AllColor = System.Drawing.Color.Silver;
            this.LanguageList.Borders.BottomColor = System.Drawing.Color.Silver;
            this.LanguageList.Borders.LeftColor = System.Drawing.Color.Silver;
            this.LanguageList.Borders.RightColor = System.Drawing.Color.Silver;
            this.LanguageList.Borders.TopColor = System.Drawing.Color.Silver;
            this.LanguageList.Location = new System.Drawing.Point(29, 79);
            this.LanguageList.Name = "LanguageList";
            this.LanguageList.ScrollBarWidth = 12;
            this.LanguageList.Size = new System.Drawing.Size(429, 237);
            this.LanguageList.TabIndex = 2;
            this.LanguageList.Text = "dSkinListBox1";
            this.LanguageList.Value = 0D;
            // 
            // B_SelectOK
            // 
            this.B_SelectOK.AdaptImage = true;
            this.B_SelectOK.BaseColor = System.Drawing.Color.FromArgb(30, 136, 229);
            this.B_SelectOK.ButtonBorderColor = System.Drawing.Color.Gray;
            this.B_SelectOK.ButtonBorderWidth = 1;
            this.B_SelectOK.ButtonStyle = DSkin.DirectUI.ButtonStyles.Style2;
            this.B_SelectOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.B_SelectOK.DrawDisabled = true;
            this.B_SelectOK.ForeColor = System.Drawing.Color.White;
            this.B_SelectOK.HoverColor = System.Drawing.Color.Empty;
            this.B_SelectOK.HoverImage = null;
            this.B_SelectOK.IsPureColor = true;
            this.B_SelectOK.Location = new System.Drawing.Point(103, 332);
            this.B_SelectOK.Name = "B_SelectOK";
            this.B_SelectOK.NormalImage = null;
            this.B_SelectOK.PressColor = System.Drawing.Color.Empty;
            this.B_SelectOK.PressedImage = null;
            this.B_SelectOK.Radius = 10;
            this.B_SelectOK.RoundStyle = DSkin.Common.RoundStyle.None;
            this.B_SelectOK.ShowButtonBorder = true;
            this.B_SelectOK.Size = new System.Drawing.Size(133, 30);
            this.B_SelectOK.TabIndex = 4;
            this.B_SelectOK.Text = "确定";
            this.B_SelectOK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.B_SelectOK.TextPadding = 0;
            this.B_SelectOK.Click += new System.EventHandler(this.B_SelectOK_Click);
            // 
            // B_Cancel
            // 
            this.B_Cancel.AdaptImage = true;
            this.B_Cancel.BaseColor = System.Drawing.Color.FromArgb(30, 136, 229);
            this.B_Cancel.ButtonBorderColor = System.Drawing.Color.Gray;
            this.B_Cancel.ButtonBorderWidth = 1;
            this.B_Cancel.ButtonStyle = DSkin.DirectUI.ButtonStyles.Style2;
            this.B_Cancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.B_Cancel.ForeColor = System.Drawing.Color.White;
            this.B_Cancel.HoverColor = System.Drawing.Color.Empty;
            this.B_Cancel.HoverImage = null;
            this.B_Cancel.IsPureColor = true;
            this.B_Cancel.Location = new System.Drawing.Point(253, 332);
            this.B_Cancel.Name = "B_Cancel";
            this.B_Cancel.NormalImage = null;
            this.B_Cancel.PressColor = System.Drawing.Color.Empty;
            this.B_Cancel.PressedImage = null;
            this.B_Cancel.Radius = 10;
            this.B_Cancel.RoundStyle = DSkin.Common.RoundStyle.None;
            this.B_Cancel.ShowButtonBorder = true;
            this.B_Cancel.Size = new System.Drawing.Size(133, 30);
            this.B_Cancel.TabIndex = 5;
            this.B_Cancel.Text = "取消";
            this.B_Cancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.B_Cancel.TextPadding = 0;
            this.B_Cancel.Click += new System.EventHandler(this.B_Cancel_Click);
            // 
            // HideLanguage
            // 
            this.HideLanguage.BackColor = System.Drawing.Color.Transparent;
            this.HideLanguage.Borders.AllColor = System.Drawing.Color.Silver;
            this.HideLanguage.Borders.BottomColor = System.Drawing.Color.Silver;
            this.HideLanguage.Borders.LeftColor = System.Drawing.Color.Silver;
            this.HideLanguage.Borders.RightColor = System.Drawing.Color.Silver;
            this.HideLanguage.Borders.TopColor = System.Drawing.Color.Silver;
            this.HideLanguage.Controls.Add(this.dSkinButton2);
            this.HideLanguage.Controls.Add(this.dSkinButton1);
            this.HideLanguage.Controls.Add(this.TxtLanguagePacketName);
            this.HideLanguage.Controls.Add(this.TxtLanguageName);
            this.HideLanguage.Location = new System.Drawing.Point(117, 122);
            this.HideLanguage.Name = "HideLanguage";
            this.HideLanguage.RightBottom = ((System.Drawing.Image)(resources.GetObject("HideLanguage.RightBottom")));
            this.HideLanguage.Size = new System.Drawing.Size(242, 141);
            this.HideLanguage.TabIndex = 6;
            this.HideLanguage.Visible = false;
            // 
            // dSkinButton1
            // 
            this.dSkinButton1.AdaptImage = true;
            this.dSkinButton1.BaseColor = System.Drawing.Color.White;
            this.dSkinButton1.ButtonBorderColor = System.Drawing.Color.Gray;
            this.dSkinButton1.ButtonBorderWidth = 1;
            this.dSkinButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.dSkinButton1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dSkinButton1.HoverColor = System.Drawing.Color.Empty;
            this.dSkinButton1.HoverImage = null;
            this.dSkinButton1.IsPureColor = false;
            this.dSkinButton1.Location = new System.Drawing.Point(55, 96);
            this.dSkinButton1.Name = "dSkinButton1";
            this.dSkinButton1.NormalImage = null;
            this.dSkinButton1.PressColor = System.Drawing.Color.Empty;
            this.dSkinButton1.PressedImage = null;
            this.dSkinButton1.Radius = 0;
            this.dSkinButton1.ShowButtonBorder = true;
            this.dSkinButton1.Size = new System.Drawing.Size(62, 24);
            this.dSkinButton1.TabIndex = 2;
            this.dSkinButton1.Text = "保存";
            this.dSkinButton1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dSkinButton1.TextPadding = 0;
            this.dSkinButton1.Click += new System.EventHandler(this.DSkinButton1_Click);
            // 
            // TxtLanguagePacketName
            // 
            this.TxtLanguagePacketName.BitmapCache = false;
            this.TxtLanguagePacketName.Location = new System.Drawing.Point(55, 63);
            this.TxtLanguagePacketName.Name = "TxtLanguagePacketName";
            this.TxtLanguagePacketName.Size = new System.Drawing.Size(130, 24);
            this.TxtLanguagePacketName.TabIndex = 1;
            this.TxtLanguagePacketName.TransparencyKey = System.Drawing.Color.Empty;
            this.TxtLanguagePacketName.WaterFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtLanguagePacketName.WaterText = "语言包名称";
            this.TxtLanguagePacketName.WaterTextOffset = new System.Drawing.Point(0, 0);
            // 
            // TxtLanguageName
            // 
            this.TxtLanguageName.BitmapCache = false;
            this.TxtLanguageName.Location = new System.Drawing.Point(55, 25);
            this.TxtLanguageName.Name = "TxtLanguageName";
            this.TxtLanguageName.Size = new System.Drawing.Size(130, 24);
            this.TxtLanguageName.TabIndex = 0;
            this.TxtLanguageName.TransparencyKey = System.Drawing.Color.Empty;
            this.TxtLanguageName.WaterFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtLanguageName.WaterText = "语言名称";
            this.TxtLanguageName.WaterTextOffset = new System.Drawing.Point(0, 0);
            // 
            // dSkinHotKey1
            // 
            this.dSkinHotKey1.Enabled = true;
            this.dSkinHotKey1.Key = System.Windows.Forms.Keys.F12;
            this.dSkinHotKey1.KeyModifier = DSkin.Controls.KeyModifiers.Shift;
            this.dSkinHotKey1.Tag = null;
            this.dSkinHotKey1.HotKeyTrigger += new System.EventHandler<DSkin.Controls.HotKeyEventArgs>(this.DSkinHotKey1_HotKeyTrigger);
            // 
            // dSkinButton2
            // 
            this.dSkinButton2.AdaptImage = true;
            this.dSkinButton2.BaseColor = System.Drawing.Color.White;
            this.dSkinButton2.ButtonBorderColor = System.Drawing.Color.Gray;
            this.dSkinButton2.ButtonBorderWidth = 1;
            this.dSkinButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.dSkinButton2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dSkinButton2.HoverColor = System.Drawing.Color.Empty;
            this.dSkinButton2.HoverImage = null;
            this.dSkinButton2.IsPureColor = false;
            this.dSkinButton2.Location = new System.Drawing.Point(123, 96);
            this.dSkinButton2.Name = "dSkinButton2";
            this.dSkinButton2.NormalImage = null;
            this.dSkinButton2.PressColor = System.Drawing.Color.Empty;
            this.dSkinButton2.PressedImage = null;
            this.dSkinButton2.Radius = 0;
            this.dSkinButton2.ShowButtonBorder = true;
            this.dSkinButton2.Size = new System.Drawing.Size(62, 24);
            this.dSkinButton2.TabIndex = 3;
            this.dSkinButton2.Text = "删除";
            this.dSkinButton2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dSkinButton2.TextPadding = 0;
            this.dSkinButton2.Click += new System.EventHandler(this.DSkinButton2_Click);
            // 
            // FrmLanguage
            // 
            this.AnimationType = DSkin.Forms.AnimationTypes.Custom;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderWidth = 0;
            this.CanResize = false;
            this.CaptionBackColors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(25, 118, 210)};
            this.CaptionHeight = 25;
            this.ClientSize = new System.Drawing.Size(489, 379);
            this.CloseBox.HoverBackColor = System.Drawing.Color.FromArgb(20, 255, 255, 255);
            this.CloseBox.NormalColor = System.Drawing.Color.White;
            this.CloseBox.PressBackColor = System.Drawing.Color.FromArgb(40, 255, 255, 255);
            this.CloseBox.Size = new System.Drawing.Size(25, 25);
            this.Controls.Add(this.HideLanguage);
            this.Controls.Add(this.B_Cancel);
            this.Controls.Add(this.B_SelectOK);
            this.Controls.Add(this.LanguageList);
            this.Controls.Add(this.PanelTitle);
            this.DoubleClickMaximized = false;
            this.DragChangeBackImage = false;
            this.DrawIcon = false;
            this.EnableAnimation = false;
            this.Font = new System.Drawing.Font("Microsoft YaHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaxBox.HoverBackColor = System.Drawing.Color.FromArgb(20, 255, 255, 255);
            this.MaxBox.NormalColor = System.Drawing.Color.White;
            this.MaxBox.PressBackColor = System.Drawing.Color.FromArgb(40, 255, 255, 255);
            this.MaxBox.Size = new System.Drawing.Size(25, 25);
            this.MaximizeBox = false;
            this.MinBox.HoverBackColor = System.Drawing.Color.FromArgb(20, 255, 255, 255);
            this.MinBox.NormalColor = System.Drawing.Color.White;
            this.MinBox.PressBackColor = System.Drawing.Color.FromArgb(40, 255, 255, 255);
            this.MinBox.Size = new System.Drawing.Size(25, 25);
            this.MinimizeBox = false;
            this.Name = "FrmLanguage";
            this.NormalBox.HoverBackColor = System.Drawing.Color.FromArgb(20, 255, 255, 255);
            this.NormalBox.NormalColor = System.Drawing.Color.White;
            this.NormalBox.PressBackColor = System.Drawing.Color.FromArgb(40, 255, 255, 255);
            this.NormalBox.Size = new System.Drawing.Size(25, 25);
            this.ShadowColor = System.Drawing.Color.FromArgb(0, 125, 215);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ShowShadow = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.SystemButtonsOffset = new System.Drawing.Point(6, 0);
            this.Text = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmLanguage_FormClosing);
            this.Load += new System.EventHandler(this.FrmLanguage_Load);
            this.PanelTitle.ResumeLayout(false);
            this.PanelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LanguageList)).EndInit();
            this.HideLanguage.ResumeLayout(false);
            this.HideLanguage.PerformLayout();
            this.ResumeLayout(false);
        }

        private DSkin.Controls.DSkinPanel PanelTitle;
        private DSkin.Controls.DSkinLabel TitleLabel;
        private DSkin.Controls.DSkinListBox LanguageList;
        private DSkin.Controls.DSkinButton B_SelectOK;
        private DSkin.Controls.DSkinButton B_Cancel;
        private DSkin.Controls.DSkinPanel HideLanguage;
        private DSkin.Controls.DSkinButton dSkinButton1;
        private DSkin.Controls.DSkinTextBox TxtLanguagePacketName;
        private DSkin.Controls.DSkinTextBox TxtLanguageName;
        private DSkin.Controls.DSkinHotKey dSkinHotKey1;
        private DSkin.Controls.DSkinButton dSkinButton2;
    }
}
