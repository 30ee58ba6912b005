namespace Torvanix.App
{
    partial class FrmBase
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmBase
            // 
            this.BackColor = System.Drawing.Color.FromArgb(30, 136, 229);
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.CaptionHeight = 36;
            this.Name = "FrmBase";
            this.ResumeLayout(false);
        }
    }
}
