/*
 * Loads the language file selected in the saved language set into I18N before any form is built,
 * since forms such as FrmMessage translate their text in their constructors. Then it runs FrmMain.
 */
using System;
using System.Windows.Forms;
using Torvanix.App.FormItems;

namespace Torvanix.App
{
    static class Program
    {
        /// <summary>
        /// 读取选中的语言包后打开主窗体
        /// </summary>
        [STAThread]
        static void Main()
        {
            LanguageSet set = LanguageSet.Instance.Open();
            I18N.DeserializeFromFile(set.ListLanguage[set.SelectIndex].Path);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMain());
        }
    }
}
