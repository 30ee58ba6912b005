namespace Torvanix.App
{
    partial class FrmSearchUsb
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DSkin.Controls.DSkinPanel PanelTitle;
        private DSkin.Controls.DSkinLabel TitleLabel;
        private DSkin.Controls.DSkinListBox DevicesList;
        private DSkin.Controls.DSkinButton B_SearchAgain;
        private DSkin.Controls.DSkinButton B_SelectOK;
        private DSkin.Controls.DSkinButton B_Cancel;
        private DSkin.Controls.DSkinProgressIndicator p_Loading;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.PanelTitle = new DSkin.Controls.DSkinPanel();
            this.TitleLabel = new DSkin.Controls.DSkinLabel();
            this.DevicesList = new DSkin.Controls.DSkinListBox();
            this.B_SearchAgain = new DSkin.Controls.DSkinButton();
            this.B_SelectOK = new DSkin.Controls.DSkinButton();
            this.B_Cancel = new DSkin.Controls.DSkinButton();
            this.p_Loading = new DSkin.Controls.DSkinProgressIndicator();
            this.PanelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DevicesList)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelTitle
            // 
            this.PanelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.PanelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(136)))), ((int)(((byte)(229)))));
            this.PanelTitle.Controls.Add(this.TitleLabel);
            this.PanelTitle.Location = new System.Drawing.Point(0, 25);
            this.PanelTitle.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.PanelTitle.Name = "PanelTitle";
            this.PanelTitle.RightBottom = null;
            this.PanelTitle.Size = new System.Drawing.Size(637, 39);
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
            this.TitleLabel.Size = new System.Drawing.Size(201, 23);
            this.TitleLabel.TabIndex = 0;
            this.TitleLabel.Text = "时间控制器>搜索USB设备";
            this.TitleLabel.TextEffect = DSkin.DirectUI.TextEffects.Glow;
            // 
            // DevicesList
            // 
            this.DevicesList.BackColor = System.Drawing.Color.Transparent;
            this.DevicesList.Borders.AllColor = System.Drawing.Color.Silver;
            this.DevicesList.Borders.BottomColor = System.Drawing.Color.Silver;
            this.DevicesList.Borders.LeftColor = System.Drawing.Color.Silver;
            this.DevicesList.Borders.RightColor = System.Drawing.Color.Silver;
            this.DevicesList.Borders.TopColor = System.Drawing.Color.Silver;
            this.DevicesList.Location = new System.Drawing.Point(28, 79);
            this.DevicesList.Name = "DevicesList";
            this.DevicesList.ScrollBarWidth = 12;
            this.DevicesList.Size = new System.Drawing.Size(580, 368);
            this.DevicesList.TabIndex = 2;
            this.DevicesList.Text = "dSkinListBox1";
            this.DevicesList.Value = 0D;
            // 
            // B_SearchAgain
            // 
            this.B_SearchAgain.AdaptImage = true;
            this.B_SearchAgain.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(136)))), ((int)(((byte)(229)))));
            this.B_SearchAgain.ButtonBorderColor = System.Drawing.Color.Gray;
            this.B_SearchAgain.ButtonBorderWidth = 1;
            this.B_SearchAgain.ButtonStyle = DSkin.DirectUI.ButtonStyles.IMAGE_TEXT;
            this.B_SearchAgain.DialogResult = System.Windows.Forms.DialogResult.None;
            this.B_SearchAgain.DrawDisabled = true;
            this.B_SearchAgain.ForeColor = System.Drawing.Color.White;
            this.B_SearchAgain.HoverColor = System.Drawing.Color.Empty;
            this.B_SearchAgain.HoverImage = null;
            this.B_SearchAgain.IsPureColor = true;
            this.B_SearchAgain.Location = new System.Drawing.Point(100, 461);
            this.B_SearchAgain.Name = "B_SearchAgain";
            this.B_SearchAgain.NormalImage = null;
            this.B_SearchAgain.PressColor = System.Drawing.Color.Empty;
            this.B_SearchAgain.PressedImage = null;
            this.B_SearchAgain.Radius = 10;
            this.B_SearchAgain.RoundStyle = DSkin.Common.RoundStyle.None;
            this.B_SearchAgain.ShowButtonBorder = true;
            this.B_SearchAgain.Size = new System.Drawing.Size(133, 30);
            this.B_SearchAgain.TabIndex = 3;
            this.B_SearchAgain.Text = "重新搜索";
            this.B_SearchAgain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.B_SearchAgain.TextPadding = 0;
            this.B_SearchAgain.Click += new System.EventHandler(this.B_SearchAgain_Click);
            // 
            // B_SelectOK
            // 
            this.B_SelectOK.AdaptImage = true;
            this.B_SelectOK.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(136)))), ((int)(((byte)(229)))));
            this.B_SelectOK.ButtonBorderColor = System.Drawing.Color.Gray;
            this.B_SelectOK.ButtonBorderWidth = 1;
            this.B_SelectOK.ButtonStyle = DSkin.DirectUI.ButtonStyles.IMAGE_TEXT;
            this.B_SelectOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.B_SelectOK.DrawDisabled = true;
            this.B_SelectOK.ForeColor = System.Drawing.Color.White;
            this.B_SelectOK.HoverColor = System.Drawing.Color.Empty;
            this.B_SelectOK.HoverImage = null;
            this.B_SelectOK.IsPureColor = true;
            this.B_SelectOK.Location = new System.Drawing.Point(248, 461);
            this.B_SelectOK.Name = "B_SelectOK";
            this.B_SelectOK.NormalImage = null;
            this.B_SelectOK.PressColor = System.Drawing.Color.Empty;
            this.B_SelectOK.PressedImage = null;
            this.B_SelectOK.Radius = 10;
            this.B_SelectOK.RoundStyle = DSkin.Common.RoundStyle.None;
            this.B_SelectOK.ShowButtonBorder = true;
            this.B_SelectOK.Size = new System.Drawing.Size(133, 30);
            this.B_SelectOK.TabIndex = 4;
            this.B_SelectOK.Text = "确定选择";
            this.B_SelectOK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.B_SelectOK.TextPadding = 0;
            this.B_SelectOK.Click += new System.EventHandler(this.B_SelectOK_Click);
            // 
            // B_Cancel
            // 
            this.B_Cancel.AdaptImage = true;
            this.B_Cancel.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(136)))), ((int)(((byte)(229)))));
            this.B_Cancel.ButtonBorderColor = System.Drawing.Color.Gray;
            this.B_Cancel.ButtonBorderWidth = 1;
            this.B_Cancel.ButtonStyle = DSkin.DirectUI.ButtonStyles.IMAGE_TEXT;
            this.B_Cancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.B_Cancel.ForeColor = System.Drawing.Color.White;
            this.B_Cancel.HoverColor = System.Drawing.Color.Empty;
            this.B_Cancel.HoverImage = null;
            this.B_Cancel.IsPureColor = true;
            this.B_Cancel.Location = new System.Drawing.Point(398, 461);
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
            // p_Loading
            // 
            this.p_Loading.AnimationSpeed = 80;
            this.p_Loading.AutoStart = true;
            this.p_Loading.CircleColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(136)))), ((int)(((byte)(229)))));
            this.p_Loading.CircleSize = 0.8F;
            this.p_Loading.Location = new System.Drawing.Point(290, 222);
            this.p_Loading.Name = "p_Loading";
            this.p_Loading.NumberOfCircles = 10;
            this.p_Loading.Percentage = 0F;
            this.p_Loading.Size = new System.Drawing.Size(42, 42);
            this.p_Loading.TabIndex = 6;
            this.p_Loading.Visible = false;
            // 
            // FrmSearchUsb
            // 
            this.AnimationType = DSkin.Forms.AnimationTypes.Custom;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderWidth = 0;
            this.CanResize = false;
            this.CaptionBackColors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(118)))), ((int)(((byte)(210)))))};
            this.CaptionHeight = 25;
            this.ClientSize = new System.Drawing.Size(637, 508);
            this.CloseBox.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.CloseBox.NormalColor = System.Drawing.Color.White;
            this.CloseBox.PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.CloseBox.Size = new System.Drawing.Size(25, 25);
            this.Controls.Add(this.p_Loading);
            this.Controls.Add(this.B_Cancel);
            this.Controls.Add(this.B_SelectOK);
            this.Controls.Add(this.B_SearchAgain);
            this.Controls.Add(this.DevicesList);
            this.Controls.Add(this.PanelTitle);
            this.DoubleClickMaximized = false;
            this.DragChangeBackImage = false;
            this.DrawIcon = false;
            this.EnableAnimation = false;
            this.Font = new System.Drawing.Font("Microsoft YaHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaxBox.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.MaxBox.NormalColor = System.Drawing.Color.White;
            this.MaxBox.PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.MaxBox.Size = new System.Drawing.Size(25, 25);
            this.MaximizeBox = false;
            this.MinBox.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.MinBox.NormalColor = System.Drawing.Color.White;
            this.MinBox.PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.MinBox.Size = new System.Drawing.Size(25, 25);
            this.MinimizeBox = false;
            this.Name = "FrmSearchUsb";
            this.NormalBox.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.NormalBox.NormalColor = System.Drawing.Color.White;
            this.NormalBox.PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.NormalBox.Size = new System.Drawing.Size(25, 25);
            this.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(125)))), ((int)(((byte)(215)))));
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ShowShadow = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.SystemButtonsOffset = new System.Drawing.Point(6, 0);
            this.Text = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSearchUsb_FormClosing);
            this.PanelTitle.ResumeLayout(false);
            this.PanelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DevicesList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
