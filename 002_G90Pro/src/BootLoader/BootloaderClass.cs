/*
 * Runs firmware updates through a bootloader host library. A port table reports device selection
 * changes to Selection_SelectionChanged. When a bootloader port appears, that handler creates and
 * stores a transport, validates the update file, key and options, and sets the mode flags.
 * ExecuteUpdate sends a HID command asking the device to enter bootloader mode. ExecuteOperation
 * builds a host controller over the stored transport and PathFile, then relays start, progress and
 * completion through DelegateFormEvent and UpdateBarEvent. Call InitCyBootloaderTabel before
 * TableApplyFilter, and set PathFile before a port is selected.
 */
using System;
using CyDesigner.Common.Base;
using CyDesigner.Common.Transport.DataTransfer;
using CyDesigner.Common.Transport.GUI;
using CyDesigner.Common.Transport.Settings;
using CyDesigner.Common.Tools.CyBootLoaderHost;
using CyDesigner.Common.Transport;
using System.IO;
using System.Runtime.InteropServices;
using G90Pro;
namespace BootLoader
{
    public class BootloaderClass
    {
        public bool UpdateEnd = false;       //是否更新结束
        public bool TwoUpdate = false;        //标志是否为MT 切换至 AT时 连续更新 (AT)
        public bool IsBootLoaderMode = false;  //是否为bootloader模式
        public string PathFile;       //传入Bootloader升级文件路径
        /// <summary>
        /// Assigned only in UpdateDeviceConfiguration, so it stays null until a bootloader port has
        /// been selected without error; ExecuteOperation branches on that null.
        /// </summary>
        ICyTransportHandler m_transportHandler;
        /// <summary>
        /// Set true by the AT or TwoUpdate branches of the selection handler, and cleared when the
        /// selection has no port.
        /// </summary>
        public bool IsBootLoader = false;
        /// <summary>
        /// Built by InitCyBootloaderTabel; TableApplyFilter dereferences it, so the init call must
        /// come first.
        /// </summary>
        CyPortTable m_table;
        /// <summary>
        /// ExecuteUpdate sets AT once a bootloader command is sent successfully, and MT otherwise.
        /// </summary>
        public CyBootloaderUpdateMode m_CurrentMode = CyBootloaderUpdateMode.MT;

        public delegate void DelegateForm(UpdateAction action, string title,string BootloaderName,string Path);
        public event DelegateForm DelegateFormEvent;

        public delegate void UpdateBar(int Value);
        public event UpdateBar UpdateBarEvent;

        /// <summary>
        /// Windows platform call used only by IsConnectInternet.
        /// </summary>
        [DllImport("wininet.dll", EntryPoint = "InternetGetConnectedState")]
        public extern static bool InternetGetConnectedState(int Description, int ReservedValue);

        public void AddHelp()
        {
            CyApp App = CyApp.GetCurrentApp();

        }

        public void InitCyBootloaderTabel()
        {
            // The table invokes Selection_SelectionChanged whenever the chosen port changes; the
            // same settings object is passed for both settings parameters.
            m_table = new CyPortTable(CyBootloaderHostController.SUPPORTED_PROTOCOLS,
                Selection_SelectionChanged, BootLoaderHostSettings, BootLoaderHostSettings);
        }

        public static CyBootLoaderHostSettings BootLoaderHostSettings
        {
            // Fetched from the application on each access rather than cached.
            get { return CyApp.AquireSettings<CyBootLoaderHostSettings>(); }
        }
        CyTransportOptions TransportOptions
        {
            get
            {
                // Null both when no transport exists yet and when its options object is not a
                // CyTransportOptions.
                if (m_transportHandler != null)
                {
                    return m_transportHandler.Options as CyTransportOptions;
                }
                return null;
            }
        }

        public enum UpdateAction { 进入Bootloader, 升级开始,升级错误,升级完成 };
        public enum CyBootloaderUpdateMode
        {
            MT,
            AT,
            NONE
        }


        public void Message(UpdateAction action,string title,string Device,string Path)
        {
            if (DelegateFormEvent != null)
            {
                DelegateFormEvent(action, title, Device, Path);
            }
        }

        /// <summary>
        /// Handles three cases: a port with an OK error creates the transport; a port with an error
        /// sends the go-to-bootloader command; no port clears the bootloader flags.
        /// </summary>
        void Selection_SelectionChanged(object sender, CyPortSelectionChangedArgs e)
        {
 
            CyErr Error = e.Err;
            CyPort Port = e.Port;
            ICyTransportHandler transportHandler = null;
            if (Port != null)
            {
                if (e.Err.IsOk)
                {
                    try
                    {
                        // These flags are set before the transport is created, so they stay set
                        // even if creation throws and the catch returns.
                        UpdateEnd = false;
                        IsBootLoaderMode = true;
                        transportHandler = e.Port.CreateTransportHandler(BootLoaderHostSettings);
                        UpdateDeviceConfiguration(transportHandler);
                        UpdateCommandEnablement();
                        // First bootloader arrival after an AT request: it is marked as bootloader
                        // without changing the mode.
                        if (this.m_CurrentMode== CyBootloaderUpdateMode.AT && IsBootLoader==false && TwoUpdate==false)
                        {
                            IsBootLoader = true;
                            m_CurrentMode = CyBootloaderUpdateMode.AT;
                        }
                        else if(TwoUpdate==true)
                        {
                            IsBootLoader = true;
                            m_CurrentMode = CyBootloaderUpdateMode.MT;
                        }
                    }

                    catch (Exception)
                    {
                        return;
                    }

                }
                else
                {
                    // Only the command byte at the Parameter offset is set; every other byte stays
                    // zero.
                    byte[] buffer = new byte[65];
                    buffer[(int)ReportOffset.Parameter] = (byte)CmdRpt.去BootLoader;
                    MainWindow.MyHID.SendToDevice64(buffer);   //发送去Bootloader命令
                    //没有感知到Bootloader设备
                }
            }
            else
            {
                IsBootLoader = false;
                IsBootLoaderMode = IsBootLoader;
                //产品设备
            }
        }

        void UpdateDeviceConfiguration(ICyTransportHandler transportHandler)
        {
            // I2C handlers are wrapped before being stored, so m_transportHandler holds the
            // wrapper rather than the raw handler.
            if (transportHandler is CyI2cTransportHandler)
            {
                transportHandler = new CyI2cTransportWrapper(transportHandler as CyI2cTransportHandler);
            }
            m_transportHandler = transportHandler;
            if (TransportOptions != null)
            {
                ((System.Windows.Forms.Control)TransportOptions).Dock = System.Windows.Forms.DockStyle.Fill;
                // Detaching before attaching keeps the handler from being added twice when the
                // same options object is reselected.
                TransportOptions.OnOptionsChanged -= HandleTransportOptionsChanged;
                TransportOptions.OnOptionsChanged += HandleTransportOptionsChanged;
            }
        }

        void UpdateCommandEnablement()
        {
            // The checks run in order (file, then key, then options), and each runs only if the
            // previous one passed; any exception is swallowed.
            try
            {
                CyErr error = CyErr.Ok;
                if (error.IsOk)
                {
                    error = CyBootloaderHostController.ValidateCyacdFile(PathFile);
                }
                if (error.IsOk)
                {
                    CyRsltOrErr<Byte[]> rsltOrErr = GetSecurityKeyAsByteArray();
                    error = rsltOrErr.Error;
                    if (error.IsOk)
                    {
                        error = CyBootloaderHostController.ValidateScrtKey(rsltOrErr.Value);
                    }
                }
                if (error.IsOk)
                {
                    error = CyBootloaderHostController.ValidateOptions(TransportOptions);
                }
            }
            catch (Exception)
            {
            }
        }

        CyRsltOrErr<byte[]> GetSecurityKeyAsByteArray()
        {
            // Returns a result that wraps a null byte array with no error; ExecuteOperation passes
            // that value to the controller as the key.
            CyErr error = CyErr.Ok;
            byte[] secKeyRslt = null;
            CyRsltOrErr<byte[]> ret = null;
            if (error.IsOk)
            {
                ret = new CyRsltOrErr<byte[]>(secKeyRslt);
            }
            return ret;
        }

        public  void ExecuteUpdate() //到Bootloader 模式
        {
            //已经在BootLoader 模式下不重复发送
            if (IsBootLoaderMode == false)
            {
                // Sent only when the device is not already in bootloader mode. A failed send is
                // retried once: false then true gives AT, and two failures leave MT.
                byte[] buffer = new byte[65];
                buffer[(int)ReportOffset.Parameter] = (byte)CmdRpt.去BootLoader;
                m_CurrentMode = (MainWindow.MyHID.SendToDevice64(buffer)) ? CyBootloaderUpdateMode.AT : CyBootloaderUpdateMode.MT;
                if (m_CurrentMode == CyBootloaderUpdateMode.MT)
                {
                    m_CurrentMode = (MainWindow.MyHID.SendToDevice64(buffer)) ? CyBootloaderUpdateMode.AT : CyBootloaderUpdateMode.MT;
                }

            }
        }

        /// <summary>
        /// 执行升级Bootloader指令
        /// </summary>
        public void ExecuteOperation(CyBootloadAction action)
        {
            try
            {
                CyRsltOrErr<byte[]> rsltOrErr = GetSecurityKeyAsByteArray();
                CyErr error = rsltOrErr.Error;
                // Application id 0 is passed to the controller.
                byte appId = 0;


                // The controller reports progress through ProgressUpdate and completion through
                // ActionFinished; its log messages go to LogEvent.
                CyBootloaderHostController bootController = new CyBootloaderHostController(m_transportHandler,
                    PathFile, rsltOrErr.Value, appId,
                    new Action<String>(LogEvent),
                    new Action(ActionFinished),
                    new Action<Int32>(ProgressUpdate));

                // If no bootloader transport exists, TwoUpdate is set and the device is asked to
                // enter bootloader mode. A later selection event then takes the TwoUpdate branch.
                if (bootController.m_transportHandler != null)
                {
                    error = bootController.ValidateSettings();
                    // The start message is sent only after the settings validate; a failed
                    // validation reports nothing.
                    if (error.IsOk)
                    {
                        Message(UpdateAction.升级开始, "", "", "");
                        bootController.ExecuteOperation(action);
                    }
                }
                else
                {
                    TwoUpdate = true; //双重更新，MT 转 AT
                    ExecuteUpdate();
                }

            }
            catch (Exception)
            {
                // The update did not run: the window learns it ended short of a full bar.
                Message(UpdateAction.升级完成, "", "", "");
            }
        }

        void RemoveCurrentSettings()
        {
            if (TransportOptions != null)
            {
                // Detaches the change handler and then saves the options.
                TransportOptions.OnOptionsChanged -= HandleTransportOptionsChanged;
                TransportOptions.SaveSettings();
            }
        }

        void HandleTransportOptionsChanged(object sender, EventArgs e)
        {
            // Any change to the options reruns the validation chain.
            UpdateCommandEnablement();
        }

        /// <summary>
        /// 手动更新状态设备端口列表
        /// </summary>
        public void TableApplyFilter()
        {
            m_table.ApplyFilter();
        }

        void LogEvent(string message)
        {
        }

        void ActionFinished()
        {
            // Passes a title string together with the 升级完成 action to subscribers.
            Message(UpdateAction.升级完成, "更新完成", "", "");
        }
       
        void ProgressUpdate(int percent)
        {
            //更新进度
            if (UpdateBarEvent != null)
            {
                UpdateBarEvent(percent);
            }
        }

        public static bool IsConnectInternet()
        {
            int dwFlag = 0;
            // Returns the Windows connectivity result directly, with 0 passed as the first
            // argument.
            if (!InternetGetConnectedState(dwFlag, 0))
               return false;
            else
               return true;
        }
    }
}
