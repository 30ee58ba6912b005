/*
 * A dialog that asks for a mode name and then renames the current model, copies it, or adds a new
 * empty ModelItem to the main form's project ModelSet. The caller chooses the action by setting
 * IsRename or IsCopy before calling ShowDialog, and IsRename wins if both are set. ShowDialog lays
 * out the name box and sets the title for that action. BtnOk_Click rejects a name that is already
 * a key, then runs the matching branch, and each successful branch closes with DialogResult.OK.
 */
using DSkin;
using DSkin.Controls;
using Torvanix.App.Project;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Timer = System.Threading.Timer;

namespace Torvanix.App
{
    public partial class FrmCreatModel : FrmBase
    {
        /// <summary>
        /// The main form whose M_ProjectItem.ModelSet, M_ModelItem and counters this dialog reads
        /// and changes.
        /// </summary>
        private FrmMain frmMain;

        /// <summary>
        /// Read in both ShowDialog and BtnOk_Click, where it is checked before IsCopy.
        /// </summary>
        public bool IsRename = false;

        /// <summary>
        ///复制模式
        /// </summary>
        public bool IsCopy = false;

        public FrmCreatModel(FrmMain main)
        {
            InitializeComponent();

            this.frmMain = main;
            // Pre-increment gives each new dialog the next number, e.g. counter 2 becomes 3 and
            // the default name is the translated prefix followed by 3.
            _Index = ++main.NewCreatModelIndex;

            this.LbModelName.Text = I18N._("模式名称:");
            this.TxtFileName.Text = I18N._("模式")+_Index;
            this.BtnOk.Text = I18N._("保存");
            this.BtnCancel.Text = I18N._("取消");

            this.TxtFileName.WaterText = I18N._("模式名称");
        }

        private int _Index;
        /// <summary>
        /// This hides Form.ShowDialog rather than overriding it, so a call through a Form-typed
        /// reference skips this layout and title step.
        /// </summary>
        public DialogResult ShowDialog()
        {
            var oldx = this.PnlName.Location.X;
            // Translated label text can change the label's width, so the panel moves to 2 px past
            // the label's right edge; e.g. label x 13, width 70 puts the panel at 85, diff 6, and
            // the form widens by 6.
            this.PnlName.Location = new Point(this.LbModelName.Location.X + this.LbModelName.Width + 2, this.PnlName.Location.Y);
            var diff = this.PnlName.Location.X - oldx;
            this.Width += diff;

            if (IsRename)
            {
                this.Text = I18N._("模式重命名");
            }
            else if (IsCopy)
            {
                this.Text = I18N._("复制模式");
            }
            else
            {
                this.Text = I18N._("新建模式");
            }
            return base.ShowDialog();
        }

        /// <summary>
        /// Wired to MouseLeave in the designer, so the border follows the mouse rather than
        /// keyboard focus.
        /// </summary>
        private void Txt_Leave(object sender, EventArgs e)
        {
          this.PnlName.Borders.AllColor = Color.Silver;
        }

        private void Txt_Enter(object sender, EventArgs e)
        {
            
            this.PnlName.Borders.AllColor = Color.FromArgb(30,136,229);
        }
  
        /// <summary>
        /// The duplicate check runs before the empty check and compares keys with the raw text
        /// exactly; on either failure a tooltip shows and the dialog stays open.
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            ModelItem model = new ModelItem();
            model.ModelItemName = this.TxtFileName.Text;
            if (!frmMain.M_ProjectItem.ModelSet.Keys.Contains(model.ModelItemName))
            {
                if (IsRename)
                {
                    if (!string.IsNullOrEmpty(this.TxtFileName.Text))
                    {
                        //重命名的时候把原先重命名的对象值复制给新的键
                        KeyValuePair<string, ModelItem> dic =frmMain.M_ProjectItem.ModelSet.FirstOrDefault(m=>m.Key== frmMain.M_ModelItem.ModelItemName);
                        // The entry is moved rather than rebuilt, so the same ModelItem object now
                        // sits under the new key.
                        frmMain.M_ProjectItem.ModelSet.Remove(dic.Key);
                        frmMain.M_ProjectItem.ModelSet.Add(TxtFileName.Text, dic.Value);

                        frmMain.M_ModelItem.ModelItemName = TxtFileName.Text;

                        //关闭页面
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        ToolTips.Show(I18N._("模式名不能为空"), TxtFileName);
                    }
                }
                else if (IsCopy)
                {
                    if (!string.IsNullOrEmpty(this.TxtFileName.Text))
                    {
                        ModelItem item;
                        frmMain.M_ProjectItem.ModelSet.TryGetValue(frmMain.M_ModelItem.ModelItemName, out item);
                        // Each byte array is cloned so that editing the copy leaves the source
                        // model's values unchanged.
                        frmMain.M_ProjectItem.ModelSet.Add(this.TxtFileName.Text, new ModelItem { ModelItemName = this.TxtFileName.Text, ModelValues = item.ModelValues.Select(m => (byte[])m.Clone()).ToArray() });

                        // The main form gets the copy's name back through this field, and
                        // M_ModelItem is left unchanged.
                        frmMain.ModelCopyName = this.TxtFileName.Text;
                        //关闭页面
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        ToolTips.Show(I18N._("模式名不能为空"), TxtFileName);
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(this.TxtFileName.Text))
                    {
                        // Of the three branches, only this one calls Save and replaces
                        // M_ModelItem, which becomes the new empty model.
                        frmMain.M_ProjectItem.ModelSet.Add(model.ModelItemName, model);
                        frmMain.M_ProjectItem.Save(false);
                        frmMain.SetToolTip(I18N._("新建模式成功！"), 1000);
   
                        frmMain.M_ModelItem = model;

                        //关闭页面
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        ToolTips.Show(I18N._("模式名不能为空"), TxtFileName);
                    }
                }
                   
  
            }
            else
            {
                ToolTips.Show(I18N._("模式名称已经存在"), TxtFileName);
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Cancel closes without touching the ModelSet.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }


        /// <summary>
        /// 关闭页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmCreatModel_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, whether by OK, Cancel or the close box, and clears the main
            // form's reference to this dialog.
            frmMain.M_FrmCreatModel = null;
        }

        private void FrmCreatModel_Load(object sender, EventArgs e)
        {

        }
    }
}
