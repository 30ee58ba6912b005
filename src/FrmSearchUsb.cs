/*
 * Shows a dialog that lists HID devices whose product string is "Time Controller" and hands the
 * chosen one to the shared UsbHidDevice object used by the main window. The scan runs on a
 * thread-pool thread and fills DevicesList through the main window's Invoke. ControlState shows
 * the spinner and disables the buttons until that fill completes. Each radio item's Tag is its
 * index into the list stored as DataSource, so the change handler maps a click back to an
 * InterfaceDetails. Confirming detaches the previous device's handlers, installs the new selection
 * and reattaches the main window's handlers.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using System.Windows.Forms;
using Torvanix.App.CommunicationType;
using Torvanix.HidLibrary;

namespace Torvanix.App
{
    public partial class FrmSearchUsb : DSkin.Forms.DSkinForm
    {
        /// <summary>
        /// Main window that owns the device event handlers, the registration flag and the
        /// M_FrmSearchUsb reference cleared on close.
        /// </summary>
        private FrmMain frmMain;

        /// <summary>
        /// Device set by the last radio change; null until a pick and again after each new search,
        /// a state that B_SelectOK_Click rejects.
        /// </summary>
        private InterfaceDetails ThisSelectHidDevice;

        public FrmSearchUsb(FrmMain frm)
        {
            InitializeComponent();

            frmMain = frm;
            // The fill reaches the UI thread later through Invoke, and that fill is what turns off
            // the spinner shown by ControlState below.
            ThreadPool.QueueUserWorkItem((o) => { SearchDevices(); });

            ControlState();

            TitleLabel.Text = I18N._("时间控制器>搜索USB设备");

            B_SearchAgain.Text = I18N._("重新搜索");
            B_SelectOK.Text = I18N._("确定选择");
            B_Cancel.Text = I18N._("取消");
        }

        /// <summary>
        /// 控件状态切换
        /// </summary>
        /// <param name="Started"></param>
        private void ControlState(bool Started = true)
        {
            // With Started true the spinner shows and confirm and rescan are disabled; false
            // reverses all three, so rescan cannot be clicked while a scan runs.
            p_Loading.Visible = Started ;
            B_SelectOK.Enabled = !Started;
            B_SearchAgain.Enabled = !Started;
        }

        /// <summary>
        /// 搜索USB设备
        /// </summary>
        private void SearchDevices()
        {
            // Matches the product string exactly; the result replaces the shared list, which also
            // becomes the DataSource that the Tag indexes point into.
            UsbHidDevice.GetUsbHidDevice.ListHidDevice = HIDDevice.EnumerateDevices().Where(m => m.Product == "Time Controller").ToList();
            Thread.Sleep(100);

            // UI controls are only touched on the UI thread; this runs on a thread-pool thread, so
            // the list is filled through the main window's Invoke, whose handle exists even when
            // this dialog's does not yet.
            if (frmMain.InvokeRequired)
            {
                frmMain.Invoke(new Action(() =>
                {
                    int Count = 0;
                    UsbHidDevice.GetUsbHidDevice.ListHidDevice.ForEach(m =>
                    {
                        DSkin.DirectUI.DuiRadioButton DuiRadioButton = DuiRadioButtonItem(m.Product);
                        // Tag holds the item's position; for example, the third device gets Tag 2,
                        // matching index 2 of the DataSource list read in DuiRadioButton_Changed.
                        DuiRadioButton.Tag = Count++;
                        DevicesList.Items.Add(DuiRadioButton);
                    });
                    DevicesList.DataSource = UsbHidDevice.GetUsbHidDevice.ListHidDevice;
                    ControlState(false);
                }));
            }
        }

        /// <summary>
        /// 设备单选项构建
        /// </summary>
        private DSkin.DirectUI.DuiRadioButton DuiRadioButtonItem(string Text)
        {
            DSkin.DirectUI.DuiRadioButton DuiRadioButton = new DSkin.DirectUI.DuiRadioButton();
            DuiRadioButton.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            DuiRadioButton.Font = new System.Drawing.Font("Microsoft YaHei UI", 9.5F);
            DuiRadioButton.Margin = new Padding(10, 3, 2, 2);
            DuiRadioButton.Name = "duiRadioButton1";
            DuiRadioButton.Size = new System.Drawing.Size(156, 21);
            DuiRadioButton.Text = Text;
            DuiRadioButton.TextOffset = new System.Drawing.Point(0, 0);
            DuiRadioButton.CheckedChanged += new EventHandler(DuiRadioButton_Changed);
            return DuiRadioButton;
        }

        /// <summary>
        /// 设备选择状态判断
        /// </summary>
        private void DuiRadioButton_Changed(object sender, EventArgs e)
        {
            // Casts the sender's Tag back to int and indexes the DataSource list, so item order
            // and list order must stay aligned.
            ThisSelectHidDevice = (DevicesList.DataSource as List<InterfaceDetails>)[(int)(sender as DSkin.DirectUI.DuiRadioButton).Tag];
        }

        /// <summary>
        /// 再次搜索
        /// </summary>
        private void B_SearchAgain_Click(object sender, EventArgs e)
        {
            // Clears old items first so the new scan's items are not appended after ones whose
            // Tags no longer match the list.
            DevicesList.Items.Clear();

            ThreadPool.QueueUserWorkItem((o) => { SearchDevices(); });

            ControlState();

            // Drops the old pick, since it came from the previous scan's list.
            ThisSelectHidDevice = null;
        }

        /// <summary>
        /// 事件关闭
        /// </summary>
        private void FrmSearchUsb_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the main window's reference on every close, whether by OK, Cancel or the
            // close box.
            frmMain.M_FrmSearchUsb = null;
        }

        /// <summary>
        /// 确定选中USB设备
        /// </summary>
        private void B_SelectOK_Click(object sender, EventArgs e)
        {
            if (ThisSelectHidDevice == null)
            {
                FrmMessage.Show(I18N._("未选中任何设备"), I18N._("提示"), false);
                return;
            }
            else
            {
                // If a device was selected before, its HID object is closed and the main window's
                // handlers are removed, so they do not stay attached to the old device.
                if (UsbHidDevice.GetUsbHidDevice.SelectHidDevice != null)
                {
                    UsbHidDevice.GetUsbHidDevice.GetHIDDevice.Close();
                    UsbHidDevice.GetUsbHidDevice.GetHIDDevice.OnConnection -= frmMain.Device_Inserted;
                    UsbHidDevice.GetUsbHidDevice.GetHIDDevice.OnDisconnect -= frmMain.Device_Removed;
                    UsbHidDevice.GetUsbHidDevice.GetHIDDevice.OnDeviceReceived -= frmMain.OnReceived;
                }

                UsbHidDevice.GetUsbHidDevice.GetHIDDevice = null;
                UsbHidDevice.GetUsbHidDevice.SelectHidDevice = ThisSelectHidDevice;

                // IsRegister on the main window makes RegisterHandle with the main window handle
                // run only once across all selections.
                if (!frmMain.IsRegister)
                {
                    UsbHidDevice.GetUsbHidDevice.GetHIDDevice.RegisterHandle(frmMain.FrmHandle);
                    frmMain.IsRegister = true;
                }

                UsbHidDevice.GetUsbHidDevice.GetHIDDevice.OnConnection += frmMain.Device_Inserted;
                UsbHidDevice.GetUsbHidDevice.GetHIDDevice.OnDisconnect += frmMain.Device_Removed;
                UsbHidDevice.GetUsbHidDevice.GetHIDDevice.OnDeviceReceived += frmMain.OnReceived;

                UsbHidDevice.GetUsbHidDevice.GetHIDDevice.Instance(UsbHidDevice.GetUsbHidDevice.GetHIDDevice);

                // The link mode is set to USB before the dialog returns OK.
                frmMain.LinkModel = Chose.USB;

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void B_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
