/*
 * Runs a firmware update window. On load it shows the current firmware version taken from the
 * shared HID object. The OK handler chooses its path from endthreadMouse. When that is false and
 * the button shows the update-now label, it sets the firmware file path, swaps the buttons for the
 * progress canvas and sends a start report on a background thread. When it is true, it makes the
 * same UI change without sending anything, but only if isMouseUpdate is set. Closing the window
 * always calls the main window's ExitDriver.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Controls;
using System.Windows.Input;
using System.Threading;
using System.Windows.Forms;
using PSoC1_USB_Bootloader_Host;
using CyUSB;
using G90Pro.Cmd;


namespace G90Pro.子界面
{
    /// <summary>
    /// Interaction logic for UpdateFW.xaml
    /// </summary>
    public partial class UpdateFW : Window
    {
        private static ThreadStart et;
        public int Index = 0;
        public string fName = string.Empty; 

        public PSoC1_USB_Bootloader_Host.CUSBBootloader Bootloader;//固件下载
        public string devicePath = string.Empty;
        private CyHidDevice _hidDevice;//USB设备
        public USBDeviceList _hidDevices;//USB设备

        public UpdateFW(  )
        {
            InitializeComponent();
         
        }
        
        private void btnOK_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            e.Handled = true;
            // Closes without starting an update; the Closing handler still calls ExitDriver.
            this.Close(); 
        }

        private void Window_PreviewMouseLeftButtonDown( object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (e.ButtonState == System.Windows.Input.MouseButtonState.Pressed)
            this.DragMove();//拖动窗口
        }

        public void Error()
        {
            // Restores the retry state: progress is reset and hidden and both buttons are shown
            // again, so the OK handler can start over.
            txt.Text = "更新失败，请点击再次更新。";
            progressBarCount.Value = 0;
            progressBarCount.Visibility = Visibility.Hidden;
            btnOK.Visibility = Visibility.Visible;
            btnCancel.Visibility = Visibility.Visible;
        }

        private void btnOK_PreviewMouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            if (!MainWindow.MyHID.endthreadMouse)
            {
            if (btnOK.Text.Contains("立即更新"))
            {
          
            // The firmware file is expected in the application's startup folder under a fixed
            // name.
            fName = System.Windows.Forms.Application.StartupPath + "\\" +"MG633UV1.1.dld";
            btnOK.Visibility = Visibility.Hidden;
            btnCancel.Visibility = Visibility.Hidden;
            canvas1.Visibility = Visibility.Visible;
            txt.Text = "请稍候，正在加载数据。";

              // The device write runs off the UI thread, and report[0] stays 0 ahead of the data
              // bytes.
              Thread sendThread = new Thread(() =>
                    {
                        byte[] report = new byte[65];
                        report[0] = 0;
                        report[1] = 10;
                        report[2] = 10;
                        report[3] = 20;
                        MainWindow.MyHID.SendToDevice64(report);
                    });
              sendThread.Start();

            }
            else
            {
            ((MainWindow)System.Windows.Application.Current.MainWindow).ExitDriver();
            }
            }
            else
            {
                if (MainWindow.MyHID.isMouseUpdate)
                {
                    fName = System.Windows.Forms.Application.StartupPath + "\\" + "MG633UV1.1.dld";
                    btnOK.Visibility = Visibility.Hidden;
                    btnCancel.Visibility = Visibility.Hidden;
                    canvas1.Visibility = Visibility.Visible;
                    txt.Text = "请稍候，正在加载数据。";
                }
                else
                {
                OutBuffClass.ShowMsg("没有发现该设备。");
                }
                
            }
        }

        private void GetFWVer()
        {
            if (MainWindow.MyHID != null)
            {
                // Each hex digit becomes one version part. For example, FWver 0x12 gives "12",
                // then "1 2", then V1.2, and a three-digit value such as 0x105 gives V1.0.5.
                string verStr = MainWindow.MyHID.FWver.ToString("X2");
                char[] verChars = verStr.ToCharArray();
                verStr = string.Empty;
                foreach (char verChar in verChars)
                {
                    verStr = verStr + verChar + " ";
                }
                string version = verStr.Trim().Replace(' ', '.');
                txtVer.Text = "当前固件版本:" + "V" + version;
            }
        }

        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            GetFWVer();
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ((MainWindow)System.Windows.Application.Current.MainWindow).ExitDriver();
        }
        
    }
}
