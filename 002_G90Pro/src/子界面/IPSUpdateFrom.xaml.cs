/*
 * Drives a firmware update of the mouse from an MTP image through the EvneLin ISPSetup bootloader
 * calls. A button press takes the file the user picks, or the bundled file in auto mode, and calls
 * AutoUpdate. AutoUpdate loads the file and either connects to the bootloader at once or sends the
 * switch command over HID and lets blTimer poll every 100 ms until the bootloader answers. Either
 * path starts ISPProgram on a new thread, which erases, blank-checks, programs and verifies, ends
 * programming and, on success, updates the window through the Dispatcher. A second timer counts
 * 200 ms ticks and, after 500 of them, starts one more attempt if no update has finished and none
 * is running. IsUpdateState and IsUpdateOK are the flags shared between the UI thread and the
 * programming thread.
 */
using System;
using System.Collections;
using System.Threading;
using System.Windows;
using System.Windows.Input;

using System.Windows.Controls;

using EvneLin;
using Common;

using Microsoft.Win32;
using G90Pro.Cmd;
using static G90Pro.Cmd.DeciveClass;
using SysForm = System.Windows.Forms;

namespace G90Pro.子界面
{
    /// <summary>
    /// IPSUpdateFrom.xaml 的交互逻辑
    /// </summary>
    public partial class IPSUpdateFrom : Window
    {

        private bool isAutoUpdate = false;
        /// <summary>
        /// Setting this to true points MTPFilePath at the bundled image under the FW folder beside
        /// the executable. Setting it to false leaves the current path as it is, so the
        /// constructor's false keeps the path empty until a file is chosen.
        /// </summary>
        public bool IsAutoUpdate
        {
            get
            {
                return isAutoUpdate;
            }
            set
            {
                isAutoUpdate = value;
                if (isAutoUpdate)
                {
                    MTPFilePath = SysForm.Application.StartupPath + "\\FW\\" + AutoMTPFilePath;
                }
            }
        }

        private bool isMouseDown;

        private string AutoMTPFilePath = "G90EVO 1.1.MTP";

        private string MTPFilePath = string.Empty;


        private int VID;
        private int PID;
        private int UsagePage;
        private int Usage;
        private byte ReportID;

        private ushort ReportCount;

        /// <summary>
        /// True while an ISPProgram thread is running; UpdateAgainTick starts no new thread while
        /// it is set.
        /// </summary>
        private bool IsUpdateState = false;

        private byte[] pProgram = new byte[] { };
        private byte[] pOption = new byte[] { };
        private byte[] pData = new byte[] { };

        private int version;

        /// <summary>
        /// A single ISPSetup instance serves both the UI thread (AutoUpdate, timeOut) and the
        /// programming thread. It is loaded with the MTP file in AutoUpdate and then used by
        /// ISPProgram without a path.
        /// </summary>
        private EvneLin.ISPSetup ispSetup = new EvneLin.ISPSetup();

        /// <summary>
        /// FindDevice fills this with the HID path of the matching device, or with an empty string
        /// when nothing matches.
        /// </summary>
        string deviceFilePath;


        Point formLocation;
        Point mouseOffset;

        /// <summary>
        /// Counts UPDataAgainTimer ticks; 500 ticks at 200 ms is about 100 seconds. Nothing in this
        /// class resets it.
        /// </summary>
        public int Timecount = 0;

        SysForm.Timer blTimer;
        SysForm.Timer UPDataAgainTimer;

        /// <summary>
        /// Read from OPTION/option. When it is true, ISPProgram runs an extra pass with argument
        /// 0x01 before the pass with 0x00.
        /// </summary>
        private bool isUpdateOption;

        /// <summary>
        /// Passed to EndProgram; when it is true and EndProgram returns 0, ExitProgram is also
        /// called.
        /// </summary>
        private bool isLock;

        /// <summary>
        /// Repeat count for each erase loop and each program loop in ISPProgram, read from
        /// OPTION/verifyLength; 0 skips those loops.
        /// </summary>
        private uint programs;

        /// <summary>
        /// Set only on the UI thread after EndProgram returns 0. It stops further retries and turns
        /// both buttons into exit buttons.
        /// </summary>
        private bool IsUpdateOK = false;

        public IPSUpdateFrom()
        {
            InitializeComponent();
            IsAutoUpdate = false;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // blTimer is created stopped; AutoUpdate starts it only after the switch command has
            // been sent.
            blTimer = new SysForm.Timer();
            blTimer.Tick += timeOut;
            blTimer.Interval = 100;
            blTimer.Enabled = true;
            blTimer.Stop();

            // Unlike blTimer, this watchdog starts counting as soon as the window loads, before
            // any file is chosen. UpdateAgainTick does nothing if MTPFilePath is still empty at
            // tick 500.
            UPDataAgainTimer = new SysForm.Timer();
            UPDataAgainTimer.Tick += UpdateAgainTick;
            UPDataAgainTimer.Interval = 200;
            UPDataAgainTimer.Enabled = true;


            // Reading the config here means VID, PID and the usages are set before FindDevice
            // compares against them.
            IntiIPSFWUpdate();

        }

        //初始化IPS
        public void IntiIPSFWUpdate()
        {
            // config.ini is looked up in the application base directory, and every key read below
            // has a default.
            string iniFileName = AppDomain.CurrentDomain.BaseDirectory + "config.ini";
            string s;
            string[] keys ={ "VID", "PID", "UsagePage", "Usage" };
            string[] defaultValues ={ "04D9", "8022", "FF01", "22" };
            int[] values = new int[keys.Length];

            for (int i = 0; i < keys.Length; i++)
            {
                // Values are parsed as hexadecimal, so "04D9" gives 0x04D9 = 1241. Text that is
                // not hex or lies outside 0 to FFFF makes Convert.ToUInt16 throw.
                s = ispSetup.ReadIniData("DEVICE", keys[i], defaultValues[i], iniFileName);
                // An empty result falls back to the same default text that was handed to
                // ReadIniData.
                if (s.Equals(string.Empty))
                {
                    values[i] = Convert.ToUInt16(defaultValues[i], 16);
                }
                else
                {
                    values[i] = Convert.ToUInt16(s, 16);
                }
            }

            VID = values[0];

            // For the MG623UCF device type the configured PID is ignored and 0x2234 is used.
            if (MyMouseDecive._DeciveType == DeciveType.MG623UCF)
            {
                values[1] = 0x2234;
            }
            PID = values[1];
            UsagePage = values[2];
            Usage = values[3];

            s = ispSetup.ReadIniData("OPTION", "close", "false", iniFileName);
            // An empty value sets isLock to true, the opposite of the "false" default handed to
            // ReadIniData.
            if (s.Equals(string.Empty))
            {
                isLock = true;
            }
            else
            {
                isLock = Convert.ToBoolean(s);
            }

            // verifyLength is parsed as decimal into programs. For example "2" makes ISPProgram
            // erase twice and program twice in each pass, and an empty result gives 1.
            s = ispSetup.ReadIniData("OPTION", "verifyLength", "2", iniFileName);
            if (s.Equals(string.Empty))
            {
                programs = 0x01;
            }
            else
            {
                programs = Convert.ToUInt16(s);
            }

            // As with close, an empty result turns the option pass on, although the default handed
            // in is "false".
            s = ispSetup.ReadIniData("OPTION", "option", "false", iniFileName);
            if (s.Equals(string.Empty))
            {
                isUpdateOption = true;
            }
            else
            {
                isUpdateOption = Convert.ToBoolean(s);
            }
        }

        /// <summary>
        /// Runs on the UI thread every 100 ms once AutoUpdate has sent the switch command. Each
        /// tick tries the bootloader once and returns quietly on failure, so polling continues
        /// until a connect succeeds or the window closes.
        /// </summary>
        private void timeOut(object obj, EventArgs e)
        {
            Console.WriteLine("time out");

            if (!ispSetup.ConnectToBootloader())
            {
                return;
            }
            else
            {
                // Stopping first keeps a later tick from starting a second programming thread.
                blTimer.Stop();
                txt.Text = "正在升级....";
                // The watchdog is restarted so a stalled attempt can be retried.
                UPDataAgainTimer.Start();
                Thread tr = new Thread(ISPProgram);
                tr.Start();
            }
            return;
        }

        //固件升级 第一次升级在Mode 2 模式体现 有掉线 之类现象。直接逻辑关掉 显示正在升级
        private void UpdateAgainTick(object obj, EventArgs e)
        {
            // Runs every 200 ms. On tick 500 the timer stops, and at most one retry starts, only
            // when a file path is set, no update has finished and no programming thread is
            // running.
            Timecount++;
            if (Timecount >= 500)
            {
                UPDataAgainTimer.Stop();
                if (string.IsNullOrEmpty(MTPFilePath))
                {
                    return;
                }
                if (!IsUpdateOK)
                {
                    if (!IsUpdateState)
                    {
                        // The config is read again before the retry, so edits to config.ini
                        // between attempts take effect.
                        IntiIPSFWUpdate();
                        Thread tr = new Thread(ISPProgram);
                        tr.Start();
                    }
                }
            }
        }


        private void ISPProgram()
        {
            // Set first so the watchdog cannot start a second programming thread. It is cleared
            // again wherever this thread ends, so the watchdog can retry a failed attempt.
            IsUpdateState = true;
            

            // Waits 20 seconds before the first bootloader command, so every attempt, including a
            // retry, begins 20 seconds after its thread is created.
            System.Threading.Thread.Sleep(20 * 1000); 
            // Optional pass with argument 0x01: erase programs times, blank-check, program
            // programs times, then verify. Any failure ends the thread, with no second try of that
            // step.
            if (this.isUpdateOption)
            {
                UpdateFailShow();
                for (int i = 0; i < this.programs; i++)
                {
                    if (!ispSetup.EraseAllPage(0x01))
                    {
                        this.UpdateFailShow();
                        IsUpdateState = false;
                        return;
                    }
                }
                if (!ispSetup.BlankCheck(0x01))
                {
                    this.UpdateFailShow();
                    IsUpdateState = false;
                    return;
                }

                for (int i = 0; i < this.programs; i++)
                {
                    if (!ispSetup.ProgramAllPage(0x01))
                    {
                        this.UpdateFailShow();
                        IsUpdateState = false;
                        return;
                    }
                }
                if (!ispSetup.VerifyAllPage(0x01))
                {
                    this.UpdateFailShow();
                    IsUpdateState = false;
                    return;
                }
            }
            // Main pass with argument 0x00. Unlike the optional pass, each step gets one immediate
            // second try before it counts as failed.
            for (int i = 0; i < this.programs; i++)
            {
                if (!ispSetup.EraseAllPage(0x00))
                {
                    if (!ispSetup.EraseAllPage(0x00))
                    {
                        this.UpdateFailShow();
                        IsUpdateState = false;
                        // Only a double erase failure also runs AutoUpdate on the UI thread, which
                        // reloads the file and starts the connect sequence again. Invoke blocks
                        // this thread until AutoUpdate returns.
                        this.Dispatcher.Invoke(new Action(AutoUpdate));
                        return;
                    }
                }

            }

            if (!ispSetup.BlankCheck(0x00)) { if (!ispSetup.BlankCheck(0x00))
                {
                    this.UpdateFailShow();
                    IsUpdateState = false;
                    return;

                } }

            for (int i = 0; i < this.programs; i++)
            {
                if (!ispSetup.ProgramAllPage(0x00))
                {
                    if (!ispSetup.ProgramAllPage(0x00))
                    {
                        this.UpdateFailShow();
                        IsUpdateState = false;
                        return;
                    }
                }
            }
            if (!ispSetup.VerifyAllPage(0x00))
            {
                // A double verify failure ends the thread without calling UpdateFailShow.
                if (!ispSetup.VerifyAllPage(0x00)) { IsUpdateState = false; return; }
            }
        
            // EndProgram receives isLock, and its return code decides the outcome; only 0 counts
            // as success.
            int rcode = ispSetup.EndProgram(isLock);
            switch (rcode)
            {
                case 0x00:
                    {
                        if (isLock)
                            ispSetup.ExitProgram();
                        // Controls and IsUpdateOK are changed through Dispatcher.Invoke because
                        // this method runs on a worker thread. Setting IsUpdateOK there also keeps
                        // it in step with the watchdog, which reads it on the UI thread.
                        this.Dispatcher.Invoke(new Action(() =>
                        {
                            this.txt.Text = "升级完成！";
                            this.canvas1.Visibility = Visibility.Hidden;
                            this.btnOK.IsEnabled = true;
                            this.btnCancel.IsEnabled = true;
                            this.btnOK.Text = "完成";
                            this.IsUpdateOK = true;
                        }));
                    }
                    break;
                // Codes -8, -9 and -10, like any other non-zero code, leave the window unchanged.
                // IsUpdateState is still cleared below, so the watchdog can retry if it has not
                // yet reached tick 500.
                case -8:
                    break;
                case -9:            
                    break;
                case -10:
                    break;
            }
            IsUpdateState = false;
        }


        /// <summary>
        ///关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // After a finished update this button shuts the whole application down; before that,
            // it only closes this window.
            if (IsUpdateOK)
            {
                System.Windows.Application.Current.Shutdown();
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// 窗口拖动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is pressed, so the state is checked first.
            if (e.ButtonState == MouseButtonState.Pressed)
            {
                base.DragMove();
            }
        }

        //升级 
        private void btnOK_PreviewMouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            // Once the update has finished, this button ends the process at once with exit code 0.
            if (IsUpdateOK)
            {
               //完成退出程序
                Environment.Exit(0); 
                
            }
            else
            {
                IsUpdateState = false;
                // Nothing happens unless the main HID layer reports the mouse as detected or in
                // update mode.
                if ((!MainWindow.MyHID.myDeviceDetectedMouse) && (!MainWindow.MyHID.isMouseUpdate))  //添加2.4G升级判断
                {
                    return;
                }
                if (!IsAutoUpdate)
                {
                    // Without auto mode the user picks an MTP file, starting in the FW folder.
                    // Cancelling the dialog leaves everything unchanged.
                    OpenFileDialog fileDialog = new OpenFileDialog();
                    String dialogPath = SysForm.Application.StartupPath + "\\FW";
                    fileDialog.InitialDirectory = dialogPath;
                    fileDialog.Filter = "(*.MTP) | *.MTP";
                    fileDialog.RestoreDirectory = true;
                    if (fileDialog.ShowDialog() == true)
                    {
                        // IsUserInUpdateMode is set before AutoUpdate runs, and both buttons are
                        // disabled after it returns, whichever path AutoUpdate took.
                        MainWindow.IsUserInUpdateMode = true;
                        this.MTPFilePath = fileDialog.FileName;
                        AutoUpdate();
                        this.btnOK.IsEnabled = false;
                        this.btnCancel.IsEnabled = false;
                    }
                }
                else
                {
                    MainWindow.IsUserInUpdateMode = true;
                    AutoUpdate();
                    this.btnOK.IsEnabled = false;
                    this.btnCancel.IsEnabled = false;
                }
            }
        }

        //设置为默认dpi
        public void DefaultMouseDPI()
        {
            // Only firmware version 0x102 (258) or later gets the reset; older versions are left
            // untouched.
            if (MyMouseDecive._Version >= 0x102)
            {
                // Six DPI levels with equal X and Y values are written to the profile in memory,
                // along with level 1 selected and six zeroed X/Y flags.
                MainWindow.MainProfileEntity.MouseParameterEntity.DPILv = 1;
                MainWindow.MainProfileEntity.MouseParameterEntity.DPIData1_X = 3;
                MainWindow.MainProfileEntity.MouseParameterEntity.DPIData2_X = 7;
                MainWindow.MainProfileEntity.MouseParameterEntity.DPIData3_X = 15;
                MainWindow.MainProfileEntity.MouseParameterEntity.DPIData4_X = 31;
                MainWindow.MainProfileEntity.MouseParameterEntity.DPIData5_X = 63;
                MainWindow.MainProfileEntity.MouseParameterEntity.DPIData6_X = 119;
                MainWindow.MainProfileEntity.MouseParameterEntity.DPIData1_Y = 3;
                MainWindow.MainProfileEntity.MouseParameterEntity.DPIData2_Y = 7;
                MainWindow.MainProfileEntity.MouseParameterEntity.DPIData3_Y = 15;
                MainWindow.MainProfileEntity.MouseParameterEntity.DPIData4_Y = 31;
                MainWindow.MainProfileEntity.MouseParameterEntity.DPIData5_Y = 63;
                MainWindow.MainProfileEntity.MouseParameterEntity.DPIData6_Y = 119;
                MainWindow.MainProfileEntity.MouseParameterEntity.X_Y_FLAG = new byte[6];
                MainWindow.MainProfileEntity.MouseParameterEntity.DPIMaxLv = 6;
                // The settings are sent to the device first, then saved for the current profile,
                // then 200 ms pass before returning.
                SendingDataClass.SetDPIData();
                KBSQLManage.SaveDPIAndRP(MainWindow.MainProfileEntity.MouseParameterEntity, MainWindow.CurrentProfile, MainWindow.CurMouseProfileIndex);
                System.Threading.Thread.Sleep(200);
            }
        }

        //升级失败显示
        public void UpdateFailShow()
        {
            // A failure is only written to debug output. The window text is not changed, so it
            // keeps its last message.
            System.Diagnostics.Debug.WriteLine("升级失败！请重新升级");
        }

        //自动升级
        public void AutoUpdate()
        {
            // LoadMTPFile results -2 and -3 stop here silently; any other result, including
            // success, continues in the default branch.
            switch (ispSetup.LoadMTPFile(this.MTPFilePath))
            {
                default:
                    ispSetup.LoadProgramData();
                    uint CS;
                    CS = ispSetup.GetChecksum(0x01);
                    string Message = string.Format("MTP program+option checksum:{0:X4}H", CS);
                    // If the bootloader does not answer yet, the device is looked up by its
                    // feature report (type 0x02). When it is found, the switch command is sent and
                    // blTimer polls for the bootloader; when nothing matches, no timer starts and
                    // no thread runs.
                    if (!ispSetup.ConnectToBootloader())
                    {
                        if (FindDevice(0x02, out deviceFilePath))
                        {
                           
                            SetKeyboardPROGRAM();

                            blTimer.Start();
                        }
                    }
                    else
                    {

                        // The bootloader already answers, so programming starts at once on a new
                        // thread.
                        this.txt.Text = "正在升级....";
                        
                        this.btnOK.IsEnable = false;
                        this.btnCancel.IsEnable = false;
                        canvas1.Visibility = Visibility.Visible;
                        Thread tr = new Thread(ISPProgram);
                        tr.Start();
                    }
                    break;
                case -2:
                    break;
                case -3:
                    break;
            }
        }


        /// <summary>
        /// 发送指令 使鼠标 进入升级模式
        /// </summary>
        public void SetKeyboardPROGRAM()
        {
            // Byte 0 stays 0 and the command sits in bytes 1 to 8. A second write with 0x8F in
            // byte 1 follows.
            byte[] UPFW_WriteData = new byte[0x9];
            UPFW_WriteData[0] = 0x00;
            UPFW_WriteData[1] = 0x0F;
            UPFW_WriteData[2] = 0xAA;
            UPFW_WriteData[3] = 0x55;
            UPFW_WriteData[4] = 0xCC;
            UPFW_WriteData[5] = 0x33;
            UPFW_WriteData[6] = 0xBB;
            UPFW_WriteData[7] = 0x99;
            UPFW_WriteData[8] = 0xEE;

            // The write results are not acted on. Whether the device switched is learned only from
            // the bootloader polling in timeOut.
            bool sent = MainWindow.MyHID.SendToDevice64(UPFW_WriteData);
            byte[] UPFW_WriteData9 = new byte[0x9];
            UPFW_WriteData9[1] = 0x8F;
            sent = MainWindow.MyHID.SendToDevice64(UPFW_WriteData9);
            // No feature report is read here: this version's device layer keeps no raw handle and
            // takes replies on its reader thread.
        }


        private bool FindDevice(uint reportType, out string deviceFilePath)
        {
            // Enumerates HID devices and returns the first one that fits. Its VID and PID must
            // equal the config values, and its report of the given type must carry the configured
            // usage page and usage.
            HIDSetup hidS = new HIDSetup();
            ArrayList deviceList = hidS.HID_FindDevice();
            deviceFilePath = "";
            for (int i = 0; i < hidS.HIDDevParameter.DeviceCount; i++)
            {
                hidS.HID_GetDevPara(deviceList[i].ToString());//找到USB 设备
                if (hidS.HIDDevParameter.vid == VID && hidS.HIDDevParameter.pid == PID)
                {
                    ushort ValueNumber = 0;
                    // Type 0x01 looks at output reports and 0x02 at feature reports. Any other
                    // type leaves ValueNumber at 0, so no device can match.
                    switch (reportType)
                    {
                        case 0x01:
                            ValueNumber = hidS.HIDDevParameter.OutputValueNumber;
                            break;
                        case 0x02:
                            ValueNumber = hidS.HIDDevParameter.FeatureValueNumber;
                            break;
                    }
                    if (ValueNumber != 0)
                    {
                        hidS.HID_GetValueReport(reportType, ValueNumber);
                        if (hidS.HIDDevParameter.ValueUsagePage == UsagePage && hidS.HIDDevParameter.ValueUsage == Usage)
                        {
                            deviceFilePath = deviceList[i].ToString();
                            // The report ID and count of the matching report are kept in fields.
                            ReportID = hidS.HIDDevParameter.ValueReportID;
                            ReportCount = hidS.HIDDevParameter.ValueReportCount;


                            // Dispatcher.Invoke lets this method be called from any thread while
                            // it shows the progress canvas and message.
                            this.Dispatcher.Invoke(() =>
                            {
                                this.canvas1.Visibility = Visibility.Visible;
                                this.txt.Text = "进入升级模式，请稍后！";
                            });
                            return true;
                        }
                    }
                }
            }
            return false;

        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only the timers stop, and a programming thread already started keeps running.
            // Threads made with new Thread are foreground by default, so it can keep the process
            // alive until it ends.
            blTimer.Stop();
            UPDataAgainTimer.Stop();
        }
    }
}
