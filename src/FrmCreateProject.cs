/*
 * Dialog for creating a project that reads and writes the name and path on the main form's
 * M_ProjectItem and then asks that item to save. Load copies the stored path into the path box and
 * lines the input panels up after the name label. Browse and OK write values back into
 * M_ProjectItem. Closing the form clears the main form's M_FrmCreateProject reference. Both text
 * boxes share handlers that recolor the border of the panel around them.
 */
using DSkin.Controls;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Torvanix.App
{
    /// <summary>
    /// 新建项目窗体
    /// </summary>
    public class FrmCreateProject : FrmBase
    {
        /// <summary>
        /// Owner whose M_ProjectItem this dialog edits and whose M_FrmCreateProject field is
        /// cleared on close.
        /// </summary>
        private FrmMain frmMain;
        private IContainer components;
        private DSkinPanel dSkinPanel1;
        private DSkinButton BtnBrowse;
        private DSkinPanel PnlName;
        private DSkinTextBox TxtFileName;
        private DSkinPanel PnlPath;
        private DSkinTextBox TxtFilePath;
        private DSkinLabel LabProjectName;
        private DSkinLabel LbFilePath;
        private DSkinButton BtnCancel;
        private DSkinButton BtnOk;
        /// <summary>
        /// 用于打开目录选择框
        /// </summary>
        FolderBrowserDialog _fbd = new FolderBrowserDialog();
        /// <summary>
        /// The labels and buttons are translated only after InitializeComponent has created them,
        /// which replaces the designer's default texts.
        /// </summary>
        public FrmCreateProject(FrmMain frm)
        {
            InitializeComponent();
            this.frmMain = frm;
            //设置标题栏
            base.Text = I18N._("新建项目");
            this.LabProjectName.Text = I18N._("项目名称:");
            this.LbFilePath.Text = I18N._("文件路径:");
            this.TxtFileName.WaterText = I18N._("文件名称");
            this.BtnOk.Text = I18N._("保存");
            this.BtnCancel.Text = I18N._("取消");
        }
        //触发文本框失去焦点事件
        private void Txt_Leave(object sender, EventArgs e)
        {
            //文件名失去焦点
            if ((sender as DSkinTextBox).Name == this.TxtFileName.Name)
            {
                this.PnlName.Borders.AllColor = Color.Silver;
            }
            //文件路径失去焦点
            else
            {
                this.PnlPath.Borders.AllColor = Color.Silver;
            }
        }

        //触发文本框获取焦点事件
        private void Txt_Enter(object sender, EventArgs e)
        {

            //文件名获取焦点
            if ((sender as DSkinTextBox).Name == this.TxtFileName.Name)
            {
                this.PnlName.Borders.AllColor = Color.FromArgb(30, 136, 229);
            }
            //新建路径获得焦点
            else
            {
                this.PnlPath.Borders.AllColor = Color.FromArgb(30, 136, 229);
            }
        }
        /// <summary>
        /// The chosen folder goes straight into M_ProjectItem, even if the dialog is later
        /// cancelled.
        /// </summary>
        private void BtnBrowse_Click(object sender, EventArgs e)
        {
            if (this._fbd.ShowDialog() == DialogResult.OK)
            {
                this.TxtFilePath.Text = this._fbd.SelectedPath;
                //赋值给路径
                this.frmMain.M_ProjectItem.ProjectPath = this.TxtFilePath.Text;
            }
        }

        /// <summary>
        /// Releases the main form's handle to this dialog so a new one can be created next time.
        /// </summary>
        private void FrmCreateFile_FormClosing(object sender, FormClosingEventArgs e)
        {
            frmMain.M_FrmCreateProject = null;
        }

        /// <summary>
        /// With the designer sizes the label's right edge is 19 + 70 = 89 and PnlName starts at 85,
        /// so w = 4. The form grows by 4 and the browse button moves 4 to the right. PnlName moves
        /// to 89 + 2 = 91, and PnlPath follows to the same X.
        /// </summary>
        private void FrmCreateFile_Load( object sender, EventArgs e )
        {
            //把路径映射出来
            this.TxtFilePath.Text = frmMain.M_ProjectItem.ProjectPath;
            //计算差值
            int w = this.LabProjectName.Width + this.LabProjectName.Location.X - this.PnlName.Location.X;
            //设置外体尺寸
            base.Width = base.Width + w;
            //设置浏览文件件按钮位置
            this.BtnBrowse.Location = new Point( this.BtnBrowse.Location.X + w, this.BtnBrowse.Location.Y);
            // 设置文件名面板位置
            this.PnlName.Location = new Point(this.LabProjectName.Width + this.LabProjectName.Location.X + 2, this.PnlName.Location.Y );
            // 设置文件路径面板位置
            this.PnlPath.Location = new Point(this.PnlName.Location.X, this.PnlPath.Location.Y);
        }

        /// <summary>
        /// The name and a path typed by hand are written back first, then Save(true) runs. If it
        /// returns false, the user is asked whether to overwrite, and on OK Save(false) is tried.
        /// On refusal the project name is reset to null. The dialog closes in every branch.
        /// </summary>
        private void BtnOk_Click( object sender, EventArgs e )
        {
            //获取名称
            frmMain.M_ProjectItem.ProjectName = TxtFileName.Text;
            //获取路径,手动输入的路径也生效
            frmMain.M_ProjectItem.ProjectPath = TxtFilePath.Text;
            //创建成功！
            if( frmMain.M_ProjectItem.Save( true ) )
            {
                frmMain.SetToolTip(I18N._("新建项目成功！"), 1000);
            }
            //创建失败,文件中已经包含该项目，询问是否要覆盖！
            else if (FrmMessage.Show(I18N._("文件中已存在该命名的项目，是否覆盖它！"), I18N._("提示"), true) == DialogResult.OK)
            {
                if (frmMain.M_ProjectItem.Save(false))
                    frmMain.SetToolTip(I18N._("新建项目成功！"), 1000);
            }
            //取消
            else
            {
                frmMain.M_ProjectItem.ProjectName = null;
            }
            this.Close();
        }

        private void BtnCancel_Click( object sender, EventArgs e )
        {
            this.Close();
        }
        /// <summary>
        /// 清理资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 设计器生成的代码

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmCreateProject));
            this.dSkinPanel1 = new DSkinPanel();
            this.BtnBrowse = new DSkinButton();
            this.PnlName = new DSkinPanel();
            this.TxtFileName = new DSkinTextBox();
            this.PnlPath = new DSkinPanel();
            this.TxtFilePath = new DSkinTextBox();
            this.LabProjectName = new DSkinLabel();
            this.LbFilePath = new DSkinLabel();
            this.BtnCancel = new DSkinButton();
            this.BtnOk = new DSkinButton();
            this.dSkinPanel1.SuspendLayout();
            this.PnlName.SuspendLayout();
            this.PnlPath.SuspendLayout();
            this.SuspendLayout();
            // 
            // dSkinPanel1
            // 
            this.dSkinPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dSkinPanel1.BackColor = Color.White;
            this.dSkinPanel1.Controls.Add(this.BtnBrowse);
            this.dSkinPanel1.Controls.Add(this.PnlName);
            this.dSkinPanel1.Controls.Add(this.PnlPath);
            this.dSkinPanel1.Controls.Add(this.LabProjectName);
            this.dSkinPanel1.Controls.Add(this.LbFilePath);
            this.dSkinPanel1.Location = new Point(-1, 39);
            this.dSkinPanel1.Name = "dSkinPanel1";
            this.dSkinPanel1.RightBottom = (Image)resources.GetObject("dSkinPanel1.RightBottom");
            this.dSkinPanel1.Size = new Size(381, 126);
            this.dSkinPanel1.TabIndex = 3;
            this.dSkinPanel1.Text = "dSkinPanel1";
            // 
            // BtnBrowse
            // 
            this.BtnBrowse.AdaptImage = true;
            this.BtnBrowse.BaseColor = Color.Transparent;
            this.BtnBrowse.ButtonBorderColor = Color.Empty;
            this.BtnBrowse.ButtonBorderWidth = 1;
            this.BtnBrowse.DialogResult = DialogResult.None;
            this.BtnBrowse.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.BtnBrowse.ForeColor = Color.Black;
            this.BtnBrowse.HoverColor = Color.Empty;
            this.BtnBrowse.HoverImage = Properties.Resources.OpenDialog_Ent;
            this.BtnBrowse.IsPureColor = false;
            this.BtnBrowse.Location = new Point(325, 63);
            this.BtnBrowse.Name = "BtnBrowse";
            this.BtnBrowse.NormalImage = Properties.Resources.OpenDialog_Nor;
            this.BtnBrowse.PressColor = Color.Empty;
            this.BtnBrowse.PressedImage = Properties.Resources.OpenDialog_Dwn;
            this.BtnBrowse.Radius = 6;
            this.BtnBrowse.ShowButtonBorder = true;
            this.BtnBrowse.Size = new Size(30, 30);
            this.BtnBrowse.TabIndex = 0;
            this.BtnBrowse.TextAlign = ContentAlignment.MiddleCenter;
            this.BtnBrowse.TextPadding = 0;
            this.BtnBrowse.Click += new EventHandler(this.BtnBrowse_Click);
            // 
            // PnlName
            // 
            this.PnlName.BackColor = Color.White;
            this.PnlName.Borders.AllColor = Color.Silver;
            this.PnlName.Borders.BottomColor = Color.Silver;
            this.PnlName.Borders.LeftColor = Color.Silver;
            this.PnlName.Borders.RightColor = Color.Silver;
            this.PnlName.Borders.TopColor = Color.Silver;
            this.PnlName.Controls.Add(this.TxtFileName);
            this.PnlName.Location = new Point(85, 22);
            this.PnlName.Name = "PnlName";
            this.PnlName.RightBottom = (Image)resources.GetObject("PnlName.RightBottom");
            this.PnlName.Size = new Size(234, 29);
            this.PnlName.TabIndex = 6;
            this.PnlName.Text = "dSkinPanel2";
            // 
            // TxtFileName
            // 
            this.TxtFileName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.TxtFileName.BackColor = Color.White;
            this.TxtFileName.BitmapCache = false;
            this.TxtFileName.BorderColor = Color.Transparent;
            this.TxtFileName.BorderStyle = BorderStyle.None;
            this.TxtFileName.FocusBorderBold = false;
            this.TxtFileName.FocusedBorderColor = Color.Transparent;
            this.TxtFileName.Font = new Font("微软雅黑", 9.5F);
            this.TxtFileName.ForeColor = Color.Gray;
            this.TxtFileName.HoverBorderColor = Color.Transparent;
            this.TxtFileName.Location = new Point(7, 6);
            this.TxtFileName.Name = "TxtFileName";
            this.TxtFileName.Size = new Size(222, 17);
            this.TxtFileName.TabIndex = 8;
            this.TxtFileName.Tag = "1";
            this.TxtFileName.TransparencyKey = Color.Empty;
            this.TxtFileName.WaterFont = new Font("微软雅黑", 9.5F);
            this.TxtFileName.WaterText = "文件名称";
            this.TxtFileName.WaterTextOffset = new Point(0, 0);
            this.TxtFileName.MouseEnter += new EventHandler(this.Txt_Enter);
            this.TxtFileName.MouseLeave += new EventHandler(this.Txt_Leave);
            // 
            // PnlPath
            // 
            this.PnlPath.BackColor = Color.White;
            this.PnlPath.Borders.AllColor = Color.Silver;
            this.PnlPath.Borders.BottomColor = Color.Silver;
            this.PnlPath.Borders.LeftColor = Color.Silver;
            this.PnlPath.Borders.RightColor = Color.Silver;
            this.PnlPath.Borders.TopColor = Color.Silver;
            this.PnlPath.Controls.Add(this.TxtFilePath);
            this.PnlPath.Location = new Point(85, 64);
            this.PnlPath.Name = "PnlPath";
            this.PnlPath.RightBottom = (Image)resources.GetObject("PnlPath.RightBottom");
            this.PnlPath.Size = new Size(234, 29);
            this.PnlPath.TabIndex = 7;
            this.PnlPath.Text = "dSkinPanel2";
            // 
            // TxtFilePath
            // 
            this.TxtFilePath.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.TxtFilePath.BackColor = Color.White;
            this.TxtFilePath.BitmapCache = false;
            this.TxtFilePath.BorderColor = Color.Transparent;
            this.TxtFilePath.BorderStyle = BorderStyle.None;
            this.TxtFilePath.FocusBorderBold = false;
            this.TxtFilePath.FocusedBorderColor = Color.Transparent;
            this.TxtFilePath.Font = new Font("Microsoft YaHei UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.TxtFilePath.ForeColor = Color.Gray;
            this.TxtFilePath.HoverBorderColor = Color.Transparent;
            this.TxtFilePath.Location = new Point(7, 6);
            this.TxtFilePath.Name = "TxtFilePath";
            this.TxtFilePath.Size = new Size(222, 17);
            this.TxtFilePath.TabIndex = 9;
            this.TxtFilePath.Tag = "2";
            this.TxtFilePath.Text = @"C:\Program Files\XX软件\";
            this.TxtFilePath.TransparencyKey = Color.Empty;
            this.TxtFilePath.WaterFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.TxtFilePath.WaterText = "";
            this.TxtFilePath.WaterTextOffset = new Point(0, 0);
            this.TxtFilePath.MouseEnter += new EventHandler(this.Txt_Enter);
            this.TxtFilePath.MouseLeave += new EventHandler(this.Txt_Leave);
            // 
            // LabProjectName
            // 
            this.LabProjectName.Font = new Font("微软雅黑", 9.5F);
            this.LabProjectName.Location = new Point(19, 29);
            this.LabProjectName.Name = "LabProjectName";
            this.LabProjectName.Size = new Size(70, 19);
            this.LabProjectName.TabIndex = 4;
            this.LabProjectName.TabStop = false;
            this.LabProjectName.Text = "项目名称：";
            // 
            // LbFilePath
            // 
            this.LbFilePath.Font = new Font("微软雅黑", 9.5F);
            this.LbFilePath.Location = new Point(19, 71);
            this.LbFilePath.Name = "LbFilePath";
            this.LbFilePath.Size = new Size(70, 19);
            this.LbFilePath.TabIndex = 5;
            this.LbFilePath.TabStop = false;
            this.LbFilePath.Text = "文件路径：";
            // 
            // BtnCancel
            // 
            this.BtnCancel.AdaptImage = true;
            this.BtnCancel.Anchor = AnchorStyles.Bottom;
            this.BtnCancel.BaseColor = Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BtnCancel.ButtonBorderColor = Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BtnCancel.ButtonBorderWidth = 1;
            this.BtnCancel.DialogResult = DialogResult.None;
            this.BtnCancel.Font = new Font("微软雅黑", 10F);
            this.BtnCancel.ForeColor = Color.White;
            this.BtnCancel.HoverColor = Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BtnCancel.HoverImage = null;
            this.BtnCancel.IsPureColor = true;
            this.BtnCancel.Location = new Point(293, 174);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.NormalImage = null;
            this.BtnCancel.PressColor = Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BtnCancel.PressedImage = null;
            this.BtnCancel.Radius = 0;
            this.BtnCancel.ShowButtonBorder = true;
            this.BtnCancel.Size = new Size(75, 29);
            this.BtnCancel.TabIndex = 1;
            this.BtnCancel.Text = "取消";
            this.BtnCancel.TextAlign = ContentAlignment.MiddleCenter;
            this.BtnCancel.TextEffect = DSkin.DirectUI.TextEffects.Shadow;
            this.BtnCancel.TextPadding = 0;
            this.BtnCancel.Click += new EventHandler(this.BtnCancel_Click);
            // 
            // BtnOk
            // 
            this.BtnOk.AdaptImage = true;
            this.BtnOk.Anchor = AnchorStyles.Bottom;
            this.BtnOk.BaseColor = Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BtnOk.ButtonBorderColor = Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BtnOk.ButtonBorderWidth = 1;
            this.BtnOk.DialogResult = DialogResult.None;
            this.BtnOk.Font = new Font("微软雅黑", 10F);
            this.BtnOk.ForeColor = Color.White;
            this.BtnOk.HoverColor = Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BtnOk.HoverImage = null;
            this.BtnOk.IsPureColor = true;
            this.BtnOk.Location = new Point(208, 174);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.NormalImage = null;
            this.BtnOk.PressColor = Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BtnOk.PressedImage = null;
            this.BtnOk.Radius = 0;
            this.BtnOk.ShowButtonBorder = true;
            this.BtnOk.Size = new Size(75, 29);
            this.BtnOk.TabIndex = 2;
            this.BtnOk.Text = "保存";
            this.BtnOk.TextAlign = ContentAlignment.MiddleCenter;
            this.BtnOk.TextEffect = DSkin.DirectUI.TextEffects.Shadow;
            this.BtnOk.TextPadding = 0;
            this.BtnOk.Click += new EventHandler(this.BtnOk_Click);
            // 
            // FrmCreateProject
            // 
            this.AutoScaleDimensions = new SizeF(8F, 20F);
            this.BackColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(136)))), ((int)(((byte)(229)))));
            this.CaptionFont = new Font("微软雅黑", 10.5F);
            this.ClientSize = new Size(380, 212);
            this.CloseBox.HoverBackColor = Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.CloseBox.NormalColor = Color.White;
            this.CloseBox.PressBackColor = Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.CloseBox.Size = new Size(25, 25);
            this.Controls.Add(this.dSkinPanel1);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOk);
            this.Font = new Font("微软雅黑", 10.5F);
            this.ForeColor = Color.Black;
            this.Margin = new Padding(3, 5, 3, 5);
            this.MaxBox.HoverBackColor = Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.MaxBox.NormalColor = Color.White;
            this.MaxBox.PressBackColor = Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.MaxBox.Size = new Size(30, 27);
            this.MinBox.HoverBackColor = Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.MinBox.NormalColor = Color.White;
            this.MinBox.PressBackColor = Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.MinBox.Size = new Size(30, 27);
            this.MinimizeBox = false;
            this.Name = "FrmCreateProject";
            this.NormalBox.HoverBackColor = Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.NormalBox.NormalColor = Color.White;
            this.NormalBox.PressBackColor = Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.NormalBox.Size = new Size(30, 27);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "创建项目";
            this.FormClosing += new FormClosingEventHandler(this.FrmCreateFile_FormClosing);
            this.Load += new EventHandler(this.FrmCreateFile_Load);
            this.dSkinPanel1.ResumeLayout(false);
            this.dSkinPanel1.PerformLayout();
            this.PnlName.ResumeLayout(false);
            this.PnlName.PerformLayout();
            this.PnlPath.ResumeLayout(false);
            this.PnlPath.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
