/*
 * Main window of a mouse configuration driver: it holds static state shared with the other pages,
 * such as the profile lists, the current slot index and the current profile entity MyDirEntity. It
 * also owns a tray icon and hooks the window procedure so device-change messages reach the HID
 * layer. Start-up runs the constructor, then Window_Loaded→FindHID, which registers HID events,
 * loads language and stored profiles and starts the device search; ContentRendered then starts the
 * update checks. A profile switch goes from the list selection to OutBuffClass.SwitchMode, and the
 * HID SwitchMode_event comes back to MyHID_SwitchMode_event, which rebinds the pages and saves the
 * slot. Settings go to the mouse one report at a time, with sleeps between sends.
 */
using G90Pro.Cmd;
using G90Pro.Control;
using G90Pro.HID;
using G90Pro.MainTab;
using G90Pro.Properties;
using G90Pro.子界面;
using Microsoft.Win32;
using Util.Controls;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace G90Pro
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Captions for the tray menu's open and exit items, applied in MainPageSettingFont; only
        /// CloseStr has the empty-string initializer, so OpenStr starts as null.
        /// </summary>
        public static string OpenStr,CloseStr=string.Empty;
        /// <summary>
        /// When true, SwtichUpdate goes straight to the firmware check and CreateNewsThread starts
        /// no news polling.
        /// </summary>
        public static bool NoUpdate;
        /// <summary>
        /// Update dialog: main_AutoFW opens one only while this is null, MyHID_Init_event reuses it
        /// while it is visible, and on FindEnd it is asked for the firmware version.
        /// </summary>
        public UpdateTool tool;
        /// <summary>
        /// Text written into TxtNofind every time NotFind runs.
        /// </summary>
        public static string NontFind = "Device not found!";
        public CurProfileStatus myCurrProStatus;
        /// <summary>
        /// One entry per stored profile row, ordered by Number; the list index is the onboard slot
        /// and is indexed by CurMouseProfileIndex.
        /// </summary>
        public static List<DriverEntity> DriverEntityList = new List<DriverEntity>();
        /// <summary>
        /// Filled by GetProfile, which appends and never clears.
        /// </summary>
        public static ObservableCollection<EmpProfile> LocalProfileNames = new ObservableCollection<EmpProfile>();
        /// <summary>
        /// Names bound to the profile list; it is indexed by the same slot index as
        /// DriverEntityList, so both must hold an entry for every slot.
        /// </summary>
        public static ObservableCollection<EmpProfile> FwProfileNames = new ObservableCollection<EmpProfile>();
        /// <summary>
        /// Current slot; the UI thread writes it and the CheckLinkedProgram background thread reads
        /// it.
        /// </summary>
        public static int CurMouseProfileIndex;
        /// <summary>
        /// Background image for the main tab while a device is present; SwtichNoFindPage is used on
        /// the other tabs and when no device is found.
        /// </summary>
        public static string SwitchMainPage = "pack://application:,,,/Resources/自定义命令最新-英文PRO3.png";
        public static string SwtichNoFindPage = "pack://application:,,,/Resources/自定义命令最新-英文PRO2.png";
        public static byte[] getDatas;
        /// <summary>
        /// Three entries, filled with new objects by InitProfileEntity where they are null.
        /// </summary>
        public static Entity_MouseProfile[] MProfile_Entity = new Entity_MouseProfile[3];
        public static Entity_MouseProfile OnboardPrifle = new Entity_MouseProfile();
        public static MouseProfileData mCurProfData = new MouseProfileData();
        /// <summary>
        /// Created lazily by Reflectiondll on its first call.
        /// </summary>
        public UpdateServer UpServer;
        /// <summary>
        /// Watcher thread for profile-linked programs; StartCheckPross creates it at most once.
        /// </summary>
        public Thread checkPross;
        /// <summary>
        /// News polling thread; CreateNewsThread replaces it only when it is null or stopped.
        /// </summary>
        public Thread checkNews;
        /// <summary>
        /// Name of the current profile; OutProfile uses it as the key of the profile to export.
        /// </summary>
        public static string CurrentProfile;
        /// <summary>
        /// Key table read from XML in InitObject.
        /// </summary>
        public static DataTable MyKeyData;
        public System.Windows.Forms.NotifyIcon NotifyIcon;
        /// <summary>
        /// Current profile entity. After InitDriverEntityList, a list selection or an import, it is
        /// the same object as DriverEntityList[CurMouseProfileIndex], so edits to either show in
        /// both.
        /// </summary>
        public static DriverEntity MyDirEntity = new DriverEntity();
        public DispatcherTimer timer = new DispatcherTimer();
        /// <summary>
        /// Static HID object created in InitObject; CreateRegeditEvent attaches its events.
        /// </summary>
        public static Common.HIDCommonClass MyHID;

        public OutBuffClass Cmd;
        public MyXml Myxml;
        /// <summary>
        /// Tray menu items, kept as fields so MainPageSettingFont can change their captions after
        /// the language loads.
        /// </summary>
        private System.Windows.Forms.MenuItem open;
        private System.Windows.Forms.MenuItem exit;
        /// <summary>
        /// InitializeComponent must run first so the named controls exist, and InitObject must run
        /// before BindIcon because it creates NotifyIcon. Device work waits for Window_Loaded, when
        /// the window handle exists.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            InitObject();
            InitProfileEntity();
            BindIcon();
            
        }

        #region 初始化
        /// <summary>
        /// Creates the helpers used by all later steps; MyKeyData is loaded from XML here, once per
        /// window.
        /// </summary>
        public void InitObject()
        {
            NotifyIcon = new System.Windows.Forms.NotifyIcon();
            Myxml = new MyXml();
            Cmd = new OutBuffClass();
            MyHID = new Common.HIDCommonClass();
            MyKeyData = Myxml.ConvertXMLToDataSet();
        }
        /// <summary>
        /// Only null slots get a new entity, so entries already in the static array are kept.
        /// </summary>
        public void InitProfileEntity()
        {
            for (int i = 0; i < MProfile_Entity.Length; i++)
            {
                if (MProfile_Entity[i] == null) MProfile_Entity[i] = new Entity_MouseProfile();
            }
        }
        /// <summary>
        /// A left click on the tray icon opens the window through notifyIcon_MouseClick; the
        /// right-click menu holds the open and close items.
        /// </summary>
        public void BindIcon()
        {
            NotifyIcon.Visible = true;
            NotifyIcon.Text = "Alvovo G93Pro Driver";
            NotifyIcon.Icon = GetIcon();
            NotifyIcon.Visible = true;
            NotifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(notifyIcon_MouseClick);
            open = new System.Windows.Forms.MenuItem("打开");
            open.Click += new EventHandler(Open_Click);
            exit = new System.Windows.Forms.MenuItem("关闭");
            exit.Click += new EventHandler(exit_Click);
            System.Windows.Forms.MenuItem[] menuItems = new System.Windows.Forms.MenuItem[] { open, exit };
            NotifyIcon.ContextMenu = new System.Windows.Forms.ContextMenu(menuItems);
        }

        /// <summary>
        /// Converts the 16×16 bitmap resource to an icon through a GDI icon handle.
        /// </summary>
        public System.Drawing.Icon GetIcon()
        {
            System.Drawing.Bitmap iconBitmap = Properties.Resources._16X16;
            IntPtr iconHandle = iconBitmap.GetHicon();
            return System.Drawing.Icon.FromHandle(iconHandle);
        }

        /// <summary>
        /// Routes HID events to this window and to the macro page's handlers. MouseDataList_event
        /// is removed before it is added, so that handler is attached once even if this runs twice.
        /// The other events have no such guard, so this should run only once, as FindHID does.
        /// </summary>
        public void CreateRegeditEvent()
        {
            MyHID.Init_event += MyHID_Init_event;
            MyHID.SwitchMode_event += MyHID_SwitchMode_event;
            MyHID.M700SynData_Event += _MouseHid_M700SynData_Event;
            MyHID.MacroDown_Event += userMacro.myOutBuff.DownMacro;
            MyHID.MouseDataList_event -= userMacro.MacroDataListBend;
            MyHID.MouseDataList_event += userMacro.MacroDataListBend;
            MyHID.MouseMacroLeightMax_event += userMacro.MacroLeightMaxToBar;
            MyHID.MouseProfileSwitch_Event += MyHID_MouseProfileSwitch_Event;
            MyHID.MacroName_event += userMacro.MacroNameBend;
        }
       
        private void MyHID_MouseProfileSwitch_Event(int profileIndex)
        {
            // The event comes from the HID layer, so the UI is touched through the dispatcher.
            // profileIndex must be a valid index into FwProfileNames or this throws.
            this.Dispatcher.Invoke(new Action(() =>
            {
                CurMouseProfileIndex = profileIndex;
                CurrentProfile = FwProfileNames[profileIndex].Name;
                Profile_LocalList.list.SelectedIndex = profileIndex;
            }));
        }

        /// <summary>
        /// The worker thread only forwards to the dispatcher, so every step runs on the UI thread,
        /// in this order: clear all Apply flags, mark MyDirEntity applied, keep the slot's name,
        /// store the entity in its slot, rebind the pages, fill empty keys and save.
        /// </summary>
        private void MyHID_SwitchMode_event()
        {
            Thread t = new Thread(() =>
            {
                this.Dispatcher.Invoke(new Action(() =>
                {
                    foreach (var item in DriverEntityList)
                    {
                        item.Apply = false;
                    }
                    MyDirEntity.Apply = true;

                    MyDirEntity.ProfileName = DriverEntityList[CurMouseProfileIndex].ProfileName;
                    CurrentProfile = FwProfileNames[CurMouseProfileIndex].Name;
                    DriverEntityList[CurMouseProfileIndex] = MyDirEntity;
                    // The key, light and advanced pages are rebound only after the slot holds the
                    // new entity, because they read MyDirEntity and the list.
                    CmdMouse.BingdingData();
                    MouseLight.MyMain_LightSetting_event();
                    MouseAdv.MyMain_AdvancedSetting_event(MyDirEntity);
                    DefaultFuc();
                    // SaveMode stores the entity under slot CurMouseProfileIndex, so the database
                    // row matches what the pages now show.
                    SQLManage.SaveMode(CurMouseProfileIndex, MyDirEntity);

                }));
            });
            t.Start();
        }
        /// <summary>
        /// 防止键位被清空
        /// </summary>
        public void DefaultFuc()
        {
            // Only keys whose KeyName is empty are changed. Each one gets the factory KeyID for
            // its KeyIndex (0–8) with all four bytes zeroed and is sent to the mouse, with a 60 ms
            // gap between sends. For example, the nine empty keys InitDriverEntityList creates for
            // a row without a key list cause nine sends and about 540 ms of sleep on the calling
            // thread.
            foreach (var item in MyDirEntity.Key_List)
            {
                if (string.IsNullOrEmpty(item.KeyName))
                {
                    switch (item.KeyIndex)
                    {
                        case 0:
                            item.KeyID = Entity_MouseProfile.LeftBtnDefault;
                            item.Byte1 = 0;
                            item.Byte2 = 0;
                            item.Byte3 = 0;
                            item.Byte4 = 0;
                            break;
                        case 1:
                            item.KeyID = Entity_MouseProfile.RightBtnDefault;
                            item.Byte1 = 0;
                            item.Byte2 = 0;
                            item.Byte3 = 0;
                            item.Byte4 = 0;
                            break;
                        case 2:
                            item.KeyID = Entity_MouseProfile.MiddleBtnDefault;
                            item.Byte1 = 0;
                            item.Byte2 = 0;
                            item.Byte3 = 0;
                            item.Byte4 = 0;
                            break;
                        case 3:
                            item.KeyID = Entity_MouseProfile.WheelFrontDefault;
                            item.Byte1 = 0;
                            item.Byte2 = 0;
                            item.Byte3 = 0;
                            item.Byte4 = 0;
                            break;
                        case 4:
                            item.KeyID = Entity_MouseProfile.WheelBehindDefault;
                            item.Byte1 = 0;
                            item.Byte2 = 0;
                            item.Byte3 = 0;
                            item.Byte4 = 0;
                            break;
                        case 5:
                            item.KeyID = Entity_MouseProfile.K4BtnDefault;
                            item.Byte1 = 0;
                            item.Byte2 = 0;
                            item.Byte3 = 0;
                            item.Byte4 = 0;
                            break;
                        case 6:
                            item.KeyID = Entity_MouseProfile.K5BtnDefault;
                            item.Byte1 = 0;
                            item.Byte2 = 0;
                            item.Byte3 = 0;
                            item.Byte4 = 0;
                            break;
                        case 7:
                            item.KeyID = Entity_MouseProfile.DPIBtnDefault;
                            item.Byte1 = 0;
                            item.Byte2 = 0;
                            item.Byte3 = 0;
                            item.Byte4 = 0;
                            break;
                        case 8:
                            item.KeyID = Entity_MouseProfile.ProfileBtnDefault;
                            item.Byte1 = 0;
                            item.Byte2 = 0;
                            item.Byte3 = 0;
                            item.Byte4 = 0;
                            break;
                        // A KeyIndex above 8 keeps its values, but the item is still sent below.
                        default:
                            break;
                    }
                    OutBuffClass.MouseSendData(item);
                    Thread.Sleep(60);
                }
               
                
            }
           
        }
        /// <summary>
        /// Runs after the mouse finishes the profile sync. It refreshes the firmware profile names
        /// and rebinds the list on the UI thread, because the event is raised outside it.
        /// </summary>
        private void _MouseHid_M700SynData_Event()
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                SynProfile_Manage.SynFwName();
                ProfileSwitchCombox();

                Debug.WriteLine("同步完成->");
               
            }));
          
            
        }

        /// <summary>
        /// The window's HWND exists only from this point on, so the message hook can be attached
        /// here and not in the constructor.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            win_SourceInitialized(this, e);
            
        }

        private void win_SourceInitialized(object sender, EventArgs e)
        {
            //Get this window's handle
            HwndSource hwndSource = PresentationSource.FromVisual(this) as HwndSource;
            // FromVisual gives an HwndSource only for a window that has been shown; if there is
            // none, no hook is attached and device changes go unseen.
            if (hwndSource != null)
            {
                //Attach this class to the hook function.
                hwndSource.AddHook(WndProc);
            }
         
        }
        /// <summary>
        /// Always returns IntPtr.Zero and leaves handled false, so every message still gets its
        /// default processing after this hook.
        /// </summary>
        protected virtual IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == 0x219)
            {
                //如果m.Msg的值为0x0219（WM_DEVICECHANGE）则说明有设备（可能是usb设备）变动了。
         
                System.Windows.Forms.Message m = System.Windows.Forms.Message.Create(hwnd, msg, wParam, lParam);
                // The WPF arguments are wrapped in a WinForms Message because the HID layer's
                // OnDeviceChange takes that type.
                MyHID.OnDeviceChange(m);

            }
            // Custom message 1125; only an lParam of 100 shuts the driver down, and any other
            // value is ignored.
            if (msg == 1125)
            {
                //接收设置工具发来的退出命令

                if (lParam.ToInt32() == 100)
                {
                    ExitDriver();
                    
                }
            }

            return IntPtr.Zero;
        }
        /// <summary>
        /// 获取设备信息
        /// </summary>
        public void FindHID()
        {
            // Events are attached before the device search starts, so replies to the first
            // requests already have handlers.
            CreateRegeditEvent();

            Myxml.InitFileDir();//读取配置文件需要导入的表数据,初始化客户文件存储目录 
            //加载语言包

            CreateLanguage();
            // The stored keys are named from the language list, so the profiles load after it.
            InitDriverEntityList();
            // Needs the window handle, which is why the device search waits for Window_Loaded.
            CreateGetHIDThread();
            // LoaderLanguage applies the language loaded by CreateLanguage, so the two must stay
            // in this order.
            LoaderLanguage();
            CreateNewsThread();

        }
        /// <summary>
        /// Reads the three onboard profiles from the stored Profile rows into DriverEntityList and
        /// makes the applied one (else slot 0) MyDirEntity. A row without a key list gets nine
        /// empty keys, which DefaultFuc fills with the factory codes.
        /// </summary>
        public void InitDriverEntityList()
        {
            DriverEntityList.Clear();
            DataTable dt = SQLManage.SelectData(null, SQLManage.SaveType.ProfileSelectAll, string.Empty);
            // Sorting by Number makes the list index follow the slot number: rows numbered 0, 1
            // and 2 land at indexes 0, 1 and 2.
            foreach (DataRow row in dt.Select(string.Empty, "Number"))
            {
                DriverEntity de = new DriverEntity();
                de.Number = Convert.ToInt32(row["Number"]);
                de.ProfileName = row["ProfileName"].ToString();
                de.Apply = Convert.ToBoolean(row["Apply"]);
                // A NULL IsChooseLink counts as not linked.
                de.IsChooseLink = row["IsChooseLink"] != DBNull.Value && Convert.ToBoolean(row["IsChooseLink"]);
                de.linkName = row["LinkName"].ToString();
                // The full row is looked up by profile name; Rows[0] throws if no row has that
                // name.
                DataRow full = SQLManage.SelectData(de, SQLManage.SaveType.Profile, de.ProfileName).Rows[0];
                if (full["KeyList"] is byte[])
                    de.Key_List = SQLManage.DeserializeJsonToObject<ObservableCollection<KeySetting>>(SQLManage.DeSerializeDataToString((byte[])full["KeyList"]));
                if (de.Key_List == null || de.Key_List.Count == 0)
                {
                    de.Key_List = new ObservableCollection<KeySetting>();
                    for (byte i = 0; i < 9; i++) de.Key_List.Add(new KeySetting() { KeyIndex = i });
                }
                de.Device = full["Mouse"].ToString();
                de.CurrentDPILv = Convert.ToInt32(full["DPILevel"]);
                // The DPI columns hold space-separated values, one per level. For example, "7 15
                // 39 63 119" sets DPI1_X=7 through DPI5_X=119. Fewer than five parts in either
                // column leaves all DPI fields unchanged, and parts beyond the fifth are ignored.
                string[] x = full["DPIXData"].ToString().Split(' '), y = full["DPIYData"].ToString().Split(' ');
                if (x.Length >= 5 && y.Length >= 5)
                {
                    de.DPI1_X = Convert.ToInt32(x[0]); de.DPI2_X = Convert.ToInt32(x[1]); de.DPI3_X = Convert.ToInt32(x[2]); de.DPI4_X = Convert.ToInt32(x[3]); de.DPI5_X = Convert.ToInt32(x[4]);
                    de.DPI1_Y = Convert.ToInt32(y[0]); de.DPI2_Y = Convert.ToInt32(y[1]); de.DPI3_Y = Convert.ToInt32(y[2]); de.DPI4_Y = Convert.ToInt32(y[3]); de.DPI5_Y = Convert.ToInt32(y[4]);
                }
                de.ReportRate = Convert.ToInt32(full["Reportrate"]);
                // Light data is taken only when the column holds bytes; a NULL leaves the entity's
                // own value.
                if (full["Light_Type_Data_1"] is byte[]) de.Light_Type_Data_1 = (byte[])full["Light_Type_Data_1"];
                if (full["Light_Type_Data_2"] is byte[]) de.Light_Type_Data_2 = (byte[])full["Light_Type_Data_2"];
                DriverEntityList.Add(de);
            }
            // FindIndex gives −1 when no profile is applied, and Math.Max turns that into slot 0;
            // an empty list still throws at the next line.
            CurMouseProfileIndex = Math.Max(0, DriverEntityList.FindIndex(d => d.Apply));
            MyDirEntity = DriverEntityList[CurMouseProfileIndex];
            chk_linkExe.IsChecked = MyDirEntity.IsChooseLink;
            // The link watcher starts only if some profile is linked; chk_linkExe_Click starts it
            // later otherwise.
            if (DriverEntityList.Exists(d => d.IsChooseLink)) StartCheckPross();
            // Sends factory codes for any keys that are still empty, so the mouse never holds a
            // blank key.
            DefaultFuc();
        }
        public void CreateLanguage()
        {
            MyXml.GetLanguageList();
        }
        /// <summary>
        /// 切换模式
        /// </summary>
        public void ProfileSwitchCombox()
        {
            Profile_LocalList.list.DisplayMemberPath = "Name";
            Profile_LocalList.list.SelectedValuePath = "EmpID";
            Profile_LocalList.list.ItemsSource = FwProfileNames;
            Profile_LocalList.list.SelectedValue = CurMouseProfileIndex;
            CurrentProfile= FwProfileNames[CurMouseProfileIndex].Name;
            chk_linkExe.IsChecked = DriverEntityList[CurMouseProfileIndex].IsChooseLink;
        }
        /// <summary>
        /// 创建获取设备信息
        /// </summary>
        public void CreateGetHIDThread()
        {


            
            // WindowInteropHelper gives the window's HWND, which the HID layer needs in order to
            // search for the device.
            IntPtr MainWindowHandle = new WindowInteropHelper(this).Handle;
            MyHID.ExitfindMyDeviceMouse(MainWindowHandle);

        }

        /// <summary>
        /// NoFind calls Show, which shows the not-found page while no mouse is detected. FindEnd
        /// requests macro and profile data only when a mouse was detected, and then shows the main
        /// pages in either case. UpFW hides the pages and, when the mouse is in update mode, opens
        /// the update dialog unless one is already visible.
        /// </summary>
        public void MyHID_Init_event(DeviceState MyDevice, bool Bootloader)
        {
            switch (MyDevice)
            {
                case DeviceState.NoFind:
                    Show(null, null);
                    break;                  
                case DeviceState.FindEnd:
                    if (MyHID.myDeviceDetectedMouse)
                    {                        
                        MacroMain.MarcoNames.Clear();
                        // The macro header is requested first, and the name list is cleared before
                        // the name replies start to fill it.
                        OutBuffClass.GetMacroHead();
                        // Then the mouse's macros by name, and the profile in use: the replies fill
                        // MacroMain.MarcoNames and, through M700SynData_Event, the profile list.
                        OutBuffClass.GetAllMacroName();
                        OutBuffClass.SynchronMouseProfile();
                        // tool is non-null only when an update dialog was opened earlier; it then
                        // refreshes its firmware version.
                        if (tool != null) tool.GetFWVer();
                        CheckPage();
                    }
                    this.NotFind(true);
                    break;
                case DeviceState.UpFW:
                    bool openUpdateTool = false;
                    this.NotFind(false);
                    if (MyHID.isMouseUpdate)
                    {
                        if (tool == null)
                        {
                            openUpdateTool = true;
                        }
                        else
                        {
                            if (tool.IsVisible) openUpdateTool = false;
                            else openUpdateTool = true;
                        }

                        if (openUpdateTool)
                        {
                            tool = new UpdateTool();
                            tool.Owner = this;

                            tool.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                            // ShowDialog blocks this handler until the dialog closes.
                            tool.ShowDialog();

                        }
                    }
                    break;
                default:
                    break;
            }
          
        }
        /// <summary>
        /// When the device is found and no page button is checked, the mouse page is selected, so
        /// one page is always active.
        /// </summary>
        public void CheckPage()
        {
            if (btnMouse.IsChecked == false && btnLight.IsChecked == false && btnMacro.IsChecked == false && btnHelp.IsChecked == false)
            {
                btnMouse.IsChecked = true;
            }
        }
        /// <summary>
        /// With a mouse detected, the window is restored, shown in the taskbar and activated;
        /// without one, only the not-found page is set.
        /// </summary>
        private void Show(object sender, EventArgs e)
        {
            if (MyHID.myDeviceDetectedMouse)
            {
                this.NotFind(true);
                if (WindowState == WindowState.Minimized) WindowState = WindowState.Normal;
                this.Visibility = Visibility.Visible;
                ShowInTaskbar = true;
                Activate();
            }
            else
            {
                this.NotFind(false);
            }

        }
        public void MyNotFind_MainHidd_event()
        {
            this.Visibility = System.Windows.Visibility.Hidden;

            ShowInTaskbar = false;
        }

        /// <summary>
        /// The window is only hidden, not closed, so it stays in the tray and keeps receiving HID
        /// events.
        /// </summary>
        private void Hide(object sender, EventArgs e)
        {
            BootLoader.FlushMemory.Flush();

            ShowInTaskbar = false;

            this.Visibility = System.Windows.Visibility.Hidden;//使窗体隐藏
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ButtonState == MouseButtonState.Pressed)
            {
                // DragMove is valid only while the left button is down, hence the ButtonState
                // check.
                DragMove();
            }
        }
        private void notifyIcon_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                Open_Click(null, null);
            }
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            FindHID();
        }
        /// <summary>
        /// A hidden window goes through Show, which checks for the device first; a minimized one is
        /// restored.
        /// </summary>
        private void Open_Click(object sender, EventArgs e)
        {

            //已经打开不重复打开
            if (this.Visibility == System.Windows.Visibility.Hidden)
            {
                Show(null, null);
            }
            if (WindowState == WindowState.Minimized)
            {
                WindowState = WindowState.Normal;
            }

        }
        /// <summary>
        /// Marking the press handled keeps it from reaching the window drag handler before the
        /// window minimizes.
        /// </summary>
        private void btnMin_PreviewMouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            BootLoader.FlushMemory.Flush();

            WindowState = WindowState.Minimized;
        }
        private void exit_Click(object sender, EventArgs e)
        {

            ExitDriver();

        }
        /// <summary>
        /// The tray icon is hidden before shutdown so that it does not stay in the notification
        /// area.
        /// </summary>
        public void ExitDriver()
        {
            NotifyIcon.Visible = false;
            Application.Current.Shutdown();
        }
        private void btnOK_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

        }
        /// <summary>
        /// The close button hides the window to the tray; the driver exits only from the tray menu,
        /// message 1125 or main_Closing.
        /// </summary>
        private void btnClose_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            //显示同时并不显示任务栏图标

            Hide(null, null);
        }
        private void btnClose_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// true shows the controls, the main background and tab 0; false hides them and shows the
        /// not-found background on tab 5.
        /// </summary>
        public void NotFind(bool deviceFound)
        {
            ControlIsEnabled(deviceFound);
            this.TxtNofind.Text = NontFind;

            if (deviceFound)
            {

                this.Background = new ImageBrush(new BitmapImage(new Uri(SwitchMainPage)));
                tabMain.SelectedIndex = 0;
            }
            else
            {
                this.Background = new ImageBrush(new BitmapImage(new Uri(SwtichNoFindPage)));
                tabMain.SelectedIndex = 5;
            }
        }
        /// <summary>
        /// Uses Hidden rather than Collapsed, so the controls keep their layout space.
        /// </summary>
        public void ControlIsEnabled(bool visible)
        {
            if (visible)
            {
                ProfileGrid.Visibility = System.Windows.Visibility.Visible;
                btnDefault.Visibility = System.Windows.Visibility.Visible;
                btnDown.Visibility = Visibility.Visible;
                btnMouse.Visibility = System.Windows.Visibility.Visible;
                btnMacro.Visibility = System.Windows.Visibility.Visible;
                btnLight.Visibility = System.Windows.Visibility.Visible;
                btnSetting.Visibility = System.Windows.Visibility.Visible;
                btnHelp.Visibility = System.Windows.Visibility.Visible;

            }
            else
            {
                ProfileGrid.Visibility = System.Windows.Visibility.Hidden;
                btnDefault.Visibility = System.Windows.Visibility.Hidden;
                btnDown.Visibility = Visibility.Hidden;
                btnMouse.Visibility = System.Windows.Visibility.Hidden;
                btnMacro.Visibility = System.Windows.Visibility.Hidden;
                btnLight.Visibility = System.Windows.Visibility.Hidden;
                btnSetting.Visibility = System.Windows.Visibility.Hidden;
                btnHelp.Visibility = System.Windows.Visibility.Hidden;
            }
        }
        /// <summary>
        /// The edit box starts with the current name; bt_true_Click or the Return key applies it.
        /// </summary>
        private void bt_editPro_Click(object sender, RoutedEventArgs e)
        {
            txt_ProfileEdit.Text = MyDirEntity.ProfileName;
            grid_ProfileEdit.Visibility = System.Windows.Visibility.Visible;
            txt_ProfileEdit.Focus();
        }

        private void bt_addPro_Click(object sender, RoutedEventArgs e)
        {

        }

        private void bt_delePro_Click(object sender, RoutedEventArgs e)
        {

        }

        private void bt_morePro_Click(object sender, RoutedEventArgs e)
        {
            Pop_Profile.IsOpen = true;
        }

        private void chk_linkExe_Checked(object sender, RoutedEventArgs e)
        {

        }
        #region 主窗口加载时的代码

        /// <summary>
        /// Runs after the first render: first the update checks, then the decision whether to hide
        /// to the tray.
        /// </summary>
        private void main_ContentRendered(object sender, EventArgs e)
        {
            SwtichUpdate();
            SwitchHidde();
        }
        //主程序加载时的程序
        public void SwtichUpdate()
        {
            if (NoUpdate)
            {
                this.main_AutoFW();
            }
            else
            {
                Thread t = new Thread(GetUPUserInfro);
                t.Start();

            }
        }
        public void SwitchHidde()
        {
            // When the working directory is not the executable's folder, the window hides to the
            // tray at start-up; if no firmware names have arrived yet, it first asks the mouse for
            // the macro header.
            if (Environment.CurrentDirectory != System.Windows.Forms.Application.StartupPath)
            {
                if (MainWindow.FwProfileNames.Count == 0)
                {
                    OutBuffClass.GetMacroHead();

                }
                this.Hide(null, null);
            }
            else
            {
                BootLoader.FlushMemory.Flush();

            }
        }
        /// <summary>
        /// The worker thread only marshals to the dispatcher, so the language is applied on the UI
        /// thread.
        /// </summary>
        public void LoaderLanguage()
        {

            Thread t = new Thread(() =>
            {
                this.Dispatcher.Invoke(new Action(() =>
                {
                    MainPageSettingFont();
                    CmdMouse.KeyMainFontSetting();
                }));
            });
            t.Start();
        }
        /// <summary>
        /// Captions are read from fixed indexes of liCurrentLan, so the language list must hold at
        /// least 134 entries (up to index 133).
        /// </summary>
        public void MainPageSettingFont()
        {
            btnMouse.Content = MyXml.liCurrentLan[0];
                     btnLight.Content =
                                MyXml.liCurrentLan[72];
                        btnMacro.Content =
                                MyXml.liCurrentLan[88];
                        btnSetting.Content =
                                MyXml.liCurrentLan[119];
                        btnHelp.Content =
                                MyXml.liCurrentLan[133];
            btnDefault.Text = MyXml.liCurrentLan[70];
            ProfileOut.Content = MyXml.liCurrentLan[66];
            ProfileIn.Content = MyXml.liCurrentLan[67];

            btnDefault.TextFamily = new FontFamily(MyXml.FontFamily);


            btnDefault.FontSize = MyXml.FontSize;

           
            btnMouse.FontFamily = new FontFamily(MyXml.FontFamily);
            btnLight.FontFamily = new FontFamily(MyXml.FontFamily);
            btnMacro.FontFamily = new FontFamily(MyXml.FontFamily);
            btnSetting.FontFamily = new FontFamily(MyXml.FontFamily);
            btnHelp.FontFamily = new FontFamily(MyXml.FontFamily);
            ProfileOut.FontFamily = new FontFamily(MyXml.FontFamily);
            ProfileIn.FontFamily = new FontFamily(MyXml.FontFamily);

            ProfileOut.FontSize = MyXml.FontSize;
            ProfileIn.FontSize = MyXml.FontSize;


            btnMouse.FontSize = MyXml.MainPageTitleSize;
            btnLight.FontSize = MyXml.MainPageTitleSize;
            btnMacro.FontSize = MyXml.MainPageTitleSize;
            btnSetting.FontSize = MyXml.MainPageTitleSize;
            btnHelp.FontSize = MyXml.MainPageTitleSize;

            btnMouse.Margin = new Thickness(MyXml.MainPageLeft, MyXml.MainPageTop, MyXml.MainPageRight, MyXml.MainPageBottom);
            btnLight.Margin = new Thickness(MyXml.MainPageLeft, MyXml.MainPageTop, MyXml.MainPageRight, MyXml.MainPageBottom);
            btnMacro.Margin = new Thickness(MyXml.MainPageLeft, MyXml.MainPageTop, MyXml.MainPageRight, MyXml.MainPageBottom);
            btnSetting.Margin = new Thickness(MyXml.MainPageLeft, MyXml.MainPageTop, MyXml.MainPageRight, MyXml.MainPageBottom);
            btnHelp.Margin = new Thickness(MyXml.MainPageLeft, MyXml.MainPageTop, MyXml.MainPageRight, MyXml.MainPageBottom);

            // The tray captions set here replace the initial ones given in BindIcon.
            open.Text = OpenStr;
            exit.Text = CloseStr;
        }

        #endregion


        #region 开辟创建 发现升级推送信息
        /// <summary>
        /// Starts polling only when updates are allowed and no polling thread is alive. The thread
        /// is a background thread, so it does not keep the process running at exit.
        /// </summary>
        private void CreateNewsThread()
        {
            if (!MainWindow.NoUpdate)
            {
                if (checkNews == null || checkNews.ThreadState == System.Threading.ThreadState.Stopped)
                {
                    try
                    {
                        if (checkNews != null) checkNews.Abort();
                        checkNews = new Thread(checkfunctionNews);
                        checkNews.IsBackground = true;
                        checkNews.Start();
                    }
                    catch (Exception)
                    {


                    }
                }
            }

        }
        /// <summary>
        /// Checks for news every 20 seconds; Reflectiondll catches its own exceptions, so one
        /// failed check does not end the loop.
        /// </summary>
        private void checkfunctionNews()
        {
            try
            {

                while (true)
                {
                    Reflectiondll();
                    Thread.Sleep(20000);
                }

            }
            catch (Exception)
            {


            }
        }
        #endregion
        /// <summary>
        /// Runs only when the mouse is not already updating, the HID thread is still active and no
        /// update dialog has been created.
        /// </summary>
        public void main_AutoFW()
        {

            try
            {
                if (!MyHID.isMouseUpdate && !MyHID.endthreadMouse)
                {
                    if (tool == null)
                    {
                        // This may be called from a worker thread, so the version check and dialog
                        // run on the UI thread. GetFWFile is empty when no UpdateFW row has the
                        // device's type; firmware older than row 0's version opens the automatic update.
                        this.Dispatcher.Invoke(new System.Action(() =>
                        {
                            //If check you need to rise you can rise Window in this context

                            DataTable dt = SQLManage.GetFWFile();
                            if (dt.Rows.Count > 0 && MyHID.FWver < Convert.ToInt16(dt.Rows[0]["version"]))
                            {
                                tool = new UpdateTool();
                                tool.DT = dt;
                                tool.MyUpType = UpdateTool.UpdateType.自动升级;
                                tool.Owner = this;//将UpaDateTool的父窗口设置为本窗体（设置了之后子窗体不任务栏显示）
                                tool.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                                tool.ShowDialog();
                            }

                        }));
                    }


                }
            }
            catch (Exception)
            {

                throw;
            }

        }

        #region 获取用户本地的驱动

        /// <summary>
        /// Rows with icon bytes get a decoded image and the others get a null icon. PID must parse
        /// as an integer, or Convert throws.
        /// </summary>
        public void GetProfile()
        {
            //获取用户本地数据

            DataTable dt = SQLManage.SelectLocalProfile();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["ProfileIcon"].ToString().Length > 0)
                    LocalProfileNames.Add(new EmpProfile()
                    {
                        EmpID = Convert.ToInt32(dt.Rows[i]["PID"].ToString().Trim()),
                        Name = dt.Rows[i]["Name"].ToString().Trim(),
                        ProfileIcon = ConventImg(dt.Rows[i]["ProfileIcon"] as Byte[])
                    });
                else
                    LocalProfileNames.Add(new EmpProfile()
                    {
                        EmpID = Convert.ToInt32(dt.Rows[i]["PID"].ToString().Trim()),
                        Name = dt.Rows[i]["Name"].ToString().Trim(),
                        ProfileIcon = null
                    });
            }
        }
        #endregion
        private void btnDown_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Opens a fresh update dialog on demand and replaces any earlier tool reference.
        /// </summary>
        private void btnDown_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            tool = new UpdateTool();
            tool.Owner = this;

            tool.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
            tool.ShowDialog();
        }

        public void ExitDriverEvent()
        {
            NotifyIcon.Visible = false;
            Application.Current.Shutdown();
        }

        /// <summary>
        /// A negative index, which the list reports when nothing is selected, is ignored.
        /// </summary>
        private void ComProileSwicth_SelectChanged(object sender, EventArgs e)
        {
            if (Profile_LocalList.list.SelectedIndex >= 0)
            {
                CurMouseProfileIndex = Profile_LocalList.list.SelectedIndex;
                CurrentProfile = FwProfileNames[CurMouseProfileIndex].Name;
                // The chosen slot's stored entity becomes current; SwitchMode_event then binds it.
                MyDirEntity = DriverEntityList[CurMouseProfileIndex];
                chk_linkExe.IsChecked = MyDirEntity.IsChooseLink;
                // Sends the switch to the mouse; its reply raises SwitchMode_event, which binds
                // and saves the profile.
                OutBuffClass.SwitchMode(CurMouseProfileIndex);
            }

        }

        /// <summary>
        /// Renames the current onboard profile: the entity, its stored row (SaveMode matches the
        /// slot Number), the light region and macro rows kept under its name, and the profile list.
        /// </summary>
        private void bt_true_Click(object sender, RoutedEventArgs e)
        {
            // An empty or blank name only closes the editor.
            string name = txt_ProfileEdit.Text.Trim();
            if (name.Length > 0)
            {
                SQLManage.RenameProfile(DriverEntityList[CurMouseProfileIndex].ProfileName, name);
                MyDirEntity.ProfileName = name;
                DriverEntityList[CurMouseProfileIndex].ProfileName = name;
                SQLManage.SaveMode(CurMouseProfileIndex, MyDirEntity);
                SynProfile_Manage.SynFwName();
                ProfileSwitchCombox();
            }
            grid_ProfileEdit.Visibility = System.Windows.Visibility.Hidden;
        }

        private void bt_false_Click(object sender, RoutedEventArgs e)
        {
            grid_ProfileEdit.Visibility = System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// Return applies the rename with null event arguments, which bt_true_Click does not read.
        /// </summary>
        private void txt_ProfileEdit_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                bt_true_Click(sender, null);
            }
        }

        /// <summary>
        /// On a worker thread: the version check runs only when the loaded info has at least two
        /// entries, the last is non-empty and the second to last is "1". For example, [..., "1",
        /// "x"] runs the check and [..., "0", "x"] skips it. The firmware check at the end runs
        /// either way.
        /// </summary>
        public void GetUPUserInfro()
        {
            Thread t = new Thread(() =>
            {

                Cmd.UpdateDriverServerer dirServer = new UpdateDriverServerer();
                dirServer.GetCustomInfro();
                List<string> driverInfo = dirServer.LoadNowDriverInfro();
                if (driverInfo.Count > 1)
                    if (!string.IsNullOrEmpty(driverInfo[driverInfo.Count - 1]))
                        if (driverInfo[driverInfo.Count - 2] == "1")
                        {
                            DriverUpEntity entity = dirServer.CheckNewSoftVersion();
                            if (entity.checkVar)
                            {
                                Action a = new Action(() =>
                                {
                                    try
                                    {
                                        DriverUpdate driverUpdate = new DriverUpdate(entity);
                                        driverUpdate.Owner = this;
                                        driverUpdate.ShowDialog();
                                    }
                                    catch (Exception)
                                    {

                                        throw;
                                    }
                                });
                                // The dialog is created and shown on the UI thread; Invoke blocks
                                // this worker until it closes.
                                this.Dispatcher.Invoke(a);
                            }

                        }
                main_AutoFW();
            }

            );
            t.Start();

        }
        //新闻推送
        public void Reflectiondll()
        {
            try
            {
                if (UpServer == null)
                    UpServer = new UpdateServer();
                Cmd.TaskEntity tsEntity = UpServer.CheckNews();
                if (tsEntity.GetNews)
                    this.Dispatcher.Invoke(new Action(() =>
                    {
                        try
                        {
                            if (tsEntity != null)
                            {

                                TaskForm taskForm = new TaskForm(tsEntity);
                                taskForm.Show();
                            }
                        }
                        catch (Exception)
                        {

                            throw;
                        }

                    }
                    ));
            }
            catch (Exception)
            {

            }

        }


        /// <summary>
        /// Exports the current profile through OutProfile.
        /// </summary>
        private void ListBoxItem_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            OutProfile();

        }

        /// <summary>
        /// Links the current profile to a program: checking asks for its .exe, unchecking drops
        /// the link. The link is stored in the profile's IsChooseLink/LinkName columns, and the
        /// checkPross thread switches to the profile while that program runs.
        /// </summary>
        private void chk_linkExe_Click(object sender, RoutedEventArgs e)
        {
            if (chk_linkExe.IsChecked == true)
            {
                OpenFileDialog openWindow = new OpenFileDialog();
                openWindow.Filter = "Program (*.exe)|*.exe";
                // A cancelled dialog unchecks the box and returns before anything is stored.
                if (openWindow.ShowDialog() != true)
                {
                    chk_linkExe.IsChecked = false;
                    return;
                }
                // Only the file name without its extension is kept, which is the form
                // GetProcessesByName matches.
                MyDirEntity.linkName = Path.GetFileNameWithoutExtension(openWindow.FileName);
            }
            MyDirEntity.IsChooseLink = chk_linkExe.IsChecked == true;
            SQLManage.SaveLink(CurMouseProfileIndex, MyDirEntity.IsChooseLink, MyDirEntity.linkName);
            // Starts the watcher only if it is not already running.
            StartCheckPross();
        }

        private void StartCheckPross()
        {
            if (checkPross == null)
            {
                checkPross = new Thread(CheckLinkedProgram);
                checkPross.IsBackground = true;
                checkPross.Start();
            }
        }

        /// <summary>
        /// Every two seconds: when the program linked to a profile runs and another profile is
        /// current, the list selects the linked one, which sends the switch to the mouse. While the
        /// current profile's own linked program runs, it stays.
        /// </summary>
        private void CheckLinkedProgram()
        {
            // The rows are read again on every pass, so links saved by chk_linkExe_Click take
            // effect within one cycle. Example: the current slot is 0 and the programs for slots 1
            // and 2 are running, so the target is 1, the first such row. If slot 0's own program
            // also runs, the target goes back to −1 and nothing switches.
            while (true)
            {
                DataTable dt = SQLManage.SelectData(null, SQLManage.SaveType.ProfileAppSwicth, string.Empty);
                int target = -1;
                foreach (DataRow row in dt.Rows)
                {
                    int number = Convert.ToInt32(row["Number"]);
                    if (row["IsChooseLink"] != DBNull.Value && Convert.ToBoolean(row["IsChooseLink"])
                        && Process.GetProcessesByName(row["LinkName"].ToString()).Length > 0)
                    {
                        if (number == CurMouseProfileIndex) { target = -1; break; }
                        if (target < 0) target = number;
                    }
                }
                // This thread is not the UI thread, so the selection is changed through the
                // dispatcher.
                if (target >= 0) this.Dispatcher.Invoke(new Action(() => Profile_LocalList.list.SelectedIndex = target));
                Thread.Sleep(2000);
            }
        }


        private void ListBoxItem_PreviewMouseLeftButtonUp_1(object sender, MouseButtonEventArgs e)
        {
            InputProfile();

        }

        /// <summary>
        /// Writes the profile named CurrentProfile to the chosen file.
        /// </summary>
        public void OutProfile()
        {
            SaveFileDialog sfileDia = new SaveFileDialog();
            sfileDia.Filter = "Profile files (*.Profile) | *.Profile";
            sfileDia.RestoreDirectory = true;
            if (sfileDia.ShowDialog() == true)
            {
                string path = sfileDia.FileName;
                SQLManage.OutProfile(CurrentProfile, path);
            }
        }

        /// <summary>
        /// After a successful import, the keys, DPI and light settings are sent to the mouse in
        /// that order; otherwise message 153 of the language list is shown.
        /// </summary>
        public void InputProfile()
        {
            try
            {

                string path, profileName;
                //打开文件
                OpenFileDialog openWindow = new OpenFileDialog();
                openWindow.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                openWindow.Filter = "Profile files (*.Profile)|*.Profile";
               
                openWindow.RestoreDirectory = true;
                if (openWindow.ShowDialog() == true)
                {
                    path = openWindow.FileName;
                    profileName = Path.GetFileNameWithoutExtension(openWindow.FileName);
    
                    if (Insert(path))
                    {
                        KeySetting();
                        DPISetting();
                        LightSetting();
                    }
                    else
                    {
                        OutBuffClass.ShowMsg(MyXml.liCurrentLan[153]);
                    }

                }
            }
            catch (Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// 插入Profile
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private bool Insert(string path)
        {
            try
            {
                DriverEntity item = SQLManage.InputProfile(path);
                if (item.Device == "MG630U-C")
                {
                    // The slot keeps its name and program link, as on a switch: the list,
                    // CurrentProfile and the rows keyed by name still match it.
                    item.ProfileName = DriverEntityList[CurMouseProfileIndex].ProfileName;
                    item.IsChooseLink = DriverEntityList[CurMouseProfileIndex].IsChooseLink;
                    item.linkName = DriverEntityList[CurMouseProfileIndex].linkName;
                    MyDirEntity = item;
                    foreach (var child in DriverEntityList) child.Apply = false;
                    MyDirEntity.Apply = true;
                    DriverEntityList[CurMouseProfileIndex] = MyDirEntity;
                    CmdMouse.BingdingData();
                    MouseLight.MyMain_LightSetting_event();
                    MouseAdv.MyMain_AdvancedSetting_event(MyDirEntity);
                    // Macros from the file are applied through Cmd after the pages are rebound.
                    Cmd.ApplyMacro(MyDirEntity.MacroList);
                }
                else return false;

            }
            catch (Exception)
            {

                return false;

            }
            return SQLManage.SaveMode(CurMouseProfileIndex, MyDirEntity);

        }
        /// <summary>
        /// Sends every key, not only empty ones, with a 100 ms gap between sends.
        /// </summary>
        private void KeySetting()
        {
            foreach (var item in MyDirEntity.Key_List)
            {
                OutBuffClass.MouseSendData(item);
                Thread.Sleep(100);
            }
        }
        /// <summary>
        /// Sends the current level, the X/Y values, the number of levels and the report rate, in
        /// that order. Convert.ToByte throws if CurrentDPILv is outside 0–255.
        /// </summary>
        public void DPISetting()
        {
            OutBuffClass.SettingDPI(Convert.ToByte(MyDirEntity.CurrentDPILv));
            OutBuffClass.SettingDPIXY();
            OutBuffClass.SettingDPISwitch((byte)MyDirEntity.DPIMaxLv);
            OutBuffClass.SettingRP();
        }


        /// <summary>
        /// The byte cast keeps only the low 8 bits of Brightness.
        /// </summary>
        public void LightSetting()
        {
            OutBuffClass.SettingLight();
            OutBuffClass.SettingBrightness((byte)MyDirEntity.Brightness);

        }

        /// <summary>
        /// After confirmation, the mouse's slot is reset on the device, and the entity is then made
        /// to match.
        /// </summary>
        private void btnDefault_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var confirmDialog = new ifMsg(MyXml.liCurrentLan[71]);
            confirmDialog.Owner = this;
            if (confirmDialog.ShowDialog() == true)
            {
                OutBuffClass.DefaultFuc(4,(byte)CurMouseProfileIndex);
                // The current profile takes the factory values the mouse now has, is stored and
                // shown on the key and light pages (the DPI window reads it when it opens).
                DefaultKey();
                DefaultDPI();
                MouseLight.lightMode1.DefaultLight();
                SQLManage.SaveMode(CurMouseProfileIndex, MyDirEntity);
                CmdMouse.BingdingData();
                MouseLight.MyMain_LightSetting_event();
            }
        }

        //恢复出厂设置
        public void DefaultKey()
        {
            foreach (var item in MyDirEntity.Key_List)
            {
                switch (item.KeyIndex)
                {
                    case 0:
                        item.KeyID = Entity_MouseProfile.LeftBtnDefault;
                        item.Byte1 = 0;
                        item.Byte2 = 0;
                        item.Byte3 = 0;
                        item.Byte4 = 0;
                        break;
                    case 1:
                        item.KeyID = Entity_MouseProfile.RightBtnDefault;
                        item.Byte1 = 0;
                        item.Byte2 = 0;
                        item.Byte3 = 0;
                        item.Byte4 = 0;
                        break;
                    case 2:
                        item.KeyID = Entity_MouseProfile.MiddleBtnDefault;
                        item.Byte1 = 0;
                        item.Byte2 = 0;
                        item.Byte3 = 0;
                        item.Byte4 = 0;
                        break;
                    case 3:
                        item.KeyID = Entity_MouseProfile.WheelFrontDefault;
                        item.Byte1 = 0;
                        item.Byte2 = 0;
                        item.Byte3 = 0;
                        item.Byte4 = 0;
                        break;
                    case 4:
                        item.KeyID = Entity_MouseProfile.WheelBehindDefault;
                        item.Byte1 = 0;
                        item.Byte2 = 0;
                        item.Byte3 = 0;
                        item.Byte4 = 0;
                        break;
                    case 5:
                        item.KeyID = Entity_MouseProfile.K4BtnDefault;
                        item.Byte1 = 0;
                        item.Byte2 = 0;
                        item.Byte3 = 0;
                        item.Byte4 = 0;
                        break;
                    case 6:
                        item.KeyID = Entity_MouseProfile.K5BtnDefault;
                        item.Byte1 = 0;
                        item.Byte2 = 0;
                        item.Byte3 = 0;
                        item.Byte4 = 0;
                        break;
                    case 7:
                        item.KeyID = Entity_MouseProfile.DPIBtnDefault;
                        item.Byte1 = 0;
                        item.Byte2 = 0;
                        item.Byte3 = 0;
                        item.Byte4 = 0;
                        break;
                    case 8:
                        item.KeyID = Entity_MouseProfile.ProfileBtnDefault;
                        item.Byte1 = 0;
                        item.Byte2 = 0;
                        item.Byte3 = 0;
                        item.Byte4 = 0;
                        break;
                    default:
                        break;
                }
                OutBuffClass.MouseSendData(item);
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Sets five fixed X/Y pairs, DPIMaxLv 4, CurrentDPILv 1, ReportRate 0 and clears
        /// SwitchDPIXY, then sends them all through DPISetting.
        /// </summary>
        public void DefaultDPI()
        {
            MyDirEntity.DPI1_X = 7;
            MyDirEntity.DPI1_Y = 7;
            MyDirEntity.DPI2_X = 15;
            MyDirEntity.DPI2_Y = 15;
            MyDirEntity.DPI3_X = 39;
            MyDirEntity.DPI3_Y = 39;
            MyDirEntity.DPI4_X = 63;
            MyDirEntity.DPI4_Y = 63;
            MyDirEntity.DPI5_X = 119;
            MyDirEntity.DPI5_Y = 119;
            MyDirEntity.DPIMaxLv = 4;
            MyDirEntity.CurrentDPILv = 1;
            MyDirEntity.ReportRate = 0;
            for (int i = 0; i < MyDirEntity.SwitchDPIXY.Length; i++) MyDirEntity.SwitchDPIXY[i] = 0;
            DPISetting();
        }

        public void DefualtLight()
        {
 
        }

        public void LightByte()
        {
     
        }
        public void DefaultSystemSetting()
        {
    
        }
        /// <summary>
        /// Each page button's Tag holds its tab index and must parse as an Int16. Tab 2 also calls
        /// OutBuffClass.GetMacroLeight. Only tab 0 shows the profile grid and the main background.
        /// </summary>
        private void btnMouse_Checked(object sender, RoutedEventArgs e)
        {
        
            tabMain.SelectedIndex = (int)Convert.ToInt16((sender as RadioButton).Tag);
            if (tabMain.SelectedIndex == 2)
            {
                OutBuffClass.GetMacroLeight();
            }
            ImageBrush tempIB = new ImageBrush();
            if (tabMain.SelectedIndex > 0)
            {
                ProfileGrid.Visibility = Visibility.Hidden;
                tempIB.ImageSource =
                    new BitmapImage(new Uri(SwtichNoFindPage));

                this.Background = tempIB;
            }
            else
            {
                ProfileGrid.Visibility = Visibility.Visible;
                tempIB.ImageSource =
                    new BitmapImage(new Uri(SwitchMainPage));
                this.Background = tempIB;
            }


        }

        /// <summary>
        /// The button's Tag picks a link that Process.Start opens with the default handler; 3 and
        /// other values do nothing.
        /// </summary>
        private void imageButton_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            string Url = string.Empty;
            imageButton linkButton = sender as imageButton;
            switch (Convert.ToInt16(linkButton.Tag))
            {
                case 0:
                    Process.Start("http://www.fuhlenstyle.example/");
                    break;
                case 1:
                    Process.Start("http://www.fuhlenstyle.example/view/zty.html");
                    break;
                case 2:
                    Process.Start("https://weibo.com/p/0000000000000000/home?from=page_100606&mod=TAB&is_all=1");
                    break;
                case 3:

                    break;
                default:

                    break;
            }
        }

        private void btnFW_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            FrmMessageList frMsgList = new FrmMessageList();
            frMsgList.Show();
        }

        private void rd_Local_Checked(object sender, RoutedEventArgs e)
        {

        }
        //将Byte[]转换图片显示
        public BitmapImage ConventImg(byte[] value)
        {
            MemoryStream ms = new MemoryStream(value);
            ms.Seek(0, SeekOrigin.Begin);
            BitmapImage image = new BitmapImage();
            image.BeginInit();
            image.StreamSource = ms;
            image.EndInit();
            return image;
    
        }

        private void button_Click(object sender, RoutedEventArgs e)
        {
            new TEST().ShowDialog();
        }

        /// <summary>
        /// The tray icon is hidden and then the process is killed, which ends the background
        /// threads and any pending work at once instead of a normal shutdown.
        /// </summary>
        private void main_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            NotifyIcon.Visible = false;
            Process.GetCurrentProcess().Kill();
        }
    }
    #endregion
}
