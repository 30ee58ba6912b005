/*
 * Shows a dialog that lists the languages held by the LanguageSet singleton as radio items, stores
 * the user's pick and then exits and relaunches the program. On load the set is read from a file
 * under the set's Path. Each radio item's Tag is its position in ListLanguage. The check handler
 * copies that Tag into SelectIndex, and the OK button writes it back to the singleton and saves
 * it. Shift+Space toggles a hidden panel whose text boxes and buttons add or remove a list entry,
 * rebuild the radio items and save the file. Language holds one entry's display name and path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Diagnostics;

namespace Torvanix.App.FormItems
{
    public partial class FrmLanguage : DSkin.Forms.DSkinForm
    {
        /// <summary>
        /// Main form that owns this dialog; its Invoke runs the message boxes, and its
        /// M_FrmLanguage is cleared when this form closes.
        /// </summary>
        FrmMain frmMain;
        public FrmLanguage(FrmMain frm)
        {
            this.InitializeComponent();
            this.frmMain = frm;
            this.TitleLabel.Text = I18N._("时间控制器>语言设置");
            this.B_SelectOK.Text = I18N._("确定");
            this.B_Cancel.Text = I18N._("取消");
        }
        private void FrmLanguage_Load(object sender, EventArgs e)
        {
            // Replaces the designer's Shift+F12 binding, so the add/delete panel is toggled with
            // Shift+Space.
            this.dSkinHotKey1.Key = Keys.Space;
            this.dSkinHotKey1.KeyModifier = DSkin.Controls.KeyModifiers.Shift;
            this.dSkinHotKey1.Enabled = true;

            I18N._("英语");
            I18N._("中文");

            string Tmp = string.Empty;
            // Open swaps the singleton for the object read from the file, so any list fetched from
            // Instance before this call belongs to the old instance.
            LanguageSet Set = LanguageSet.Instance.Open();
            // Tag i is the entry's position in ListLanguage, so a checked item maps straight to a
            // list index; when I18N._ returns null or empty for a name, the raw name is shown
            // instead.
            for (int i = 0; i < Set.ListLanguage.Count; i++)
            {
                if (string.IsNullOrEmpty(Tmp = I18N._(Set.ListLanguage[i].Name)))
                    Tmp = Set.ListLanguage[i].Name;
                this.LanguageList.Items.Add(DuiRadioButtonItem(Tmp, i));
            }
        }

        /// <summary>
        /// Index in ListLanguage taken from the last radio item whose check state changed; -1 means
        /// none yet, which makes OK show the not-selected message.
        /// </summary>
        private int SelectIndex = -1;
        /// <summary>
        /// 生成语言单选项
        /// </summary>
        /// <param name="Text"></param>  
        /// <param name="tag"></param>
        /// <returns></returns>
        private DSkin.DirectUI.DuiRadioButton DuiRadioButtonItem(string Text, int tag)
        {
            DSkin.DirectUI.DuiRadioButton duiRadioButton = new DSkin.DirectUI.DuiRadioButton();
            duiRadioButton.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            duiRadioButton.Font = new System.Drawing.Font("Microsoft YaHei UI", 9.5F);
            duiRadioButton.Margin = new System.Windows.Forms.Padding(10, 3, 2, 2);
            duiRadioButton.Name = "duiRadioButton1";
            duiRadioButton.Size = new System.Drawing.Size(156, 21);
            duiRadioButton.Text = Text;
            duiRadioButton.TextOffset = new System.Drawing.Point(0, 0);
            duiRadioButton.Tag=tag;
            duiRadioButton.CheckedChanged += new EventHandler(DuiRadioButton_Changed);
            return duiRadioButton;
        }

        private void DuiRadioButton_Changed(object sender, EventArgs e)
        {
            // Runs on any change of check state and copies that item's Tag, the list position
            // assigned in DuiRadioButtonItem.
            SelectIndex = Convert.ToInt16((sender as DSkin.DirectUI.DuiRadioButton).Tag);
        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void B_SelectOK_Click(object sender, EventArgs e)
        {
            // The chosen index is stored on the singleton and saved before the prompt, so it is
            // already on disk even if the user dismisses the message.
            if (SelectIndex >= 0)
            {
                LanguageSet.Instance.SelectIndex = SelectIndex;
                LanguageSet.Instance.Save();

                frmMain.Invoke(new Action(() =>
                {
                    if (FrmMessage.Show(I18N._("更改语言成功,重启后生效"), false) == DialogResult.OK)
                    {
                        // Pressing OK exits the application and then starts a new process from
                        // this assembly's file.
                        Application.Exit();
                        System.Diagnostics.Process.Start(Assembly.GetExecutingAssembly().Location);
                    }
                }));
            }
            else
            {
                frmMain.Invoke(new Action(() =>
                {
                    FrmMessage.Show(I18N._("未选择语言"), false);
                }));
            }
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmLanguage_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Disposing the hotkey stops Shift+Space from toggling a closed form, and clearing the
            // main form's reference lets it treat the dialog as gone.
            this.dSkinHotKey1.Enabled=this.Enabled;
            this.dSkinHotKey1.Dispose();
            frmMain.M_FrmLanguage = null;
        }

        /// <summary>
        /// 关闭窗体
        /// 取消按钮单击关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void B_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DSkinButton1_Click(object sender, EventArgs e)
        {
            // Both boxes must be non-empty. For example, name French and packet fr.lang add an
            // entry with Path Language/fr.lang; the set is then saved and all radio items are
            // rebuilt with tags 0 to Count-1.
            if (!String.IsNullOrEmpty(this.TxtLanguageName.Text) && !String.IsNullOrEmpty(this.TxtLanguagePacketName.Text))
            {
                //添加新语言包路径，和语言包名
                LanguageSet.Instance.ListLanguage.Add(new Language() { Name = this.TxtLanguageName.Text, Path = string.Format("Language/{0}",this.TxtLanguagePacketName.Text) });
                //界面更新
                LanguageSet.Instance.Save();
                string Tmp = string.Empty;
                List<Language> Languages = LanguageSet.Instance.ListLanguage;
                this.LanguageList.Items.Clear();
                for (int i = 0; i < Languages.Count; i++)
                {
                    if (string.IsNullOrEmpty(Tmp = I18N._(Languages[i].Name)))
                        Tmp = Languages[i].Name;
                    this.LanguageList.Items.Add(DuiRadioButtonItem(Tmp, i));
                }
              
                // The panel hides only after a successful add; with an empty box it stays open and
                // nothing changes.
                this.HideLanguage.Visible = false;
            }
        }

        /// <summary>
        /// Shift+Space快捷键
        /// 设置隐藏
        /// 隐藏添加语言包名和语言包
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DSkinHotKey1_HotKeyTrigger(object sender, DSkin.Controls.HotKeyEventArgs e)
        {
            this.HideLanguage.Visible = !this.HideLanguage.Visible;
        }

        /// <summary>
        /// 删除语言
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DSkinButton2_Click(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(this.TxtLanguageName.Text))
            {
                // Only the first entry whose Name matches exactly is found; with no match, index
                // is -1, element is null and nothing is removed.
                int index = LanguageSet.Instance.ListLanguage.FindIndex(m => m.Name == this.TxtLanguageName.Text);
                Language element = index >= 0 ? LanguageSet.Instance.ListLanguage[index] : null;
                if (LanguageSet.Instance.ListLanguage.Contains(element))
                {
                    LanguageSet.Instance.ListLanguage.Remove(element);
                    //界面更新
                    string Tmp = string.Empty;
                    List<Language> Languages = LanguageSet.Instance.ListLanguage;
                    this.LanguageList.Items.Clear();
                    for (int i = 0; i < Languages.Count; i++)
                    {
                        if (string.IsNullOrEmpty(Tmp = I18N._(Languages[i].Name)))
                            Tmp = Languages[i].Name;
                        this.LanguageList.Items.Add(DuiRadioButtonItem(Tmp, i));
                    }

                    this.HideLanguage.Visible = false;
                    // The rebuilt list has nothing checked, so the form's choice is dropped too;
                    // kept, it would name another entry or one past the end.
                    this.SelectIndex = -1;
                    // Keeps the saved choice inside the shortened list. With entries A, B, C,
                    // saved index 2 and B deleted (index 1), 2 >= 1, so it resets to 0; deleting C
                    // while index 0 is saved leaves it unchanged. The shown code removes only the
                    // list entry.
                    if (LanguageSet.Instance.SelectIndex >= index)
                    {
                        LanguageSet.Instance.SelectIndex = 0;
                    }
                    LanguageSet.Instance.Save();
                }
            }
        }
    }
    /// <summary>
    /// 对语言集合进行操作
    /// </summary>
    [Serializable()]
    public class LanguageSet
    {
        /// <summary>
        /// Single shared instance, created on first use of Instance and replaced wholesale by Open.
        /// </summary>
        private static LanguageSet _LanguageSet;
        private List<Language> _ListLanguage;
        /// <summary>
        /// Folder holding LanguageSet.lang; the relative value resolves against the process's
        /// current directory.
        /// </summary>
        private string Path;
        /// <summary>
        /// Position in ListLanguage of the chosen language, written by the OK button and reset by
        /// delete.
        /// </summary>
        public int SelectIndex = 0; //选中的语言序号,默认第0个

        private LanguageSet()
        {
            this.ListLanguage = new List<Language>();

            this.Path = "Language/";
        }

        public static LanguageSet Instance
        {
            get
            {
                if (_LanguageSet == null)
                    _LanguageSet = new LanguageSet();
                return _LanguageSet;
            }
        }

        public List<Language> ListLanguage
        {
            get
            {
                return this._ListLanguage;
            }
            set
            {
                this._ListLanguage = value;
            }
        }

        /// <summary>
        /// 保存语言列表
        /// </summary>
        public void Save()
        {
            // CreateDirectory does nothing if the folder exists. FileMode.Create truncates any old
            // file, and the serializer writes the static singleton, not necessarily this object.
            Directory.CreateDirectory(Path);
            using (FileStream fs = new FileStream(Path + "LanguageSet.lang", FileMode.Create))
            {
                new DataContractSerializer(typeof(LanguageSet)).WriteObject(fs, LanguageSet._LanguageSet);
            }
        }

        /// <summary>
        /// 恢复语言列表
        /// </summary>
        public LanguageSet Open()
        {
            // Any failure opening or reading the file, such as a missing file, is handled by
            // saving the current singleton and reading it back, so the returned set comes from the
            // file.
            try
            {
                using (FileStream fs = new FileStream((Path + "LanguageSet.lang"), FileMode.Open))
                {
                    // DataContractSerializer reads and writes the fields of this [Serializable]
                    // type, so the list, Path and SelectIndex all round-trip through the file.
                    LanguageSet._LanguageSet = new DataContractSerializer(typeof(LanguageSet)).ReadObject(fs) as LanguageSet;
                }
                return LanguageSet._LanguageSet;
            }
            catch 
            {
                Save();
                return Open();
            }
        }
    }

    /// <summary>
    /// 一个语言包的内容
    /// </summary>
    [Serializable()]
    public class Language
    {
        /// <summary>
        /// Display name; it is the key passed to I18N._ for the list text and the value the delete
        /// button matches against.
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Language pack location, stored as Language/ followed by the packet name typed in the
        /// hidden panel.
        /// </summary>
        public string Path
        {
            get;
            set;
        }
    }
}
