namespace Torvanix.App
{
    partial class FrmMessage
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
            this.dSkinPanel1 = new DSkin.Controls.DSkinPanel();
            this.LabText = new DSkin.Controls.DSkinLabel();
            this.BtnOk = new DSkin.Controls.DSkinButton();
            this.BtnCancel = new DSkin.Controls.DSkinButton();
            this.dSkinPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dSkinPanel1
            // 
            this.dSkinPanel1.BackColor = System.Drawing.Color.White;
            this.dSkinPanel1.Controls.Add(this.LabText);
            this.dSkinPanel1.Location = new System.Drawing.Point(0, 37);
            this.dSkinPanel1.Name = "dSkinPanel1";
            this.dSkinPanel1.Size = new System.Drawing.Size(320, 80);
            this.dSkinPanel1.TabIndex = 0;
            // 
            // LabText
            // 
            this.LabText.AutoSize = false;
            this.LabText.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.LabText.Location = new System.Drawing.Point(15, 10);
            this.LabText.Name = "LabText";
            this.LabText.Size = new System.Drawing.Size(290, 60);
            this.LabText.TabIndex = 0;
            this.LabText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BtnOk
            // 
            this.BtnOk.BaseColor = System.Drawing.Color.FromArgb(100, 255, 255, 255);
            this.BtnOk.ButtonBorderColor = System.Drawing.Color.FromArgb(100, 255, 255, 255);
            this.BtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOk.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.BtnOk.ForeColor = System.Drawing.Color.White;
            this.BtnOk.HoverColor = System.Drawing.Color.FromArgb(180, 255, 255, 255);
            this.BtnOk.Location = new System.Drawing.Point(150, 124);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.ShowButtonBorder = true;
            this.BtnOk.Size = new System.Drawing.Size(75, 29);
            this.BtnOk.TabIndex = 1;
            this.BtnOk.Text = "确定";
            // 
            // BtnCancel
            // 
            this.BtnCancel.BaseColor = System.Drawing.Color.FromArgb(50, 255, 0, 0);
            this.BtnCancel.ButtonBorderColor = System.Drawing.Color.FromArgb(100, 255, 255, 255);
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.BtnCancel.ForeColor = System.Drawing.Color.White;
            this.BtnCancel.HoverColor = System.Drawing.Color.FromArgb(100, 255, 0, 0);
            this.BtnCancel.Location = new System.Drawing.Point(232, 124);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.ShowButtonBorder = true;
            this.BtnCancel.Size = new System.Drawing.Size(75, 29);
            this.BtnCancel.TabIndex = 2;
            this.BtnCancel.Text = "取消";
            // 
            // FrmMessage
            // 
            this.AcceptButton = this.BtnOk;
            this.ClientSize = new System.Drawing.Size(320, 162);
            this.Controls.Add(this.dSkinPanel1);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.BtnCancel);
            this.Name = "FrmMessage";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.dSkinPanel1.ResumeLayout(false);
            this.dSkinPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private DSkin.Controls.DSkinPanel dSkinPanel1;
        private DSkin.Controls.DSkinLabel LabText;
        private DSkin.Controls.DSkinButton BtnOk;
        private DSkin.Controls.DSkinButton BtnCancel;
    }
}
