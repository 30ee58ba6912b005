/*
 * Broadcasts a WiFi search frame over UDP, lists answering devices as radio items and, on
 * confirmation, hands the chosen address to the UDP helper and switches the main form to WiFi
 * mode. Each search runs SendBroadcast on a worker thread through a delegate's BeginInvoke.
 * CallBackSearch ends that call and moves every UI change onto the main form's thread with Invoke.
 * The search button clears ThisDeviceMac, the radio items set it, and the confirm button reads it.
 */
using DSkin.Controls;
using DSkin.DirectUI;
using DSkin.Forms;
using Torvanix.App.CommunicationType;
using Torvanix.HidLibrary;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Remoting.Messaging;
using System.Text;
using System.Windows.Forms;

namespace Torvanix.App
{
    public class FrmSearchWifi : DSkinForm
    {
        private FrmMain frmMain;
        private IContainer components;
        private DSkinPanel PanelTitle;
        private DSkinLabel TitleLabel;
        private DSkinProgressIndicator p_Loading;
        private DSkinButton B_Cancel;
        private DSkinButton B_SelectOK;
        private DSkinButton B_SearchAgain;
        private DSkinListBox DevicesList;
        /// <summary>
        /// Text after the '-' in the checked item's label; while it is empty the confirm button
        /// refuses to proceed.
        /// </summary>
        private string ThisDeviceMac = string.Empty;

        public FrmSearchWifi(FrmMain _frmMain)
        {
            InitializeComponent();

            frmMain = _frmMain;
            TitleLabel.Text = I18N._("时间控制器>搜索WIFI设备");
            B_SearchAgain.Text = I18N._("重新搜索");
            B_SelectOK.Text = I18N._("确定选择");
            B_Cancel.Text = I18N._("取消");

            // Starts the first search through the search button's click handler, so the list,
            // selection and buttons are reset before the broadcast.
            B_SearchAgain.PerformClick();

         
        }

        private delegate byte[] SearchDelegate(byte[] data);
        private void SearchWifiDevice()
        {
            var searchDelegate = new SearchDelegate(UdpHelper.Instance.SendBroadcast);
            // BeginInvoke runs SendBroadcast on a thread-pool thread and calls CallBackSearch
            // there when it returns, so the dialog's thread is never blocked.
            searchDelegate.BeginInvoke(Protocol_Wifi.SearchDevice(), CallBackSearch, null);
        }

        private void CallBackSearch(IAsyncResult result)
        {
            // EndInvoke yields SendBroadcast's single reply and rethrows any exception it raised;
            // this runs on the worker thread, so controls are touched only inside Invoke.
            var data = ((SearchDelegate)((AsyncResult)result).AsyncDelegate).EndInvoke(result);
            //has find device
            // Only a reply with 0x88 in byte 0 and 0x17 in byte 2 is listed; any other reply ends
            // the search the same way as no reply.
            if (data != null && data[0] == 0x88 && data[2] == 0x17)
            {
                byte[] macByte = new byte[12];
                // Bytes 4 to 15 of the reply hold the 12-byte address text, decoded with the
                // system's default code page.
                Array.Copy(data, 4, macByte, 0, 12);

                var macStr = Encoding.Default.GetString(macByte);

                frmMain.Invoke(new Action(() =>
                {
                    p_Loading.Visible = false;
                    //This StringForamt can't I18N
                    B_SelectOK.Enabled = true;
                    B_SearchAgain.Enabled = true;

                    // The label is the translated name, a '-', then the address;
                    // DuiRadioButton_Changed splits on '-', so neither part may contain another
                    // '-'.
                    DevicesList.Items.Add(DuiRadioButtonItem(I18N._("WIFI名称") + string.Format("-{0}", macStr)));
                }));
            }
            else
            {
                frmMain.Invoke(new Action(() =>
                {
                    // With no listed reply, the buttons are re-enabled only while the list is still
                    // empty.
                    if (DevicesList.Items.Count == 0)
                    {
                        B_SelectOK.Enabled = true;
                        B_SearchAgain.Enabled = true;
                        p_Loading.Visible = false;
                    }
                }));
            }
        }

        private DuiBaseControl DuiRadioButtonItem(string Text)
        {
            var radio = new DuiRadioButton
            {
                CheckAlign = System.Drawing.ContentAlignment.MiddleLeft,
                Font = new Font("Microsoft YaHei UI", 9.5F),
                Margin = new System.Windows.Forms.Padding(10, 6, 0, 0),
                Name = "duiRadioButton1",
                Size = new Size(170, 21),
                Text = Text,
                TextOffset = new Point(0, -2),
            };

            radio.CheckedChanged += new EventHandler(DuiRadioButton_Changed);
            return radio;
        }

        private void DuiRadioButton_Changed(object sender, EventArgs e)
        {
            // Keeps the piece after the first '-', e.g. a label "name-ABC" gives "ABC".
            ThisDeviceMac = (sender as DuiRadioButton).Text.Split('-')[1];
        }

        private void B_SearchAgain_Click(object sender, EventArgs e)
        {
            DevicesList.Items.Clear();
            // A choice from the earlier list is dropped with it.
            ThisDeviceMac = string.Empty;
            // These stay this way until CallBackSearch turns them back.
            p_Loading.Visible = true;
            B_SelectOK.Enabled = false;
            B_SearchAgain.Enabled = false;
            SearchWifiDevice();
        }

        private void B_SelectOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(ThisDeviceMac))
            {
                FrmMessage.Show(I18N._("未选中任何设备"), I18N._("提示"), false);
                return;
            }

            UdpHelper.Instance.DeviceMac = ThisDeviceMac;

            frmMain.LinkModel = Chose.WIFI;

            // A selected USB HID device is closed and the main form's connect, disconnect and
            // receive handlers are detached, so its events stop reaching the main form.
            if (UsbHidDevice.GetUsbHidDevice.SelectHidDevice != null)
            {
                UsbHidDevice.GetUsbHidDevice.GetHIDDevice.Close();

                UsbHidDevice.GetUsbHidDevice.GetHIDDevice.OnConnection -= new EventHandler(frmMain.Device_Inserted);
                UsbHidDevice.GetUsbHidDevice.GetHIDDevice.OnDisconnect -= new EventHandler(frmMain.Device_Removed);
                UsbHidDevice.GetUsbHidDevice.GetHIDDevice.OnDeviceReceived -= new HIDDevice.DeleReceivedEvent(frmMain.OnReceived);
            }

            frmMain.SetDeviceStatus(I18N._("已选择WIFI模式"));

            this.Close();
        }

        private void FrmSearchWifi_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close path (confirm, cancel or the close box) and clears the main
            // form's reference to this dialog.
            frmMain.M_FrmSearchWifi = null;
        }

        private void B_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.PanelTitle = new DSkinPanel();
            this.TitleLabel = new DSkinLabel();
            this.p_Loading = new DSkinProgressIndicator();
            this.B_Cancel = new DSkinButton();
            this.B_SelectOK = new DSkinButton();
            this.B_SearchAgain = new DSkinButton();
            this.DevicesList = new DSkinListBox();
            this.PanelTitle.SuspendLayout();
            ((ISupportInitialize)(this.DevicesList)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelTitle
            // 
            this.PanelTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.PanelTitle.BackColor = Color.FromArgb(30, 136, 229);
            this.PanelTitle.Controls.Add(this.TitleLabel);
            this.PanelTitle.Location = new Point(0, 25);
            this.PanelTitle.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.PanelTitle.Name = "PanelTitle";
            this.PanelTitle.RightBottom = null;
            this.PanelTitle.Size = new Size(653, 39);
            this.PanelTitle.TabIndex = 1;
            this.PanelTitle.Text = "0";
            // 
            // TitleLabel
            // 
            this.TitleLabel.EffectColor = Color.White;
            this.TitleLabel.EffectValue = 3;
            this.TitleLabel.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.TitleLabel.ForeColor = Color.White;
            this.TitleLabel.Location = new Point(16, 10);
            this.TitleLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Size = new Size(205, 23);
            this.TitleLabel.TabIndex = 0;
            this.TitleLabel.Text = "时间控制器>搜索WIFI设备";
            this.TitleLabel.TextEffect = TextEffects.Forme;
            // 
            // p_Loading
            // 
            this.p_Loading.AnimationSpeed = 80;
            this.p_Loading.AutoStart = true;
            this.p_Loading.CircleColor = Color.FromArgb(30, 136, 229);
            this.p_Loading.CircleSize = 0.8F;
            this.p_Loading.Location = new Point(295, 222);
            this.p_Loading.Name = "p_Loading";
            this.p_Loading.NumberOfCircles = 10;
            this.p_Loading.Percentage = 0F;
            this.p_Loading.Size = new Size(42, 42);
            this.p_Loading.TabIndex = 11;
            this.p_Loading.Visible = false;
            // 
            // B_Cancel
            // 
            this.B_Cancel.AdaptImage = true;
            this.B_Cancel.BaseColor = Color.FromArgb(30, 136, 229);
            this.B_Cancel.ButtonBorderColor = Color.Gray;
            this.B_Cancel.ButtonBorderWidth = 1;
            this.B_Cancel.ButtonStyle = ButtonStyles.Style2;
            this.B_Cancel.DialogResult = DialogResult.None;
            this.B_Cancel.ForeColor = Color.White;
            this.B_Cancel.HoverColor = Color.Empty;
            this.B_Cancel.HoverImage = null;
            this.B_Cancel.IsPureColor = true;
            this.B_Cancel.Location = new Point(403, 461);
            this.B_Cancel.Name = "B_Cancel";
            this.B_Cancel.NormalImage = null;
            this.B_Cancel.PressColor = Color.Empty;
            this.B_Cancel.PressedImage = null;
            this.B_Cancel.Radius = 10;
            this.B_Cancel.RoundStyle = DSkin.Common.RoundStyle.None;
            this.B_Cancel.ShowButtonBorder = true;
            this.B_Cancel.Size = new Size(133, 30);
            this.B_Cancel.TabIndex = 10;
            this.B_Cancel.Text = "取消";
            this.B_Cancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.B_Cancel.TextPadding = 0;
            this.B_Cancel.Click += new EventHandler(this.B_Cancel_Click);
            // 
            // B_SelectOK
            // 
            this.B_SelectOK.AdaptImage = true;
            this.B_SelectOK.BaseColor = Color.FromArgb(30, 136, 229);
            this.B_SelectOK.ButtonBorderColor = Color.Gray;
            this.B_SelectOK.ButtonBorderWidth = 1;
            this.B_SelectOK.ButtonStyle = ButtonStyles.Style2;
            this.B_SelectOK.DialogResult = DialogResult.None;
            this.B_SelectOK.DrawDisabled = true;
            this.B_SelectOK.ForeColor = Color.White;
            this.B_SelectOK.HoverColor = Color.Empty;
            this.B_SelectOK.HoverImage = null;
            this.B_SelectOK.IsPureColor = true;
            this.B_SelectOK.Location = new Point(253, 461);
            this.B_SelectOK.Name = "B_SelectOK";
            this.B_SelectOK.NormalImage = null;
            this.B_SelectOK.PressColor = Color.Empty;
            this.B_SelectOK.PressedImage = null;
            this.B_SelectOK.Radius = 10;
            this.B_SelectOK.RoundStyle = DSkin.Common.RoundStyle.None;
            this.B_SelectOK.ShowButtonBorder = true;
            this.B_SelectOK.Size = new Size(133, 30);
            this.B_SelectOK.TabIndex = 9;
            this.B_SelectOK.Text = "确定选择";
            this.B_SelectOK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.B_SelectOK.TextPadding = 0;
            this.B_SelectOK.Click += new EventHandler(this.B_SelectOK_Click);
            // 
            // B_SearchAgain
            // 
            this.B_SearchAgain.AdaptImage = true;
            this.B_SearchAgain.BaseColor = Color.FromArgb(30, 136, 229);
            this.B_SearchAgain.ButtonBorderColor = Color.Gray;
            this.B_SearchAgain.ButtonBorderWidth = 1;
            this.B_SearchAgain.ButtonStyle = ButtonStyles.Style2;
            this.B_SearchAgain.DialogResult = DialogResult.None;
            this.B_SearchAgain.DrawDisabled = true;
            this.B_SearchAgain.ForeColor = Color.White;
            this.B_SearchAgain.HoverColor = Color.Empty;
            this.B_SearchAgain.HoverImage = null;
            this.B_SearchAgain.IsPureColor = true;
            this.B_SearchAgain.Location = new Point(105, 461);
            this.B_SearchAgain.Name = "B_SearchAgain";
            this.B_SearchAgain.NormalImage = null;
            this.B_SearchAgain.PressColor = Color.Empty;
            this.B_SearchAgain.PressedImage = null;
            this.B_SearchAgain.Radius = 10;
            this.B_SearchAgain.RoundStyle = DSkin.Common.RoundStyle.None;
            this.B_SearchAgain.ShowButtonBorder = true;
            this.B_SearchAgain.Size = new Size(133, 30);
            this.B_SearchAgain.TabIndex = 8;
            this.B_SearchAgain.Text = "重新搜索";
            this.B_SearchAgain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.B_SearchAgain.TextPadding = 0;
            this.B_SearchAgain.Click += new EventHandler(this.B_SearchAgain_Click);
            // 
            // DevicesList
            // 
            this.DevicesList.BackColor = Color.Transparent;
            this.DevicesList.Borders.AllColor = Color.Silver;
            this.DevicesList.Borders.BottomColor = Color.Silver;
            this.DevicesList.Borders.LeftColor = Color.Silver;
            this.DevicesList.Borders.RightColor = Color.Silver;
            this.DevicesList.Borders.TopColor = Color.Silver;
            this.DevicesList.Location = new Point(33, 79);
            this.DevicesList.Name = "DevicesList";
            this.DevicesList.ScrollBarWidth = 12;
            this.DevicesList.Size = new Size(580, 368);
            this.DevicesList.TabIndex = 7;
            this.DevicesList.Text = "dSkinListBox1";
            this.DevicesList.Value = 0D;
            // 
            // FrmSearchWifi
            // 
            this.AnimationType = AnimationTypes.GradualCurtainEffect;
            this.AutoScaleDimensions = new SizeF(8F, 19F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BorderWidth = 0;
            this.CanResize = false;
            this.CaptionBackColors = new Color[] { Color.FromArgb(25, 118, 210) };
            this.CaptionHeight = 25;
            this.ClientSize = new Size(653, 507);
            this.CloseBox.HoverBackColor = Color.FromArgb(20, 255, 255, 255);
            this.CloseBox.NormalColor = Color.White;
            this.CloseBox.PressBackColor = Color.FromArgb(40, 255, 255, 255);
            this.CloseBox.Size = new Size(25, 25);
            this.Controls.Add(this.p_Loading);
            this.Controls.Add(this.B_Cancel);
            this.Controls.Add(this.B_SelectOK);
            this.Controls.Add(this.B_SearchAgain);
            this.Controls.Add(this.DevicesList);
            this.Controls.Add(this.PanelTitle);
            this.DoubleClickMaximized = false;
            this.DragChangeBackImage = false;
            this.DrawIcon = false;
            this.EnableAnimation = false;
            this.Font = new Font("Microsoft YaHei UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaxBox.HoverBackColor = Color.FromArgb(20, 255, 255, 255);
            this.MaxBox.NormalColor = Color.White;
            this.MaxBox.PressBackColor = Color.FromArgb(40, 255, 255, 255);
            this.MaxBox.Size = new Size(25, 25);
            this.MaximizeBox = false;
            this.MinBox.HoverBackColor = Color.FromArgb(20, 255, 255, 255);
            this.MinBox.NormalColor = Color.White;
            this.MinBox.PressBackColor = Color.FromArgb(40, 255, 255, 255);
            this.MinBox.Size = new Size(25, 25);
            this.MinimizeBox = false;
            this.Name = "FrmSearchWifi";
            this.NormalBox.HoverBackColor = Color.FromArgb(20, 255, 255, 255);
            this.NormalBox.NormalColor = Color.White;
            this.NormalBox.PressBackColor = Color.FromArgb(40, 255, 255, 255);
            this.NormalBox.Size = new Size(25, 25);
            this.ShadowColor = Color.FromArgb(0, 125, 215);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ShowShadow = true;
            this.StartPosition = FormStartPosition.CenterParent;
            this.SystemButtonsOffset = new Point(6, 0);
            this.Text = "";
            this.FormClosing += new FormClosingEventHandler(this.FrmSearchWifi_FormClosing);
            this.PanelTitle.ResumeLayout(false);
            this.PanelTitle.PerformLayout();
            ((ISupportInitialize)(this.DevicesList)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
