namespace Torvanix.App
{
    partial class FrmCreatModel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCreatModel));
            this.dSkinPanel1 = new DSkin.Controls.DSkinPanel();
            this.PnlName = new DSkin.Controls.DSkinPanel();
            this.TxtFileName = new DSkin.Controls.DSkinTextBox();
            this.LbModelName = new DSkin.Controls.DSkinLabel();
            this.BtnCancel = new DSkin.Controls.DSkinButton();
            this.BtnOk = new DSkin.Controls.DSkinButton();
            this.ToolTips = new DSkin.Controls.DSkinToolTip(this.components);
            this.dSkinPanel1.SuspendLayout();
            this.PnlName.SuspendLayout();
            this.SuspendLayout();
            // 
            // dSkinPanel1
            // 
            this.dSkinPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dSkinPanel1.BackColor = System.Drawing.Color.White;
            this.dSkinPanel1.Controls.Add(this.PnlName);
            this.dSkinPanel1.Controls.Add(this.LbModelName);
            this.dSkinPanel1.Location = new System.Drawing.Point(-2, 37);
            this.dSkinPanel1.Name = "dSkinPanel1";
            this.dSkinPanel1.RightBottom = ((System.Drawing.Image)(resources.GetObject("dSkinPanel1.RightBottom")));
            this.dSkinPanel1.Size = new System.Drawing.Size(285, 68);
            this.dSkinPanel1.TabIndex = 1;
            this.dSkinPanel1.Text = "dSkinPanel1";
            // 
            // PnlName
            // 
            this.PnlName.BackColor = System.Drawing.Color.White;
            this.PnlName.Borders.AllColor = System.Drawing.Color.Silver;
            this.PnlName.Borders.BottomColor = System.Drawing.Color.Silver;
            this.PnlName.Borders.LeftColor = System.Drawing.Color.Silver;
            this.PnlName.Borders.RightColor = System.Drawing.Color.Silver;
            this.PnlName.Borders.TopColor = System.Drawing.Color.Silver;
            this.PnlName.Controls.Add(this.TxtFileName);
            this.PnlName.Location = new System.Drawing.Point(79, 20);
            this.PnlName.Name = "PnlName";
            this.PnlName.RightBottom = ((System.Drawing.Image)(resources.GetObject("PnlName.RightBottom")));
            this.PnlName.Size = new System.Drawing.Size(186, 29);
            this.PnlName.TabIndex = 5;
            this.PnlName.Text = "dSkinPanel2";
            // 
            // TxtFileName
            // 
            this.TxtFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtFileName.BackColor = System.Drawing.Color.White;
            this.TxtFileName.BitmapCache = false;
            this.TxtFileName.BorderColor = System.Drawing.Color.Transparent;
            this.TxtFileName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TxtFileName.FocusBorderBold = false;
            this.TxtFileName.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.TxtFileName.FocusHideWaterText = true;
            this.TxtFileName.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.TxtFileName.ForeColor = System.Drawing.Color.Gray;
            this.TxtFileName.HoverBorderColor = System.Drawing.Color.Transparent;
            this.TxtFileName.Location = new System.Drawing.Point(7, 5);
            this.TxtFileName.Name = "TxtFileName";
            this.TxtFileName.Size = new System.Drawing.Size(174, 17);
            this.TxtFileName.TabIndex = 4;
            this.TxtFileName.Tag = "1";
            this.TxtFileName.Text = "模式1";
            this.TxtFileName.TransparencyKey = System.Drawing.Color.Empty;
            this.TxtFileName.WaterFont = new System.Drawing.Font("微软雅黑", 9.5F);
            this.TxtFileName.WaterText = "模式名称";
            this.TxtFileName.WaterTextOffset = new System.Drawing.Point(0, 0);
            this.TxtFileName.MouseEnter += new System.EventHandler(this.Txt_Enter);
            this.TxtFileName.MouseLeave += new System.EventHandler(this.Txt_Leave);
            // 
            // LbModelName
            // 
            this.LbModelName.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.LbModelName.Location = new System.Drawing.Point(13, 26);
            this.LbModelName.Name = "LbModelName";
            this.LbModelName.Size = new System.Drawing.Size(70, 19);
            this.LbModelName.TabIndex = 7;
            this.LbModelName.Text = "模式名称：";
            // 
            // BtnCancel
            // 
            this.BtnCancel.AdaptImage = true;
            this.BtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnCancel.BaseColor = System.Drawing.Color.FromArgb(50, 255, 0, 0);
            this.BtnCancel.ButtonBorderColor = System.Drawing.Color.FromArgb(100, 255, 255, 255);
            this.BtnCancel.ButtonBorderWidth = 1;
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BtnCancel.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.BtnCancel.ForeColor = System.Drawing.Color.White;
            this.BtnCancel.HoverColor = System.Drawing.Color.FromArgb(100, 255, 0, 0);
            this.BtnCancel.HoverImage = null;
            this.BtnCancel.IsPureColor = true;
            this.BtnCancel.Location = new System.Drawing.Point(190, 114);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.NormalImage = null;
            this.BtnCancel.PressColor = System.Drawing.Color.FromArgb(60, 255, 0, 0);
            this.BtnCancel.PressedImage = null;
            this.BtnCancel.Radius = 0;
            this.BtnCancel.ShowButtonBorder = true;
            this.BtnCancel.Size = new System.Drawing.Size(75, 29);
            this.BtnCancel.TabIndex = 3;
            this.BtnCancel.Text = "取消";
            this.BtnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BtnCancel.TextEffect = (DSkin.DirectUI.TextEffects)3;
            this.BtnCancel.TextPadding = 0;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // BtnOk
            // 
            this.BtnOk.AdaptImage = true;
            this.BtnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnOk.BaseColor = System.Drawing.Color.FromArgb(100, 255, 255, 255);
            this.BtnOk.ButtonBorderColor = System.Drawing.Color.FromArgb(100, 255, 255, 255);
            this.BtnOk.ButtonBorderWidth = 1;
            this.BtnOk.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BtnOk.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.BtnOk.ForeColor = System.Drawing.Color.White;
            this.BtnOk.HoverColor = System.Drawing.Color.FromArgb(180, 255, 255, 255);
            this.BtnOk.HoverImage = null;
            this.BtnOk.IsPureColor = true;
            this.BtnOk.Location = new System.Drawing.Point(109, 114);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.NormalImage = null;
            this.BtnOk.PressColor = System.Drawing.Color.FromArgb(150, 255, 255, 255);
            this.BtnOk.PressedImage = null;
            this.BtnOk.Radius = 0;
            this.BtnOk.ShowButtonBorder = true;
            this.BtnOk.Size = new System.Drawing.Size(75, 29);
            this.BtnOk.TabIndex = 2;
            this.BtnOk.Text = "保存";
            this.BtnOk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BtnOk.TextEffect = (DSkin.DirectUI.TextEffects)3;
            this.BtnOk.TextPadding = 0;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // ToolTips
            // 
            this.ToolTips.AutoPopDelay = 2000;
            this.ToolTips.InitialDelay = 500;
            this.ToolTips.OwnerDraw = true;
            this.ToolTips.ReshowDelay = 800;
            this.ToolTips.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.ToolTips.TipFore = System.Drawing.Color.Red;
            this.ToolTips.TitleFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // 
            // FrmCreatModel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(30, 136, 229);
            this.ClientSize = new System.Drawing.Size(278, 148);
            this.CloseBox.HoverBackColor = System.Drawing.Color.FromArgb(20, 255, 255, 255);
            this.CloseBox.NormalColor = System.Drawing.Color.White;
            this.CloseBox.PressBackColor = System.Drawing.Color.FromArgb(40, 255, 255, 255);
            this.CloseBox.Size = new System.Drawing.Size(25, 25);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.dSkinPanel1);
            this.MaxBox.HoverBackColor = System.Drawing.Color.FromArgb(20, 255, 255, 255);
            this.MaxBox.NormalColor = System.Drawing.Color.White;
            this.MaxBox.PressBackColor = System.Drawing.Color.FromArgb(40, 255, 255, 255);
            this.MaxBox.Size = new System.Drawing.Size(25, 25);
            this.MinBox.HoverBackColor = System.Drawing.Color.FromArgb(20, 255, 255, 255);
            this.MinBox.NormalColor = System.Drawing.Color.White;
            this.MinBox.PressBackColor = System.Drawing.Color.FromArgb(40, 255, 255, 255);
            this.MinBox.Size = new System.Drawing.Size(25, 25);
            this.MinimizeBox = false;
            this.Name = "FrmCreatModel";
            this.NormalBox.HoverBackColor = System.Drawing.Color.FromArgb(20, 255, 255, 255);
            this.NormalBox.NormalColor = System.Drawing.Color.White;
            this.NormalBox.PressBackColor = System.Drawing.Color.FromArgb(40, 255, 255, 255);
            this.NormalBox.Size = new System.Drawing.Size(25, 25);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新建模式";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCreatModel_FormClosing);
            this.Load += new System.EventHandler(this.FrmCreatModel_Load);
            this.dSkinPanel1.ResumeLayout(false);
            this.dSkinPanel1.PerformLayout();
            this.PnlName.ResumeLayout(false);
            this.PnlName.PerformLayout();
            this.ResumeLayout(false);
        }

        private DSkin.Controls.DSkinPanel dSkinPanel1;
        private DSkin.Controls.DSkinPanel PnlName;
        private DSkin.Controls.DSkinTextBox TxtFileName;
        private DSkin.Controls.DSkinLabel LbModelName;
        private DSkin.Controls.DSkinButton BtnCancel;
        private DSkin.Controls.DSkinButton BtnOk;
        private DSkin.Controls.DSkinToolTip ToolTips;
    }
}
