/*
 * Flashes mouse firmware through a BootloaderClass instance, with Chinese text that Len can switch
 * to English. Window_Loaded sets up the text and layout, checks the bundled firmware in DT when in
 * 自动升级, subscribes to the bootloader's events and shows the device's firmware version. The OK
 * button acts on MyUpType. Choosing a file or entering the bootloader starts TimeCount on a worker
 * thread, which counts down, polls for the bootloader port, and then programs, retries or closes.
 * MyUpType, Time and Bootloader.PathFile carry state between these steps.
 */
using CyDesigner.Common.Tools;
using Microsoft.Win32;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BootLoader;
namespace G90Pro.子界面
{
    public partial class UpdateTool : Window
    {
        /// <summary>
        /// Read only by AutoUpdate, from row 0. Nothing in this class fills it, so it must be set
        /// before loading whenever MyUpType starts as 自动升级.
        /// </summary>
        public DataTable DT;

        /// <summary>
        /// Decides what OK does next: 固件升级 asks for a file, 自动升级 enters the bootloader with the
        /// path AutoUpdate set, 退出 exits the driver, and Bootloader升级 retries with the stored path.
        /// </summary>
        public enum UpdateType
        {
            固件升级,
            自动升级,
            退出,
            Bootloader升级,
        }

        /// <summary>
        /// Chinese defaults. Len replaces many of them for English, and Font then copies some onto
        /// the controls, so Len must run first.
        /// </summary>
        public string Sec = " 秒...";
        public string Title = "通知";
        public string UpdateBtnok = "更新";
        public string UpdateBtnCancel = "取消";
        public string UpdateStr = "发现新版固件，是否确定更新？";
        public string FileErrorStr = "升级文件不存在。";

        public string FileMd5ErrorStr = "升级文件异常。";
        public string VerTitle = "当前固件版本:V";
        public string UpTimeStr = "正在刷新设备列表，请稍等 ";
        public string NofindStr = "请插入鼠标后点击升级。";
        public string FileType = "(*.cyacd)|*.cyacd";
        public string OKUpdateBtnStr = "重启";
        public string OKUpdateStr = "更新完成,为保证程序稳定运行，请重新启动。";
        public string DefaultUpdateStr = "请点击更新选择文件。";
        public string ErrorUpdateStr = "更新失败，请点击再次更新。";

        public string StratUpdateStr = "请稍等，鼠标正在更新，请勿断电或者插拔鼠标。";
        public BootloaderClass Bootloader = new BootloaderClass();

        /// <summary>
        /// Countdown seconds for TimeCount. Default sets it to 20, and each tick lowers it by one
        /// on the UI thread.
        /// </summary>
        public int Time = 0;
        public bool IsUpdate = false;
        public int Index = 0;
        public string fName = string.Empty;
        public string devicePath = string.Empty;
        /// <summary>
        /// AutoUpdate and Error set it back to 固件升级, and the 升级完成 branch moves it to 退出 or
        /// Bootloader升级.
        /// </summary>
        public UpdateType MyUpType = UpdateType.固件升级;
        public UpdateTool()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the exact value "English" changes anything; any other language keeps the Chinese
        /// defaults. DefaultUpdateStr and FileType are never replaced.
        /// </summary>
        public void Len()
        {
            switch (Cmd.MyXml.CurrentLan)
            {
                case "English":
                    FileErrorStr = "The Upgrade File Does Not Exist";

                    OKUpdateBtnStr = "Restart";
                    OKUpdateStr = "The update is completed, please ensure that the program runs stably.";
                    Title = "Hint";
                    UpdateBtnok = "Update";
                    UpdateBtnCancel = "Cancel";
                    UpdateStr = "Please click update select file, do not power off or plug the mouse in the update process.";

                    StratUpdateStr = "Do not close the diver. after the mouse firmware is upgraded, driver will be closed automatically.";
                    VerTitle = "Current Firmware Version : V";
                    FileMd5ErrorStr = "Upgrade File Exception.";
                    NofindStr = "Please insert the mouse and click the upgrade.";

                    ErrorUpdateStr = "Update failed, please click to update again.";

                    Sec = " Sec...";
                    UpTimeStr = "Download ";

                    break;
                default:
                    break;
            }
        }
       

        /// <summary>
        /// Each call adds another pair of handlers, so a second call would run every callback
        /// twice. Window_Loaded calls it once.
        /// </summary>
        public void BingEvent()
        {
            Bootloader.DelegateFormEvent += new BootloaderClass.DelegateForm(myBootloader_DelegateFormEvent);
            Bootloader.UpdateBarEvent += new BootloaderClass.UpdateBar(myBootloader_UpdateBarEvent);
           
        }


        /// <summary>
        /// Runs the switch on the UI thread through Invoke, which blocks the caller until it
        /// finishes. This is what lets TimeCount, worker threads and UI handlers all call it. Any
        /// other action is ignored.
        /// </summary>
        public void myBootloader_DelegateFormEvent(BootloaderClass.UpdateAction Action, string title, string name, string path)
        {
            this.Dispatcher.Invoke(new System.Action(() =>
            {
                switch (Action)
                {
                    case BootloaderClass.UpdateAction.进入Bootloader:
                        POP.Visibility = Visibility.Visible;
                        btnOK.Visibility = Visibility.Hidden;
                        btnCancel.Visibility = Visibility.Hidden;
                        // The countdown needs its own thread because TimeCount sleeps between
                        // ticks. Run here on the UI thread, it would freeze the window for the
                        // whole countdown.
                        Thread countdownThread = new Thread(new ThreadStart(TimeCount));
                        countdownThread.Start();
                        break;
                    case BootloaderClass.UpdateAction.升级开始:
                        POP.Visibility = Visibility.Hidden;
                        MyShow.Text = StratUpdateStr;
                        MyShow.Visibility = Visibility.Visible;
                        progressBarCount.Visibility = Visibility.Visible;
                        progressBarCount.Value = 0;
                        break;
                    case BootloaderClass.UpdateAction.升级错误:
                        POP.Visibility = Visibility.Hidden;
                        btnOK.Visibility = Visibility.Hidden;
                        btnCancel.Visibility = Visibility.Hidden;
                        MyShow.Text = StratUpdateStr;
                        MyShow.Visibility = Visibility.Visible;
                        progressBarCount.Visibility = Visibility.Visible;
                        progressBarCount.Value = 0;
                        // A retry programs again at once with the file already in
                        // Bootloader.PathFile, without another countdown.
                        Bootloader.ExecuteOperation(CyDesigner.Common.Tools.CyBootLoaderHost.CyBootloadAction.PROGRAM);
                        break;
                    case BootloaderClass.UpdateAction.升级完成:
                        // Only a bar at its Maximum counts as success; anything short is shown as
                        // failed and switches MyUpType so the next OK goes through BootloaderUpdate,
                        // reusing the file already chosen.
                        if (progressBarCount.Maximum == progressBarCount.Value)
                        {
                            MyUpType = UpdateType.退出;
                            MyShow.Text = OKUpdateStr;
                            btnOK.Text = OKUpdateBtnStr;
                            progressBarCount.Visibility = Visibility.Hidden;
                            btnOK.Visibility = Visibility.Visible;
                            btnCancel.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            MyUpType = UpdateType.Bootloader升级;
                            Default();
                            MyShow.Text = ErrorUpdateStr;
                        }
                        break;
                }
            }));
        }

        /// <summary>
        /// ExecuteUpdate is called first, then the loop runs one tick per second while Time is
        /// above zero. With Time at 20 the text reads 20, 19 … 1 seconds, so the loop ends after
        /// about 20 seconds. Time is lowered inside the blocking Invoke, so the next loop test
        /// already sees the new value.
        /// </summary>
        public void TimeCount()
        {
            Bootloader.ExecuteUpdate();
            while (Time > 0)
            {
                this.Dispatcher.Invoke(new Action(() =>
                {
                    MyShow.Text = UpTimeStr + Time + Sec;
                    Time--;
                    // The countdown refreshes the bootloader port list ("正在刷新设备列表"): a port
                    // found here is the one Selection_SelectionChanged hands to ExecuteOperation.
                    Bootloader.TableApplyFilter();
                }));
                System.Threading.Thread.Sleep(1000);
            }
            //关闭鼠标更改HID权限
            MainWindow.MyHID.ExitfindMyDeviceMouse();
            // Programming starts only when the bootloader is found in AT mode and the HID side has
            // flagged the mouse for update. Any exception from it is dropped.
            if (Bootloader.IsBootLoaderMode && Bootloader.IsBootLoader && Bootloader.m_CurrentMode == BootloaderClass.CyBootloaderUpdateMode.AT && MainWindow.MyHID.isMouseUpdate)
            {
                try
                {
                    this.Dispatcher.Invoke(new Action(() =>
                    {
                        progressBarCount.Value = 0;
                        Bootloader.ExecuteOperation(CyDesigner.Common.Tools.CyBootLoaderHost.CyBootloadAction.PROGRAM);
                    }));
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // Bootloader mode with no device found, mode NONE and the mouse thread still
                // running counts as an error, and the error branch programs again.
                if (Bootloader.IsBootLoaderMode && !Bootloader.IsBootLoader && Bootloader.m_CurrentMode == BootloaderClass.CyBootloaderUpdateMode.NONE && !MainWindow.MyHID.endthreadMouse)
                {
                    myBootloader_DelegateFormEvent(BootloaderClass.UpdateAction.升级错误,string.Empty,string.Empty,string.Empty);
                }
                else  if (MainWindow.MyHID.isMouseUpdate)
                {
                    // This call runs on the countdown thread rather than through the Dispatcher,
                    // unlike the one above.
                    Bootloader.ExecuteOperation(CyDesigner.Common.Tools.CyBootLoaderHost.CyBootloadAction.PROGRAM);
                }
                else if (MainWindow.MyHID.endthreadMouse && !MainWindow.MyHID.isMouseUpdate &&!Bootloader.IsBootLoader)
                {
                    // Reached when the mouse thread has ended, no update is flagged and no
                    // bootloader was found. Close has to run on the UI thread.
                    this.Dispatcher.Invoke(new Action(() =>
                    {
                        this.Close();
                    }));
                }
            }


        }

        /// <summary>
        /// The parameter hides the Index field. Its value goes straight into the bar, and any
        /// exception from the setter is ignored.
        /// </summary>
        public void myBootloader_UpdateBarEvent(int Index)
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                try
                {
                    progressBarCount.Value = Index;
                }
                catch (Exception)
                {
                   
                }
                
            }));
        }

        /// <summary>
        /// Marking the event handled keeps the press from reaching later handlers before the window
        /// closes.
        /// </summary>
        private void btnOK_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            e.Handled = true;
            this.Close();

        }




        private void Window_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ButtonState == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }

        /// <summary>
        /// Returns to 固件升级 so the next OK opens the file dialog again, instead of the stored-path
        /// retry.
        /// </summary>
        public void Error()
        {
            MyUpType = UpdateType.固件升级;
            MyShow.Text = ErrorUpdateStr;
            progressBarCount.Value = 0;
            progressBarCount.Visibility = Visibility.Hidden;
            btnOK.Visibility = Visibility.Visible;
            btnCancel.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Resets the countdown to 20 seconds and the idle layout. It leaves MyUpType unchanged, so
        /// the 升级完成 failure branch keeps its Bootloader升级 setting.
        /// </summary>
        public void Default()
        {
            Time = 20;
            MyShow.Text = UpdateStr;
            progressBarCount.Value = 0;
            progressBarCount.Visibility = Visibility.Hidden;
            btnOK.Visibility = Visibility.Visible;
            btnCancel.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Each click creates a fresh dialog, though only 固件升级 and Bootloader升级 use it.
        /// </summary>
        private void btnOK_PreviewMouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            switch (MyUpType)
            {
                case UpdateType.固件升级:
                    Update(openFileDialog1);
                    break;
                case UpdateType.自动升级:
                    Thread MyThread = new Thread(new ThreadStart(()=> {
                        myBootloader_DelegateFormEvent(BootloaderClass.UpdateAction.进入Bootloader,string.Empty,string.Empty,string.Empty);
                    }));
                    MyThread.Start();
                    break;
                case UpdateType.退出:
                    (System.Windows.Application.Current.MainWindow as MainWindow).ExitDriver();
                    break;
                case UpdateType.Bootloader升级:
                    BootloaderUpdate(openFileDialog1);
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Acts only in 自动升级. DT must already hold a first row with version, DriverName and MD5
        /// columns. The file hash is uppercased before comparison, so the stored MD5 matches only
        /// as uppercase hex. A missing or mismatching file is reported and OK then asks for a file.
        /// </summary>
        public void AutoUpdate()
        {
            if (MyUpType == UpdateType.自动升级)
            {
                // Acts only when the device firmware is older than the "version" column. For
                // example, FWver 3 against "4" checks the file, while an equal or newer device
                // leaves PathFile unchanged.
                if (MainWindow.MyHID.FWver < Convert.ToInt16(DT.Rows[0]["version"]))
                {
                    Bootloader.PathFile = System.Windows.Forms.Application.StartupPath + "\\" + DT.Rows[0]["DriverName"].ToString();
                    MyShow.Text = UpdateStr;
                    if (!File.Exists(Bootloader.PathFile))
                    {
                        Cmd.OutBuffClass.ShowMsg( FileErrorStr);
                        MyUpType = UpdateType.固件升级;
                        return;
                    }
                    else
                    {
                        //如果存在判断固件是否完整
                        if (GetMD5HashFromFile( Bootloader.PathFile).ToUpper() != DT.Rows[0]["MD5"].ToString())
                        {
                            Cmd.OutBuffClass.ShowMsg(FileMd5ErrorStr);
                            MyUpType = UpdateType.固件升级;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Needs the mouse flagged for update. A path from an earlier choice is reused, and the
        /// dialog opens only when none is set. With no path chosen nothing happens; otherwise the
        /// 升级错误 branch programs at once on the UI thread.
        /// </summary>
        private  void BootloaderUpdate(OpenFileDialog openFileDialog1)
        {
            if (MainWindow.MyHID.isMouseUpdate)
            {
                if (string.IsNullOrEmpty(Bootloader.PathFile))
                {
                    openFileDialog1.Filter = FileType;
                    openFileDialog1.RestoreDirectory = true;
                    if (openFileDialog1.ShowDialog() == true)
                    {
                        Bootloader.PathFile = openFileDialog1.FileName;
                    }
                }
              
                if (!string.IsNullOrEmpty(Bootloader.PathFile))
                {
                    myBootloader_DelegateFormEvent(BootloaderClass.UpdateAction.升级错误,string.Empty,string.Empty,string.Empty);
                }

            }
            else
                Cmd.OutBuffClass.ShowMsg(NofindStr);
        }

        /// <summary>
        /// Goes ahead while the mouse thread is still running or an update is flagged. Cancelling
        /// the dialog does nothing. A chosen file becomes Bootloader.PathFile, and the bootloader
        /// is entered from a new thread that the handler marshals back to the UI.
        /// </summary>
        private  void Update(OpenFileDialog openFileDialog1)
        {

            if (!MainWindow.MyHID.endthreadMouse || MainWindow.MyHID.isMouseUpdate)
            {
                openFileDialog1.Filter = FileType;
                openFileDialog1.RestoreDirectory = true;
                if (openFileDialog1.ShowDialog() == true)
                {
                    Bootloader.PathFile = openFileDialog1.FileName;
                    Thread MyThread = new Thread(new ThreadStart(()=> {
                        myBootloader_DelegateFormEvent(BootloaderClass.UpdateAction.进入Bootloader,string.Empty,string.Empty,string.Empty);
                    }));
                    MyThread.Start();
                }

            }
            else
                Cmd.OutBuffClass.ShowMsg(NofindStr);
        }

        /// <summary>
        /// Len must come before Font so the translated text reaches the controls. GetFWVer, which
        /// builds the bootloader table, runs only after BingEvent has subscribed.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Len();
            Font();
            Default();
            AutoUpdate();
            //消息事件绑定
            BingEvent();
            GetFWVer();
        }

        public void Font()
        {
            txtTitle.Text = Title;
            txtVer.Text = VerTitle;
            btnOK.Text = UpdateBtnok;
            btnCancel.Text = UpdateBtnCancel;
            MyShow.Text = UpdateStr;
        }

        /// <summary>
        /// Shows FWver as uppercase hex of at least two digits, with a dot between digits: 0x12
        /// gives "12" and then "1.2", and 0x105 gives "1.0.5". The bootloader help and table are
        /// set up only when MyHID exists.
        /// </summary>
        public void GetFWVer()
        {
            if (MainWindow.MyHID != null)
            {
                string verStr = MainWindow.MyHID.FWver.ToString("X2");
                char[] verChars = verStr.ToCharArray();
                verStr = string.Empty;
                foreach (char verChar in verChars)
                {
                    verStr = verStr + verChar + " ";
                }

                verStr = verStr.Trim().Replace(' ', '.');
                txtVer.Text = VerTitle + verStr;

                Bootloader.AddHelp();
                Bootloader.InitCyBootloaderTabel();

            }
        }




        /// <summary>
        /// Returns the hash as 32 lowercase hex digits, two per byte, which AutoUpdate uppercases
        /// before comparing. Any failure, such as a missing file, is rethrown as a plain Exception
        /// carrying the original message.
        /// </summary>
        public string GetMD5HashFromFile(string fileName)
        {
            try
            {
                FileStream file = new FileStream(fileName, System.IO.FileMode.Open, FileAccess.Read);
                System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                byte[] hash = md5.ComputeHash(file);
                file.Close();

                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hash.Length; i++)
                {
                    sb.Append(hash[i].ToString("x2"));
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                throw new Exception("GetMD5HashFromFile() fail,error:" + ex.Message);
            }
        }



    }
}
