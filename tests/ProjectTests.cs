/*
 * Tests creating projects and modes through the dialogs, editing values in the grid, and reading
 * them back from disk. Each helper registers its WhenShown handler before clicking the button that
 * opens the modal dialog, then fills in fields and presses OK inside it. Every test starts from
 * NewMain, whose project path is a fresh temporary folder, so project files never collide across
 * tests. Several checks reopen the saved file through ProjectItem.Open or a second main window, so
 * that they test what reached the disk and not only the objects held in memory.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DSkin.Controls;
using Torvanix.App.Project;
using Xunit;
using static Torvanix.App.Tests.UiHelper;

namespace Torvanix.App.Tests
{
    public class ProjectTests
    {
        /// <summary>
        /// With typedPath null the path text box keeps whatever the dialog put there.
        /// </summary>
        private static void CreateProject(FrmMain main, string name, string typedPath = null)
        {
            WhenShown<FrmCreateProject>(f =>
            {
                Find<DSkinTextBox>(f, "TxtFileName").Text = name;
                if (typedPath != null)
                    Find<DSkinTextBox>(f, "TxtFilePath").Text = typedPath;
                Click(f, "BtnOk");
            });
            Click(main, "BtnNewProject");
        }

        /// <summary>Opens FrmCreatModel from the button and saves it with the name, or with the
        /// default name when name is null; returns the default name it offered.</summary>
        private static string ModelDialog(FrmMain main, string button, string name)
        {
            string offered = null;
            WhenShown<FrmCreatModel>(f =>
            {
                DSkinTextBox text = Find<DSkinTextBox>(f, "TxtFileName");
                offered = text.Text;
                // A null name keeps the offered default, which lets a test check that default.
                text.Text = name ?? offered;
                Click(f, "BtnOk");
            });
            Click(main, button);
            return offered;
        }

        private static ModelItem SelectModel(FrmMain main, string name)
        {
            // Single throws unless exactly one entry carries that name; checking the entry selects
            // the mode, and the return value is read from the window afterwards.
            Find<DSkinListBox>(main, "ModelList").Items.Cast<RadioButton>().Single(r => r.Text == name).Checked = true;
            return main.M_ModelItem;
        }

        private static void EditValue(FrmMain main, int row, int column, string value)
        {
            DataGridView grid = Find<DataGridView>(main, "GridValues");
            // The indexer takes the column first, then the row.
            grid.CurrentCell = grid[column, row];
            grid.BeginEdit(true);
            grid.EditingControl.Text = value;
            // Ending the edit commits the typed text through the grid, as a user's edit would.
            grid.EndEdit();
        }

        [Fact]
        public void NewProject_WritesTheProjectFile()
        {
            FrmMain main = NewMain();
            string typed = NewFolder();
            CreateProject(main, "P1", typed);

            Assert.Equal("P1", main.M_ProjectItem.ProjectName);
            // The file name is the project name followed by ProjectItem.Extension, inside the
            // typed folder.
            Assert.True(File.Exists(Path.Combine(typed, "P1" + ProjectItem.Extension)));
            Assert.Equal("新建项目成功！", Find<DSkinLabel>(main, "LabToolTip").Text);
        }

        [Fact]
        public void NewProject_WithAnExistingName_OverwritesOnOk_AndKeepsTheOpenProjectOnCancel()
        {
            FrmMain main = NewMain();
            CreateProject(main, "P1");
            ModelDialog(main, "BtnNewModel", "A");

            Func<string> asked = AnswerMessage(DialogResult.Cancel);
            CreateProject(main, "P1");
            // A name already in use asks first; Cancel keeps the open project and its mode A.
            Assert.Equal("文件中已存在该命名的项目，是否覆盖它！", asked());
            Assert.Equal("P1", main.M_ProjectItem.ProjectName);
            Assert.True(main.M_ProjectItem.ModelSet.ContainsKey("A"));
            // Save(true) on a second item for the same path and name returns false.
            Assert.False(new ProjectItem { ProjectPath = main.M_ProjectItem.ProjectPath, ProjectName = "P1" }.Save(true));

            AnswerMessage(DialogResult.OK);
            CreateProject(main, "P1");
            // OK replaces the project with an empty one, both in memory and on disk.
            Assert.Empty(main.M_ProjectItem.ModelSet);
            Assert.Empty(ProjectItem.Open(main.M_ProjectItem.FilePath).ModelSet);
        }

        [Fact]
        public void NewModel_OffersModeN_AddsItAndSavesTheProject()
        {
            FrmMain main = NewMain();
            CreateProject(main, "P1");
            string offered = ModelDialog(main, "BtnNewModel", null);

            // The default name is the prefix 模式 followed by NewCreatModelIndex.
            Assert.Equal("模式" + main.NewCreatModelIndex, offered);
            Assert.Same(main.M_ModelItem, main.M_ProjectItem.ModelSet[offered]);
            Assert.True(ProjectItem.Open(main.M_ProjectItem.FilePath).ModelSet.ContainsKey(offered));
        }

        [Fact]
        public void ModelName_EmptyOrExisting_IsRefusedWithATip()
        {
            FrmMain main = NewMain();
            CreateProject(main, "P1");
            ModelDialog(main, "BtnNewModel", "A");

            bool stayedOpen = false;
            WhenShown<FrmCreatModel>(f =>
            {
                DSkinTextBox text = Find<DSkinTextBox>(f, "TxtFileName");
                // An empty name and then the existing name A are each refused, so the dialog stays
                // visible until Cancel.
                text.Text = "";
                Click(f, "BtnOk");
                text.Text = "A";
                Click(f, "BtnOk");
                stayedOpen = f.Visible;
                Click(f, "BtnCancel");
            });
            Click(main, "BtnNewModel");

            Assert.True(stayedOpen);
            Assert.Equal(new[] { "A" }, main.M_ProjectItem.ModelSet.Keys);
        }

        [Fact]
        public void RenameModel_MovesTheSelectedModeToTheNewName_AndSaves()
        {
            FrmMain main = NewMain();
            CreateProject(main, "P1");
            ModelDialog(main, "BtnNewModel", "A");
            ModelItem model = SelectModel(main, "A");

            // The rename dialog acts on the mode selected above.
            ModelDialog(main, "BtnRenameModel", "B");

            // The same object moves to the new key and is not copied.
            Assert.Same(model, main.M_ProjectItem.ModelSet["B"]);
            Assert.Equal("B", model.ModelItemName);
            Assert.Equal(new[] { "B" }, ProjectItem.Open(main.M_ProjectItem.FilePath).ModelSet.Keys);
        }

        [Fact]
        public void CopyModel_SelectsACopyOfItsOwn()
        {
            FrmMain main = NewMain();
            CreateProject(main, "P1");
            ModelDialog(main, "BtnNewModel", "A");
            EditValue(main, 0, 0, "7");

            ModelDialog(main, "BtnCopyModel", "C");
            ModelItem copy = main.M_ModelItem;
            // This edit goes to the selected copy only, which shows that the copy has value arrays
            // of its own.
            EditValue(main, 0, 0, "9");

            Assert.Same(main.M_ProjectItem.ModelSet["C"], copy);
            Assert.Equal("C", copy.ModelItemName);
            Assert.Equal(9, copy.ModelValues[0][0]);
            Assert.Equal(7, main.M_ProjectItem.ModelSet["A"].ModelValues[0][0]);
        }

        [Fact]
        public void EditedValues_AreSaved_AndReadBackWhenTheProjectIsOpened()
        {
            FrmMain main = NewMain();
            CreateProject(main, "P1");
            ModelDialog(main, "BtnNewModel", "A");
            ModelDialog(main, "BtnNewModel", "B");
            // Row 47 is the last of the 48 rows, and 255 is the largest value a byte can hold.
            EditValue(main, 47, 7, "255");
            // 300 does not fit in a byte; after reopening the cell reads 0, so the value was
            // neither stored nor wrapped to 44.
            EditValue(main, 3, 2, "300");

            FrmMain again = NewMain();
            // A second window reads the file, so the assertions below check what was saved.
            again.OpenProject(main.M_ProjectItem.FilePath);

            Assert.Equal(new[] { "A", "B" }, again.M_ProjectItem.ModelSet.Keys);
            Assert.Equal(255, again.M_ProjectItem.ModelSet["B"].ModelValues[47][7]);
            Assert.Equal(0, again.M_ProjectItem.ModelSet["B"].ModelValues[3][2]);
            Assert.Equal(48, Find<DataGridView>(again, "GridValues").Rows.Count);
        }
    }
}
