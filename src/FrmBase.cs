/*
 * Shared base form; its constructor applies the designer's caption bar style.
 */
namespace Torvanix.App
{
    /// <summary>
    /// 本程序窗体的基类：统一的标题栏样式
    /// </summary>
    public partial class FrmBase : DSkin.Forms.DSkinForm
    {
        public FrmBase()
        {
            InitializeComponent();
        }
    }
}
