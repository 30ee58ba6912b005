/*
 * Tests of language choice: the FrmLanguage dialog, the LanguageSet that stores the list of
 * entries and the chosen one, and the I18N packs that the program reads its texts from. The
 * constructor and Dispose both copy the shipped Language files back into the working folder and
 * reload the Chinese pack, so that changes one test makes to the pack files do not reach the next.
 * Start runs the program's own entry point and reads the main window it opens, which shows whether
 * a saved choice takes effect at the next start.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DSkin.Controls;
using Torvanix.App.FormItems;
using Xunit;
using static Torvanix.App.Tests.UiHelper;

namespace Torvanix.App.Tests
{
    public class LanguageTests : IDisposable
    {
        public LanguageTests()
        {
            CopyLanguage();
            LanguageSet.Instance.Open();
        }

        public void Dispose()
        {
            CopyLanguage();
        }

        /// <summary>Runs the program's Main until its main window shows, and returns that window's
        /// title and first button's text.</summary>
        private static string[] Start()
        {
            string[] texts = null;
            // The callback closes the window it reads, which lets the entry point's Invoke below
            // return.
            WhenShown<FrmMain>(f =>
            {
                texts = new[] { f.Text, Find<DSkinButton>(f, "BtnNewProject").Text };
                f.Close();
            });
            typeof(FrmMain).Assembly.EntryPoint.Invoke(null, null);
            return texts;
        }

        private static List<RadioButton> ShowLanguages(FrmMain main, Action<FrmLanguage, List<RadioButton>> act)
        {
            List<RadioButton> listed = null;
            WhenShown<FrmLanguage>(f =>
            {
                // act runs on the list as it first appears; the list is read again afterwards so
                // the result reflects anything act added or deleted.
                act(f, Find<DSkinListBox>(f, "LanguageList").Items.Cast<RadioButton>().ToList());
                listed = Find<DSkinListBox>(f, "LanguageList").Items.Cast<RadioButton>().ToList();
                f.Close();
            });
            Click(main, "BtnLanguage");
            return listed;
        }

        [Fact]
        public void Start_OpensTheMainWindowInTheChosenPack()
        {
            // With no other choice saved, the main window opens in Chinese.
            Assert.Equal(new[] { "时间控制器", "新建项目" }, Start());
        }

        [Fact]
        public void ChoosingALanguage_SavesIt_AndTheNextStartUsesIt()
        {
            FrmMain main = NewMain();
            // Answers the message that confirms the change.
            Func<string> told = AnswerMessage(DialogResult.Cancel);
            List<RadioButton> listed = ShowLanguages(main, (f, items) =>
            {
                // items[1] is the second shipped entry, the one whose next start is expected in
                // English.
                items[1].Checked = true;
                Click(f, "B_SelectOK");
            });

            Assert.Equal(new[] { "中文", "英语" }, listed.Select(r => r.Text));
            Assert.Equal("更改语言成功,重启后生效", told());
            Assert.Equal(new[] { "Time Controller", "New project" }, Start());
        }

        [Fact]
        public void OkWithNothingChosen_SaysSo()
        {
            FrmMain main = NewMain();
            Func<string> told = AnswerMessage(DialogResult.OK);
            ShowLanguages(main, (f, items) => Click(f, "B_SelectOK"));

            Assert.Equal("未选择语言", told());
            // Refusing the empty choice leaves the saved index at 0.
            Assert.Equal(0, LanguageSet.Instance.Open().SelectIndex);
        }

        [Fact]
        public void AnEntryAdded_IsListedAndSaved_AndDeletingItRestoresTheList()
        {
            FrmMain main = NewMain();
            List<RadioButton> added = ShowLanguages(main, (f, items) =>
            {
                Find<DSkinTextBox>(f, "TxtLanguageName").Text = "Deutsch";
                Find<DSkinTextBox>(f, "TxtLanguagePacketName").Text = "de.lang";
                // Adds an entry from the two text boxes; its saved path is the packet name under
                // "Language/".
                Click(f, "dSkinButton1");
            });
            Assert.Equal("Deutsch", added.Last().Text);
            Assert.Equal("Language/de.lang", LanguageSet.Instance.Open().ListLanguage.Last().Path);

            // Deleting the checked entry also drops the choice, so OK saves nothing.
            Func<string> told = AnswerMessage(DialogResult.Cancel);
            List<RadioButton> deleted = ShowLanguages(main, (f, items) =>
            {
                // Index 2 is the entry just added, after the two shipped ones.
                items[2].Checked = true;
                Find<DSkinTextBox>(f, "TxtLanguageName").Text = "Deutsch";
                Click(f, "dSkinButton2");
                Click(f, "B_SelectOK");
            });
            Assert.Equal(new[] { "中文", "英语" }, deleted.Select(r => r.Text));
            Assert.Equal("未选择语言", told());
            Assert.Equal(0, LanguageSet.Instance.Open().SelectIndex);
            Assert.Equal(2, LanguageSet.Instance.Open().ListLanguage.Count);
        }

        [Fact]
        public void Packs_HoldEveryKeyTheSourcesTranslate()
        {
            // Looks for the sources four folders above the test output folder.
            string src = Path.GetFullPath(Path.Combine(Shipped, "../../../../src"));
            // Only literal arguments of I18N._("...") are matched; a call with a variable or with
            // an escaped quote inside the string goes uncounted.
            var keys = Directory.GetFiles(src, "*.cs", SearchOption.AllDirectories)
                .SelectMany(f => Regex.Matches(File.ReadAllText(f), "I18N\\._\\(\"([^\"]*)\"\\)").Cast<Match>())
                .Select(m => m.Groups[1].Value).Distinct().ToList();
            Assert.NotEmpty(keys);
            foreach (string pack in new[] { "zh-CN.lang", "en-US.lang" })
            {
                I18N.DeserializeFromFile(Path.Combine("Language", pack));
                // I18N._ gives null for a key the pack lacks, as the next test shows.
                Assert.DoesNotContain(keys, k => I18N._(k) == null);
            }
        }

        [Fact]
        public void I18N_ReadsBackAWrittenPack_GivesNullForAMissingKey_AndRefusesOtherTypes()
        {
            I18N.Init(new Dictionary<string, string> { { "确定", "OK" } });
            I18N.SerializeToFile("pack.lang");
            // Cleared first, so the value read below can only come from the file.
            I18N.Init(null);
            I18N.DeserializeFromFile("pack.lang");
            Assert.Equal("OK", I18N._("确定"));
            Assert.Null(I18N._("取消"));

            // A serialized string is accepted but leaves no entries, while a List<int> is refused
            // with SerializationException.
            I18N.DeSerializeFromBytes(Serialize("a string"));
            Assert.Null(I18N._("确定"));
            Assert.Throws<SerializationException>(() => I18N.DeSerializeFromBytes(Serialize(new List<int> { 1 })));
        }

        private static byte[] Serialize(object value)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, value);
                return stream.ToArray();
            }
        }
    }
}
