namespace Torvanix.App
{
    partial class FrmLoading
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLoading));
            this.Loading = new DSkin.Controls.DSkinProgressIndicator();
            this.LabTxt = new DSkin.Controls.DSkinLabel();
            this.pic_ok = new DSkin.Controls.DSkinPictureBox();
            this.SuspendLayout();
            // 
            // Loading
            // 
            this.Loading.AutoStart = true;
            this.Loading.CircleColor = System.Drawing.Color.FromArgb(0, 125, 215);
            this.Loading.Location = new System.Drawing.Point(114, 20);
            this.Loading.Name = "Loading";
            this.Loading.Percentage = 0F;
            this.Loading.Size = new System.Drawing.Size(52, 52);
            this.Loading.TabIndex = 0;
            // 
            // LabTxt
            // 
            this.LabTxt.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabTxt.ForeColor = System.Drawing.Color.FromArgb(0, 125, 215);
            this.LabTxt.Location = new System.Drawing.Point(103, 79);
            this.LabTxt.Name = "LabTxt";
            this.LabTxt.Size = new System.Drawing.Size(79, 18);
            this.LabTxt.TabIndex = 1;
            this.LabTxt.Text = "开始下载模式";
            // 
            // pic_ok
            // 
            this.pic_ok.Image = ((System.Drawing.Image)(resources.GetObject("pic_ok.Image")));
            this.pic_ok.Images = new System.Drawing.Image[] {
        ((System.Drawing.Image)(resources.GetObject("pic_ok.Images")))};
            this.pic_ok.Location = new System.Drawing.Point(124, 37);
            this.pic_ok.Name = "pic_ok";
            this.pic_ok.Size = new System.Drawing.Size(32, 32);
            this.pic_ok.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_ok.TabIndex = 4;
            this.pic_ok.Text = "dSkinPictureBox3";
            // 
            // FrmLoading
            // 
            this.ActiveFocus = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CanResize = false;
            this.ClientSize = new System.Drawing.Size(293, 118);
            this.CloseBox.HoverBackColor = System.Drawing.Color.FromArgb(20, 255, 255, 255);
            this.CloseBox.NormalColor = System.Drawing.Color.White;
            this.CloseBox.PressBackColor = System.Drawing.Color.FromArgb(40, 255, 255, 255);
            this.CloseBox.Size = new System.Drawing.Size(25, 25);
            this.Controls.Add(this.pic_ok);
            this.Controls.Add(this.LabTxt);
            this.Controls.Add(this.Loading);
            this.DoubleClickMaximized = false;
            this.DragChangeBackImage = false;
            this.DrawIcon = false;
            this.MaxBox.HoverBackColor = System.Drawing.Color.FromArgb(20, 255, 255, 255);
            this.MaxBox.NormalColor = System.Drawing.Color.White;
            this.MaxBox.PressBackColor = System.Drawing.Color.FromArgb(40, 255, 255, 255);
            this.MaxBox.Size = new System.Drawing.Size(25, 25);
            this.MinBox.HoverBackColor = System.Drawing.Color.FromArgb(20, 255, 255, 255);
            this.MinBox.NormalColor = System.Drawing.Color.White;
            this.MinBox.PressBackColor = System.Drawing.Color.FromArgb(40, 255, 255, 255);
            this.MinBox.Size = new System.Drawing.Size(25, 25);
            this.MinimizeBox = false;
            this.Name = "FrmLoading";
            this.NormalBox.HoverBackColor = System.Drawing.Color.FromArgb(20, 255, 255, 255);
            this.NormalBox.NormalColor = System.Drawing.Color.White;
            this.NormalBox.PressBackColor = System.Drawing.Color.FromArgb(40, 255, 255, 255);
            this.NormalBox.Size = new System.Drawing.Size(25, 25);
            this.ShadowWidth = 8;
            this.ShowInTaskbar = false;
            this.ShowSystemButtons = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmLoading_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DSkin.Controls.DSkinProgressIndicator Loading;
        private DSkin.Controls.DSkinLabel LabTxt;
        private DSkin.Controls.DSkinPictureBox pic_ok;
    }
}
