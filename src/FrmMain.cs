/*
 * Edits and sends the time-period values of a project's models. The open ProjectItem and the
 * selected ModelItem drive the model list and the grid, and each cell edit is written back and
 * saved. Device buttons first pass CanSend and then run on pool threads. Every command goes
 * through SendFrame, which picks USB or UDP by LinkModel. For USB, SendFrame waits on ReplyEvent,
 * which OnReceived sets. Tooltips and status text are marshalled to the UI thread through Invoke.
 */
using DSkin.DirectUI;
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Torvanix.App.CommunicationType;
using Torvanix.App.FormItems;
using Torvanix.App.Project;

namespace Torvanix.App
{
    /// <summary>
    /// 主窗体：项目和模式、时间段编辑、设备选择和设备命令
    /// </summary>
    public partial class FrmMain : FrmBase
    {
        /// <summary>
        /// An empty ProjectName means no project is open; ShowCreatModel and BtnNewProject_Click
        /// test for that.
        /// </summary>
        public ProjectItem M_ProjectItem = new ProjectItem();

        /// <summary>
        /// 选中的模式
        /// </summary>
        public ModelItem M_ModelItem;

        public FrmCreateProject M_FrmCreateProject;
        public FrmCreatModel M_FrmCreatModel;
        public FrmSearchUsb M_FrmSearchUsb;
        public FrmSearchWifi M_FrmSearchWifi;
        /// <summary>
        /// DownloadModel reads this from a worker thread to report progress, and BtnDownload_Click
        /// closes it through Invoke.
        /// </summary>
        public FrmLoading M_FrmLoading;
        public FrmLanguage M_FrmLanguage;

        /// <summary>
        /// 新建模式默认名称的序号
        /// </summary>
        public int NewCreatModelIndex = 0;

        /// <summary>
        /// 复制得到的模式名称
        /// </summary>
        public string ModelCopyName;

        /// <summary>
        /// 设备连接方式
        /// </summary>
        public Chose LinkModel = Chose.NONE;

        /// <summary>
        /// 插拔通知是否已注册
        /// </summary>
        public bool IsRegister = false;

        /// <summary>
        /// 正在发送的指令
        /// </summary>
        public Ins CurrentIns;

        /// <summary>
        /// 设备应答的状态
        /// </summary>
        public RetureDataStaus DataStaus = RetureDataStaus.RETURE_DATA_NONE;

        /// <summary>
        /// 等待 USB 设备应答的毫秒数
        /// </summary>
        private const int ReplyTimeout = 1000;

        /// <summary>
        /// Signalled by OnReceived; SendFrame resets it before each USB write so that a late reply
        /// to an earlier frame is not taken as this frame's answer.
        /// </summary>
        private readonly AutoResetEvent ReplyEvent = new AutoResetEvent(false);

        /// <summary>
        /// Written before ReplyEvent is set and read only after WaitOne succeeds.
        /// </summary>
        private byte[] ReplyData;

        /// <summary>
        /// Grid columns are built here, one byte column per ModelItem.ValueCount, with headers
        /// numbered from 1. ShowModels then shows the empty starting project.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
            this.BtnNewProject.Text = I18N._("新建项目");
            this.BtnOpenProject.Text = I18N._("打开项目");
            this.BtnNewModel.Text = I18N._("新建模式");
            this.BtnRenameModel.Text = I18N._("重命名");
            this.BtnCopyModel.Text = I18N._("复制");
            this.BtnLanguage.Text = I18N._("语言设置");
            this.BtnSearchUsb.Text = I18N._("搜索USB设备");
            this.BtnSearchWifi.Text = I18N._("搜索WIFI设备");
            this.BtnDownload.Text = I18N._("下载");
            this.BtnTime.Text = I18N._("时间同步");
            this.BtnClear.Text = I18N._("清除");
            this.BtnPlay.Text = I18N._("播放");
            this.LabDeviceStatus.Text = I18N._("未选择设备");
            for (int i = 0; i < ModelItem.ValueCount; i++)
            {
                // Columns.Add returns the new column's index. The byte ValueType makes the grid
                // reject text or values such as 256 and raise DataError instead.
                this.GridValues.Columns[this.GridValues.Columns.Add("Value" + i, I18N._("值") + (i + 1))].ValueType = typeof(byte);
            }
            ShowModels();
        }

        public IntPtr FrmHandle => this.Handle;

        /// <summary>
        /// 在窗体中显示提示，time 毫秒后消失
        /// </summary>
        public void SetToolTip(string text, int time)
        {
            // Invoke blocks the calling pool thread until the UI thread has run this. Restarting
            // the timer gives new text its full time even when an earlier tip is still showing.
            this.Invoke(new Action(() =>
            {
                LabToolTip.Text = text;
                TipTimer.Stop();
                TipTimer.Interval = time;
                TipTimer.Start();
            }));
        }

        /// <summary>
        /// One-shot: the timer stops itself, so each tip clears once after its interval.
        /// </summary>
        private void TipTimer_Tick(object sender, EventArgs e)
        {
            TipTimer.Stop();
            LabToolTip.Text = string.Empty;
        }

        /// <summary>
        /// 显示设备状态
        /// </summary>
        public void SetDeviceStatus(string text)
        {
            // Invoke lets plug events and pool threads update the label.
            this.Invoke(new Action(() => LabDeviceStatus.Text = text));
        }

        public void Device_Inserted(object sender, EventArgs e)
        {
            SetDeviceStatus(I18N._("设备已连接"));
        }

        public void Device_Removed(object sender, EventArgs e)
        {
            SetDeviceStatus(I18N._("设备已断开"));
        }

        /// <summary>
        /// USB 设备发来的应答
        /// </summary>
        public void OnReceived(byte[] data)
        {
            // The data is stored before Set so that the woken SendFrame reads this reply.
            ReplyData = data;
            ReplyEvent.Set();
        }

        /// <summary>
        /// 列出项目的模式并选中当前模式
        /// </summary>
        private void ShowModels()
        {
            this.Text = I18N._("时间控制器") + (string.IsNullOrEmpty(M_ProjectItem.ProjectName) ? "" : " - " + M_ProjectItem.ProjectName);
            this.ModelList.Items.Clear();
            foreach (var model in M_ProjectItem.ModelSet)
            {
                // The radio's Text carries the ModelSet key that ModelRadio_CheckedChanged looks
                // up. The handler is attached after Checked is set, so building the list selects
                // nothing new.
                DuiRadioButton radio = new DuiRadioButton { Text = model.Key, Size = new Size(170, 24), Checked = model.Value == M_ModelItem };
                radio.CheckedChanged += ModelRadio_CheckedChanged;
                this.ModelList.Items.Add(radio);
            }
            ShowValues();
        }

        private void ModelRadio_CheckedChanged(object sender, EventArgs e)
        {
            DuiRadioButton radio = (DuiRadioButton)sender;
            // Unchecking the previous radio also raises this event; only the newly checked one
            // changes the selection.
            if (radio.Checked)
            {
                M_ModelItem = M_ProjectItem.ModelSet[radio.Text];
                ShowValues();
            }
        }

        /// <summary>
        /// 表格显示选中模式的 48 个时间段
        /// </summary>
        private void ShowValues()
        {
            // The grid is cleared first, so with no model selected it stays empty.
            this.GridValues.Rows.Clear();
            if (M_ModelItem == null)
            {
                return;
            }
            for (int i = 0; i < ModelItem.PeriodCount; i++)
            {
                // Row i holds ModelValues[i]. The bytes are boxed because Rows.Add takes object
                // values, and the header is 1-based, so period 0 shows as "1".
                int row = this.GridValues.Rows.Add(M_ModelItem.ModelValues[i].Cast<object>().ToArray());
                this.GridValues.Rows[row].HeaderCell.Value = (i + 1).ToString();
            }
        }

        private void GridValues_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Row and column map straight to ModelValues[period][value]. Convert.ToByte gives 0
            // for a cleared (null) cell. The whole project is saved after every edited cell.
            M_ModelItem.ModelValues[e.RowIndex][e.ColumnIndex] = Convert.ToByte(this.GridValues[e.ColumnIndex, e.RowIndex].Value);
            M_ProjectItem.Save(false);
        }

        private void GridValues_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Raised when a typed value can't convert to the byte columns.
            SetToolTip(I18N._("请输入0到255之间的数"), 2000);
        }

        private void BtnNewProject_Click(object sender, EventArgs e)
        {
            // The new project keeps the old folder. FrmCreateProject fills it through this form,
            // and an empty name afterwards means it was abandoned.
            ProjectItem old = M_ProjectItem;
            M_ProjectItem = new ProjectItem { ProjectPath = old.ProjectPath };
            M_FrmCreateProject = new FrmCreateProject(this);
            M_FrmCreateProject.ShowDialog(this);
            // 取消或不覆盖时仍是原来的项目
            if (string.IsNullOrEmpty(M_ProjectItem.ProjectName))
            {
                M_ProjectItem = old;
            }
            else
            {
                // The old selection belongs to the replaced project, so it is dropped.
                M_ModelItem = null;
            }
            ShowModels();
        }

        private void BtnOpenProject_Click(object sender, EventArgs e)
        {
            // The dialog lists only project files and starts in the current project's folder.
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = I18N._("项目文件") + "|*" + ProjectItem.Extension, InitialDirectory = M_ProjectItem.ProjectPath })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    OpenProject(dialog.FileName);
                }
            }
        }

        /// <summary>
        /// 打开项目文件并选中第一个模式
        /// </summary>
        public void OpenProject(string file)
        {
            // Selects the first model, or null when the project has none.
            M_ProjectItem = ProjectItem.Open(file);
            M_ModelItem = M_ProjectItem.ModelSet.Values.FirstOrDefault();
            ShowModels();
        }

        private void BtnNewModel_Click(object sender, EventArgs e)
        {
            ShowCreatModel(false, false);
        }

        private void BtnRenameModel_Click(object sender, EventArgs e)
        {
            ShowCreatModel(true, false);
        }

        private void BtnCopyModel_Click(object sender, EventArgs e)
        {
            ShowCreatModel(false, true);
        }

        /// <summary>
        /// 新建、重命名或复制模式；重命名和复制需要选中的模式，完成后保存项目
        /// </summary>
        private void ShowCreatModel(bool isRename, bool isCopy)
        {
            // Rename and copy also need a selected model; new does not.
            if (string.IsNullOrEmpty(M_ProjectItem.ProjectName))
            {
                SetToolTip(I18N._("请先新建或打开项目"), 2000);
                return;
            }
            if ((isRename || isCopy) && M_ModelItem == null)
            {
                SetToolTip(I18N._("请先选择模式"), 2000);
                return;
            }
            M_FrmCreatModel = new FrmCreatModel(this) { IsRename = isRename, IsCopy = isCopy };
            if (M_FrmCreatModel.ShowDialog() == DialogResult.OK)
            {
                if (isCopy)
                {
                    // ModelCopyName must be a key of ModelSet when the dialog returns OK, or the
                    // indexer throws.
                    M_ModelItem = M_ProjectItem.ModelSet[ModelCopyName];
                }
                M_ProjectItem.Save(false);
                ShowModels();
            }
        }

        private void BtnLanguage_Click(object sender, EventArgs e)
        {
            M_FrmLanguage = new FrmLanguage(this);
            M_FrmLanguage.ShowDialog(this);
            // 更改语言后 Application.Exit 已关闭本窗体；在 Mono 下它没有结束主消息循环，进程在此结束
            if (this.IsDisposed)
            {
                Environment.Exit(0);
            }
        }

        private void BtnSearchUsb_Click(object sender, EventArgs e)
        {
            M_FrmSearchUsb = new FrmSearchUsb(this);
            // Only the status text changes here; this method does not set LinkModel.
            if (M_FrmSearchUsb.ShowDialog(this) == DialogResult.OK)
            {
                SetDeviceStatus(I18N._("已选择USB模式"));
            }
        }

        private void BtnSearchWifi_Click(object sender, EventArgs e)
        {
            M_FrmSearchWifi = new FrmSearchWifi(this);
            // The dialog result is not used.
            M_FrmSearchWifi.ShowDialog(this);
        }

        /// <summary>
        /// 设备命令需要选中的设备和（除时间同步、清除外）选中的模式
        /// </summary>
        private bool CanSend(bool needModel)
        {
            // The model is checked first, so with neither a model nor a device the tip asks for a
            // model.
            if (needModel && M_ModelItem == null)
            {
                SetToolTip(I18N._("请先选择模式"), 2000);
                return false;
            }
            if (LinkModel == Chose.NONE)
            {
                SetToolTip(I18N._("未选择设备"), 2000);
                return false;
            }
            return true;
        }

        private void BtnDownload_Click(object sender, EventArgs e)
        {
            if (!CanSend(true))
            {
                return;
            }
            // The model is captured on the UI thread before the worker starts.
            ModelItem model = M_ModelItem;
            M_FrmLoading = new FrmLoading(this);
            ThreadPool.QueueUserWorkItem((o) =>
            {
                // 成功时"模式下载成功"留一秒再关闭
                Thread.Sleep(DownloadModel(model) ? 1000 : 0);
                // Closing on the UI thread ends the ShowDialog below and returns control to this
                // handler.
                this.Invoke(new Action(() => M_FrmLoading?.Close()));
            });
            M_FrmLoading.ShowDialog(this);
        }

        private void BtnTime_Click(object sender, EventArgs e)
        {
            if (CanSend(false))
            {
                ThreadPool.QueueUserWorkItem((o) => SynchronizeTime());
            }
        }

        private void BtnClear_Click(object sender, EventArgs e)
        {
            if (CanSend(false))
            {
                ThreadPool.QueueUserWorkItem((o) => ClearModels());
            }
        }

        private void BtnPlay_Click(object sender, EventArgs e)
        {
            if (CanSend(true))
            {
                ModelItem model = M_ModelItem;
                // Plays the row of the current grid cell, or period 0 when no cell is current.
                int period = this.GridValues.CurrentCell?.RowIndex ?? 0;
                ThreadPool.QueueUserWorkItem((o) => PlayModel(model, period));
            }
        }

        /// <summary>
        /// 下载模式：模式名称和序号（在 ModelSet 中的位置），48 个时间段的值，结束传输
        /// </summary>
        public bool DownloadModel(ModelItem model)
        {
            M_FrmLoading?.SetLoadText(IsStart: true);
            // The model's index is its position in ModelSet.Values, for example 2 for the third
            // model, or -1 if it is not found there.
            int index = M_ProjectItem.ModelSet.Values.ToList().IndexOf(model);
            if (!SendFrame(Ins.LOAD_MODEL_NAME, Protocol_Usb.ReadyLoadModel(model.ModelItemName, index), DeviceRetureStaus.LOAD_MODEL_NAME_SUCCESS))
            {
                return false;
            }
            // The first rejected frame stops the download, so the remaining periods and the end
            // frame are not sent. Progress counts from 1 up to PeriodCount.
            for (int i = 0; i < ModelItem.PeriodCount; i++)
            {
                if (!SendFrame(Ins.LOAD_MODEL_VALUE, Protocol_Usb.LoadModelValue(model.ModelValues[i]), DeviceRetureStaus.LOAD_MODEL_VALUE_SUCCESS))
                {
                    return false;
                }
                M_FrmLoading?.SetLoadText((i + 1).ToString());
            }
            return SendFrame(Ins.END_TRANSMISSION, Protocol_Usb.EndTransmission(), DeviceRetureStaus.END_TRANSMISSION_SUCCESS);
        }

        public bool SynchronizeTime()
        {
            // Done shows the success tip; SendFrame has already shown any failure.
            return Done(SendFrame(Ins.TIME_SYNCHRONIZATION, Protocol_Usb.TimeSynchronization(), DeviceRetureStaus.SYNCHRONIZATION_TIME_SUCCESS), I18N._("时间同步成功"));
        }

        public bool ClearModels()
        {
            return Done(SendFrame(Ins.CLEAR_DEVICE_MODEL, Protocol_Usb.ClearAllModel(), DeviceRetureStaus.CLEAR_DEVICE_MODEL_SUCCESS), I18N._("清除成功"));
        }

        /// <summary>
        /// 播放模式：模式名称，然后一个时间段的值
        /// </summary>
        public bool PlayModel(ModelItem model, int period)
        {
            // && short-circuits, so the period values are sent only after the device accepts the
            // name.
            return Done(SendFrame(Ins.PLAY_MODEL_NAME, Protocol_Usb.ReadyPlayModel(model.ModelItemName), DeviceRetureStaus.PLAY_MODEL_NAME_SUCCESS)
                && SendFrame(Ins.PLAY_MODEL_VALUE, Protocol_Usb.PlayModelValues(model.ModelValues[period]), DeviceRetureStaus.PLAY_MODEL_VALUE_SUCCESS), I18N._("播放成功"));
        }

        private bool Done(bool success, string text)
        {
            if (success)
            {
                SetToolTip(text, 2000);
            }
            return success;
        }

        /// <summary>
        /// 发送一帧并等待应答：USB 的应答由 OnReceived 收到，WIFI 的应答由 UdpHelper 返回。
        /// 应答第 0 字节是设备返回码；不是成功码或没有应答时提示并返回 false。
        /// </summary>
        private bool SendFrame(Ins ins, byte[] frame, DeviceRetureStaus success)
        {
            // These fields are public state that show the command in flight and its outcome.
            CurrentIns = ins;
            DataStaus = RetureDataStaus.RETURE_DATA_WAIT;
            byte[] reply;
            if (LinkModel == Chose.USB)
            {
                // Any Set left over from an unsolicited or late reply is discarded here.
                ReplyEvent.Reset();
                UsbHidDevice.GetUsbHidDevice.GetHIDDevice.Write(frame);
                // A timeout gives null, the same as a UDP reply that never arrives.
                reply = ReplyEvent.WaitOne(ReplyTimeout) ? ReplyData : null;
            }
            else
            {
                // Every LinkModel other than USB goes through UDP; CanSend has already excluded
                // NONE.
                reply = UdpHelper.Instance.Send(frame);
            }
            if (reply == null)
            {
                DataStaus = RetureDataStaus.RETURE_DATA_NONE;
                SetToolTip(I18N._("设备无应答"), 3000);
                return false;
            }
            // Byte 0 must equal the expected success code, for example LOAD_MODEL_VALUE_SUCCESS
            // for each period frame.
            DataStaus = reply[0] == (byte)success ? RetureDataStaus.RETURE_DATA_SUCCESS : RetureDataStaus.RETURE_DATA_FAIL;
            if (DataStaus == RetureDataStaus.RETURE_DATA_FAIL)
            {
                // The cast prints the enum name when the code is defined, and otherwise the
                // number.
                SetToolTip(I18N._("设备返回失败") + ": " + (DeviceRetureStaus)reply[0], 3000);
            }
            return DataStaus == RetureDataStaus.RETURE_DATA_SUCCESS;
        }
    }
}
