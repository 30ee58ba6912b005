/*
 * Exercises the Wi-Fi and USB device paths through the main window and its dialogs, much as a user
 * would. The device side is either a Device run on a background thread or a FakeDevice, whose
 * function turns each received frame into a reply or null and which records the frames it gets.
 * Search and MainOnWifi build the state the command tests need: a saved project with modes A and
 * B, mode B selected, and a Wi-Fi device chosen. Handlers for dialogs are registered with
 * WhenShown before the click that opens them, because a modal dialog holds the click until it
 * closes. The last two tests check the frame builders directly, without any window.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DSkin.Controls;
using Torvanix.App.CommunicationType;
using Torvanix.App.Project;
using Torvanix.WifiDevice;
using Xunit;
using static Torvanix.App.Tests.UiHelper;

namespace Torvanix.App.Tests
{
    public class DeviceTests : IDisposable
    {
        /// <summary>
        /// Set only by RunDevice and stopped in Dispose; after a command, tests read what the
        /// device recorded from it (ModelName, ModelIndex, Periods, LastAction).
        /// </summary>
        private Device device;

        public void Dispose()
        {
            // Null-conditional because tests that use FakeDevice or no device at all never call
            // RunDevice.
            device?.Stop();
        }

        /// <summary>Starts the Wi-Fi device stand-in on the configured port.</summary>
        private Device RunDevice()
        {
            device = new Device(FakeDevice.Mac, FakeDevice.Port);
            // Run blocks, so it gets its own thread; as a background thread it cannot keep the
            // test process alive if Stop is never reached.
            new Thread(device.Run) { IsBackground = true }.Start();
            return device;
        }

        /// <summary>Opens a search dialog from its button, waits for the search, chooses the first
        /// device listed and confirms; returns what was listed and whether the buttons came back.</summary>
        private static Tuple<string[], bool> Search<T>(FrmMain main, string button) where T : Form
        {
            Tuple<string[], bool> result = null;
            // Registered before the click below, because that click opens the dialog modally and
            // returns only when it closes; the timer callback runs inside that modal loop.
            WhenShown<T>(f =>
            {
                // B_SearchAgain becoming enabled is taken as the end of the search; Pump gives up
                // after five seconds, and back records whether it came back in time.
                bool back = Pump(() => Find<DSkinButton>(f, "B_SearchAgain").Enabled);
                RadioButton[] items = Find<DSkinListBox>(f, "DevicesList").Items.Cast<RadioButton>().ToArray();
                result = Tuple.Create(items.Select(r => r.Text).ToArray(), back);
                // With an empty list nothing is checked, so OK is pressed with no choice, which
                // the no-device tests expect to bring up a message.
                if (items.Length > 0) items[0].Checked = true;
                Click(f, "B_SelectOK");
                // Closes the dialog when OK left it open, for example after a refused empty
                // choice, so the modal click can return.
                if (f.Visible) f.Close();
            });
            Click(main, button);
            // Still null if the dialog never showed.
            return result;
        }

        /// <summary>A main window with the project of modes A and B opened, B selected, on the
        /// Wi-Fi device.</summary>
        private static FrmMain MainOnWifi()
        {
            ProjectItem project = new ProjectItem { ProjectPath = NewFolder(), ProjectName = "P" };
            foreach (string name in new[] { "A", "B" })
            {
                project.ModelSet.Add(name, new ModelItem { ModelItemName = name });
            }
            for (int i = 0; i < ModelItem.PeriodCount; i++)
            {
                // Period i of mode B holds bytes counting up from i, so period 5 starts 5, 6, 7,
                // which the Play test expects to see sent.
                project.ModelSet["B"].ModelValues[i] = Enumerable.Range(i, ModelItem.ValueCount).Select(v => (byte)v).ToArray();
            }
            // Must be saved first, because OpenProject reads the project back from FilePath.
            project.Save(false);
            FrmMain main = NewMain();
            main.OpenProject(project.FilePath);
            // The last entry is B, the mode the download test expects with index 1.
            Find<DSkinListBox>(main, "ModelList").Items.Cast<RadioButton>().Last().Checked = true;
            // The listed names are not needed; the search is run only so that the device gets
            // chosen.
            Search<FrmSearchWifi>(main, "BtnSearchWifi");
            return main;
        }

        private static string Tip(FrmMain main) => Find<DSkinLabel>(main, "LabToolTip").Text;

        [Fact]
        public void WifiSearch_ListsTheDevice_AndChoosingItSelectsWifi()
        {
            RunDevice();
            FrmMain main = NewMain();
            Tuple<string[], bool> search = Search<FrmSearchWifi>(main, "BtnSearchWifi");

            Assert.Equal(new[] { "WIFI名称-" + FakeDevice.Mac }, search.Item1);
            Assert.Equal(FakeDevice.Mac, UdpHelper.Instance.DeviceMac);
            Assert.Equal(Chose.WIFI, main.LinkModel);
            Assert.Equal("已选择WIFI模式", Find<DSkinLabel>(main, "LabDeviceStatus").Text);
        }

        [Fact]
        public void WifiSearch_InEnglish_ChoosingTheListedDeviceSelectsItsMac()
        {
            RunDevice();
            // The finally block puts the Chinese pack back, because the other tests compare
            // against Chinese texts.
            I18N.DeserializeFromFile("Language/en-US.lang");
            try
            {
                Search<FrmSearchWifi>(NewMain(), "BtnSearchWifi");
                Assert.Equal(FakeDevice.Mac, UdpHelper.Instance.DeviceMac);
            }
            finally
            {
                I18N.DeserializeFromFile("Language/zh-CN.lang");
            }
        }

        [Fact]
        public void WifiSearch_WithNoDeviceAnswering_ListsNothing_AndRefusesAnEmptyChoice()
        {
            FrmMain main = NewMain();
            // Catches the message that OK with nothing chosen opens; told() reads its text
            // afterwards.
            Func<string> told = AnswerMessage(DialogResult.OK);
            Tuple<string[], bool> search = Search<FrmSearchWifi>(main, "BtnSearchWifi");

            Assert.Empty(search.Item1);
            // Item2 is true: the search counts as ended even though nothing answered.
            Assert.True(search.Item2);
            Assert.Equal("未选中任何设备", told());
            Assert.Equal(Chose.NONE, main.LinkModel);
        }

        [Fact]
        public void WifiSearch_ListsNothingForAReplyWithout0x88And0x17()
        {
            // Each reply is 64 zero bytes, so it lacks the 0x88 and 0x17 the test name refers to,
            // and the device must not be listed.
            using (new FakeDevice(frame => new byte[64]))
            {
                FrmMain main = NewMain();
                // The empty choice brings up a message, and this answers it so the dialog can
                // close.
                AnswerMessage(DialogResult.OK);
                Assert.Empty(Search<FrmSearchWifi>(main, "BtnSearchWifi").Item1);
            }
        }

        [Fact]
        public void UsbSearch_ListsNoDeviceHere_AndRefusesAnEmptyChoice()
        {
            FrmMain main = NewMain();
            Func<string> told = AnswerMessage(DialogResult.OK);
            Tuple<string[], bool> search = Search<FrmSearchUsb>(main, "BtnSearchUsb");

            Assert.Empty(search.Item1);
            Assert.True(search.Item2);
            Assert.Equal("未选中任何设备", told());
            Assert.Equal(Chose.NONE, main.LinkModel);
        }

        [Fact]
        public void UsbSearch_EndsWhenTheDialogGetsItsWindowOnlyAfterTheEnumeration()
        {
            // The dialog is built but never shown; the search must still finish, so that Pump sees
            // B_SearchAgain enabled within five seconds.
            using (FrmSearchUsb search = new FrmSearchUsb(NewMain()))
            {
                Assert.True(Pump(() => Find<DSkinButton>(search, "B_SearchAgain").Enabled));
            }
        }

        [Fact]
        public void Download_SendsTheModeItsIndexAndItsPeriods_AndEndsInSuccess()
        {
            RunDevice();
            FrmMain main = MainOnWifi();
            string shown = null;
            WhenShown<FrmLoading>(f =>
            {
                // Waits until the loading dialog shows the success text; if it never does, shown
                // keeps whatever the label last held.
                Pump(() => Find<DSkinLabel>(f, "LabTxt").Text == "模式下载成功");
                shown = Find<DSkinLabel>(f, "LabTxt").Text;
            });
            Click(main, "BtnDownload");

            Assert.Equal("模式下载成功", shown);
            Assert.Equal("B", device.ModelName);
            Assert.Equal(1, device.ModelIndex);
            // All periods of mode B reach the device in order, compared value by value.
            Assert.Equal(main.M_ModelItem.ModelValues, device.Periods);
            Assert.Equal(RetureDataStaus.RETURE_DATA_SUCCESS, main.DataStaus);
        }

        [Fact]
        public void TimeSynchronization_SetsTheDeviceClock()
        {
            RunDevice();
            FrmMain main = MainOnWifi();
            Click(main, "BtnTime");

            Assert.True(Pump(() => Tip(main) == "时间同步成功"));
            // Only the date part is compared, since the time moves on between the click and this
            // check.
            Assert.StartsWith("time set to " + DateTime.Now.ToString("yyyy-MM-dd"), device.LastAction);
        }

        [Fact]
        public void Clear_ClearsTheDevice()
        {
            RunDevice();
            FrmMain main = MainOnWifi();
            Click(main, "BtnClear");

            Assert.True(Pump(() => Tip(main) == "清除成功"));
            Assert.Equal("all modes cleared", device.LastAction);
        }

        [Fact]
        public void Play_SendsTheModeAndThePeriodSelectedInTheEditor()
        {
            RunDevice();
            FrmMain main = MainOnWifi();
            DataGridView grid = Find<DataGridView>(main, "GridValues");
            // The indexer takes the column first, so this selects row 5, that is period 5, whose
            // values from MainOnWifi run 5 to 12.
            grid.CurrentCell = grid[0, 5];
            Click(main, "BtnPlay");

            Assert.True(Pump(() => Tip(main) == "播放成功"));
            Assert.Equal("play values: 5 6 7 8 9 10 11 12", device.LastAction);
        }

        [Fact]
        public void Download_StopsAtAFailCode_AndWhenNoAnswerComes()
        {
            // Frames with 0x01 in byte 3 get the name-success code and all others get value-fail,
            // so the download gets past the name step and stops at the first value frame.
            using (FakeDevice fake = new FakeDevice(frame => FakeDevice.Reply(frame, frame[3] == 0x01 ? DeviceRetureStaus.LOAD_MODEL_NAME_SUCCESS : DeviceRetureStaus.LOAD_MODEL_VALUE_FAIL)))
            {
                FrmMain main = MainOnWifi();
                Assert.False(main.DownloadModel(main.M_ModelItem));
                Assert.Equal(Ins.LOAD_MODEL_VALUE, main.CurrentIns);
                Assert.Equal(RetureDataStaus.RETURE_DATA_FAIL, main.DataStaus);
                Assert.StartsWith("设备返回失败", Tip(main));
                // Two frames carrying 0x01 in byte 2 reached the fake before the download stopped.
                Assert.Equal(2, fake.Frames.Count(f => f[2] == 0x01));
            }
            // Only search frames get an answer, so MainOnWifi still chooses the device, but the
            // download then hears nothing back.
            using (FakeDevice fake = new FakeDevice(frame => frame[2] == (byte)Ins.SEARCH_DEVICE ? FakeDevice.Reply(frame, 0) : null))
            {
                FrmMain main = MainOnWifi();
                Assert.False(main.DownloadModel(main.M_ModelItem));
                // NONE, not FAIL, marks that no answer came at all.
                Assert.Equal(RetureDataStaus.RETURE_DATA_NONE, main.DataStaus);
                Assert.Equal("设备无应答", Tip(main));
                // With no answer only one 0x01 frame is sent.
                Assert.Equal(1, fake.Frames.Count(f => f[2] == 0x01));
            }
        }

        [Fact]
        public void Commands_WithNoDeviceChosen_SayItAndSendNothing()
        {
            using (FakeDevice fake = new FakeDevice(frame => FakeDevice.Reply(frame, 0)))
            {
                FrmMain main = MainOnWifi();
                // Set after MainOnWifi, whose search chose Wi-Fi; clearing the recorded frames
                // drops that search so only the button clicks can add any.
                main.LinkModel = Chose.NONE;
                fake.Frames.Clear();
                foreach (string button in new[] { "BtnDownload", "BtnTime", "BtnClear", "BtnPlay" })
                {
                    Click(main, button);
                    Assert.Equal("未选择设备", Tip(main));
                }
                // Gives any frame sent by mistake time to arrive before the recorded frames are
                // checked.
                Thread.Sleep(200);
                Assert.Empty(fake.Frames);
            }
        }

        [Fact]
        public void Frames_Are64Bytes_WithTheirFieldsAndTheLowByteOfTheirSumInByte63()
        {
            byte[] values = { 1, 2, 3, 4, 5, 6, 7, 8 };
            byte[] time = Protocol_Usb.TimeSynchronization();
            byte[] load = Protocol_Usb.ReadyLoadModel("ab", 3);
            byte[] value = Protocol_Usb.LoadModelValue(values);
            byte[] play = Protocol_Usb.ReadyPlayModel("abcdefghij");
            byte[][] frames = { time, Protocol_Usb.ClearAllModel(), play, Protocol_Usb.PlayModelValues(values), Protocol_Usb.EndTransmission(), load, value, Protocol_Wifi.SearchDevice() };

            foreach (byte[] frame in frames)
            {
                Assert.Equal(64, frame.Length);
                Assert.Equal(new byte[] { 0x55, 0xAA }, frame.Take(2));
                // The last byte is the sum of the first 63 reduced to a byte, that is modulo 256;
                // a sum of 300 gives 44.
                Assert.Equal((byte)frame.Take(63).Sum(b => b), frame[63]);
            }
            // The year is carried big-endian, high byte in 6 and low byte in 7.
            Assert.Equal(DateTime.Now.Year, (time[6] << 8) | time[7]);
            // From byte 5 on: the name length 2, the index 3, then the name bytes.
            Assert.Equal(new byte[] { 2, 3, (byte)'a', (byte)'b' }, load.Skip(5).Take(4));
            // The value count 8, then the first values 1 and 2.
            Assert.Equal(new byte[] { 8, 1, 2 }, value.Skip(5).Take(3));
            // The ten-letter name goes out as length 4, a 0 byte and only its first four letters,
            // followed by 0.
            Assert.Equal(new byte[] { 4, 0, (byte)'a', (byte)'b', (byte)'c', (byte)'d', 0 }, play.Skip(5).Take(7));
            // A null value array gives a null frame rather than an exception.
            Assert.Null(Protocol_Usb.PlayModelValues(null));
        }

        [Fact]
        public void NameFrames_CarryAThreeCharacterChineseNameInCodePage936()
        {
            // Code page 936 encodes each of these three characters in two bytes, six bytes in all.
            byte[] name = Encoding.GetEncoding(936).GetBytes("早上好");

            // In both frames byte 5 holds the byte count 6 and byte 6 holds 0, which for
            // ReadyLoadModel is its index argument, followed by the six name bytes.
            Assert.Equal(new byte[] { 6, 0 }.Concat(name), Protocol_Usb.ReadyLoadModel("早上好", 0).Skip(5).Take(8));
            Assert.Equal(new byte[] { 6, 0 }.Concat(name), Protocol_Usb.ReadyPlayModel("早上好").Skip(5).Take(8));
        }
    }
}
