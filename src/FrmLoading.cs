/*
 * A small status window for a mode download that shows a spinner and a line of text. SetLoadText
 * sends every UI change through frmMain.Invoke, so it can be called from a thread other than the
 * UI thread. When the reported period index equals ModelItem.PeriodCount, the spinner is replaced
 * by a success image and message. Closing clears frmMain.M_FrmLoading.
 */
using DSkin.Controls;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Torvanix.App
{
    public partial class FrmLoading : FrmBase
    {
        private FrmMain frmMain;
        public FrmLoading(FrmMain frm)
        {
            frmMain = frm;
            InitializeComponent();
            Loading.Visible = true;
            pic_ok.Visible = false;

            LabTxt.Text = I18N._("开始下载模式");
        }

        public  void SetLoadText(string index=null,bool IsStart=false)
        {
            if (IsStart)
            {
                this.frmMain.Invoke(new Action(() =>
                {
                    LabTxt.Text = I18N._("开始下载模式");
                    SetLoadTxtLocation();
                }));
            }
            else
            {
                this.frmMain.Invoke(new Action(() =>
                {
                    LabTxt.Text = I18N._("正在下载第") + index + I18N._("个时间段");
                    SetLoadTxtLocation();
                }));
                // The index string is parsed as Int16; e.g. if PeriodCount were 8, the call with
                // "8" shows the period text and then switches to the success view.
                if (Convert.ToInt16(index)==Project.ModelItem.PeriodCount)
                {
                    // Blocks the calling thread, not the UI, so the last period text stays visible
                    // for 100 ms before it is replaced.
                    Thread.Sleep(100);
                    this.frmMain.Invoke(new Action(() =>
                    {
                        this.pic_ok.Image = Torvanix.App.Properties.Resources.load_ok;
                        Loading.Visible = false;
                        pic_ok.Visible = true;
                        LabTxt.Text = I18N._("模式下载成功");
                        SetLoadTxtLocation();
                    }));
                }
            }

        }

        private void FrmLoading_FormClosing(object sender, FormClosingEventArgs e)
        {
            frmMain.M_FrmLoading = null;
        }

        /// <summary>
        /// 设置文本的位置
        /// </summary>
        private void SetLoadTxtLocation()
        {
            // Centres horizontally with integer division, e.g. form width 293 and label width 79
            // give 146 - 39 = 107.
            this.LabTxt.Location = new Point((this.Width / 2) - (this.LabTxt.Width / 2), this.LabTxt.Location.Y);
        }
    }
}
