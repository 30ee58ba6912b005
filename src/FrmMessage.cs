/*
 * Shows a modal message box with translated OK and Cancel captions. Show builds the form, fills in
 * the caption and text, and shows Cancel only when asked. It reports only OK or Cancel, so closing
 * the window any other way counts as Cancel.
 */
using System.Windows.Forms;

namespace Torvanix.App
{
    /// <summary>
    /// 消息对话框，返回 OK 或 Cancel
    /// </summary>
    public partial class FrmMessage : FrmBase
    {
        public FrmMessage()
        {
            InitializeComponent();
            this.BtnOk.Text = I18N._("确定");
            this.BtnCancel.Text = I18N._("取消");
        }

        public static DialogResult Show(string text, string caption, bool showCancel)
        {
            using (FrmMessage frm = new FrmMessage())
            {
                frm.Text = caption;
                frm.LabText.Text = text;
                frm.BtnCancel.Visible = showCancel;
                return frm.ShowDialog() == DialogResult.OK ? DialogResult.OK : DialogResult.Cancel;
            }
        }

        public static DialogResult Show(string text, bool showCancel)
        {
            return Show(text, I18N._("提示"), showCancel);
        }
    }
}
