/*
 * Shows a dialog for the mouse wheel speed, a value from 0 to 100, and a switch that turns wheel
 * scrolling into page flipping. The constructor loads the stored values for
 * MainWindow.CurrentProfile, or a system value when none are stored, and puts them into the slider
 * and check box. Saving clamps the text box, then starts a thread whose work runs back on the UI
 * thread: it reads the controls, updates MainWindow.MyDirEntity, passes the setting to
 * OutBuffClass.WheelSetting, stores it with SQLManage.SaveRoller and closes the window. A
 * one-second timer, restarted by each key, moves focus away from the text box and back once typing
 * pauses.
 */
using System;
using System.Threading;
using System.Windows.Input;
using System.Windows.Media;
using System.Text.RegularExpressions;
using System.Windows;
using G90Pro.Cmd;
using Common;
using System.Windows.Threading;
using G90Pro.Control;

namespace G90Pro.MainTab
{
    public partial class RollerSetting : Window
    {
        /// <summary>
        /// Started by txtWheel_KeyUp and stopped in timer_Tick, so it fires once per pause; its
        /// interval and handler are set in ScrollLoad.
        /// </summary>
        public DispatcherTimer timer = new DispatcherTimer();

        /// <summary>
        /// Holds the loaded speed and, after saving, the rounded slider value, even when page mode
        /// is on.
        /// </summary>
        public int WheelSpeed = 0;
        public int WheelPage = 0;

        public RollerSetting()
        {
            InitializeComponent();
            // ScrollLoad must run before sliderInitValue, which reads the two fields it fills.
            ScrollLoad();
            sliderInitValue();
        }
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

        }

        private void btnClose_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }
        private void btnClose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marks the press handled so it does not travel on to parent elements; the close
            // happens on release.
            e.Handled = true;
        }
        public void ScrollLoad()
        {
            //从数据库中读取滚轮设置
            System.Data.DataTable dt = SQLManage.SelectData(MainWindow.MyDirEntity, SQLManage.SaveType.Roller, MainWindow.CurrentProfile);
            // With no stored row WheelPage keeps 0, so page flipping starts off.
            if (dt.Rows.Count > 0)
            {
                // Column 0 is the speed, column 1 the page flag.
                WheelSpeed = Convert.ToInt16(dt.Rows[0][0]);
                WheelPage = Convert.ToInt16(dt.Rows[0][1]);
            }
            else
            {
                int scrollLines = 0;
                // The call writes its result into scrollLines through the ref argument; if it
                // writes nothing the speed stays 0.
                Common.FileIO.SystemParametersInfo(104, 0, ref scrollLines, 0);
                WheelSpeed = scrollLines;
            }
            // Only the speed is copied here; ApplyWheel sets both speed and page flag.
            MainWindow.MyDirEntity.WheelSpeed = WheelSpeed;


            timer.Interval = TimeSpan.FromMilliseconds(1000);
            // ScrollLoad is public, and each call adds another Tick subscription.
            timer.Tick += new EventHandler(timer_Tick);
        }
        /// <summary>
        /// 设置slider控件的控件
        /// </summary>
        public void sliderInitValue()
        {

            // Out-of-range values are mapped: 150 gives 100, -1 gives 3, and 0 to 100 pass through
            // in the check at the end.
            if (WheelSpeed > 100)
            {
                slider1.Value = 100;
            }
            if (WheelSpeed < 0)
            {
                slider1.Value = 3;
            }
            //滚屏翻页状态显示
            if (WheelPage == 0)
            {
                chePage.IsChecked = false;
            }
            else
            {
                chePage.IsChecked = true;

            }
            if (WheelSpeed >= 0 && WheelSpeed <= 100)
            {
                slider1.Value = WheelSpeed;
            }

        }
        /// <summary>
        /// 滚屏灵敏度的值确定
        /// </summary>
        public void ApplyWheel()
        {
            // Invoke runs the body synchronously on the UI thread, as it reads and closes
            // controls; the worker thread only waits for it.
            this.Dispatcher.Invoke(() =>
            {
                int WheelSpeedValue = 0;
                //滚屏翻页
                if (chePage.IsChecked == true)
                {
                    // In page mode -1 goes to the device call instead of a speed, while WheelSpeed
                    // below still takes the slider value.
                    WheelSpeedValue = -1;
                }
                else
                {
                    // Convert.ToInt16 rounds a fractional value to the nearest whole number,
                    // halves to even: 2.5 gives 2, 3.5 gives 4.
                    WheelSpeedValue = Convert.ToInt16(slider1.Value);
                }
                WheelSpeed = Convert.ToInt16(slider1.Value);
                MainWindow.MyDirEntity.WheelSpeed = WheelSpeed;
                // Stored as 0 or 1, which sliderInitValue turns back into the check box state.
                MainWindow.MyDirEntity.WheelPage = chePage.IsChecked == false ? 0 : 1;
                OutBuffClass.WheelSetting((bool)chePage.IsChecked, WheelSpeedValue);
                // Runs only after MyDirEntity holds both new values.
                SQLManage.SaveRoller();
                this.Close();
            });

        }

        private void btnSave_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }



        private void txtWheel_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Return)
            {
                // Restarting on every key makes timer_Tick fire only after typing has paused
                // for one second. Return does the same focus bounce at once.
                timer.Stop();
                timer.Start();
                return;
            }
            slider1.Focus();
            txtWheel.Focus();
        }

        private void tb_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            Regex re = new Regex("[^0-9]+");
            // Any character outside 0 to 9, such as a minus sign or decimal point, makes IsMatch
            // true and the input is dropped.
            e.Handled = re.IsMatch(e.Text);
        }

        public void timer_Tick(Object sender, EventArgs e)
        {
            slider1.Focus();
            txtWheel.Focus();
            timer.Stop();
        }

        private void chePage_Checked(object sender, RoutedEventArgs e)
        {
            // In page mode the speed controls are disabled, since ApplyWheel then sends -1
            // whatever the slider shows.
            slider1.IsEnabled = false;
            txtWheel.IsEnabled = false;
        }

        private void chePage_Unchecked(object sender, RoutedEventArgs e)
        {
            slider1.IsEnabled = true;
            txtWheel.IsEnabled = true;
        }

        private void txtWheel_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            txtWheel.Focus();
        }

        /// <summary>
        /// 恢复默认按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDefault_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Resets to speed 3 with page mode off; nothing is stored until Save.
            slider1.Value = 3;
            chePage.IsChecked = false;
            txtWheel.Text = slider1.Value + "";
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            FontSize();
        }

        public void FontSize()
        {
            // Texts come from the current language list, indexed by the LanSet enum.
            smallIconButton1.Text = MyXml.liCurrentLan[(int)MyXml.LanSet.滚轮灵敏度];
            btnDefault.Text = MyXml.liCurrentLan[(int)MyXml.LanSet.恢复默认];
            btnSave.Text = MyXml.liCurrentLan[(int)MyXml.LanSet.保存];
            labPage.Text = MyXml.liCurrentLan[(int)MyXml.LanSet.滚轮翻页功能];
            smallIconButton1.FontFamily =new  FontFamily(MyXml.FontFamily);
            btnDefault.FontFamily = new FontFamily(MyXml.FontFamily);
            btnSave.FontFamily = new FontFamily(MyXml.FontFamily);
            labPage.FontFamily = new FontFamily(MyXml.FontFamily);
        }

        private void btnSave_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Clamp before the thread starts: empty, non-numeric or negative becomes 1, above 100
            // (also digits too long for an int) becomes 100.
            int wheel;
            if (!int.TryParse(this.txtWheel.Text, out wheel))
            {
                this.txtWheel.Text = Regex.IsMatch(this.txtWheel.Text, "^[0-9]+$") ? "100" : "1";
            }
            if (Convert.ToInt32(this.txtWheel.Text) > 100)
            {
                this.txtWheel.Text = "100";
            }
            if (Convert.ToInt32(this.txtWheel.Text) < 0)
            {
                this.txtWheel.Text = "1";
            }
            // ApplyWheel reads slider1.Value, not the text, and returns to the UI thread itself.
            new Thread(new ThreadStart(ApplyWheel)).Start();
        }

        private void txtWheel_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            Regex re = new Regex("[^0-9]+");
            e.Handled = re.IsMatch(e.Text);
            // Preview input fires before the typed character is added, so these checks see the old
            // text. Typing "5" after "10" still leaves "105", which the save handler clamps again.
            // Empty or pasted non-numeric text is left to the save handler, so a digit typed into
            // an empty box is kept as typed.
            int wheel;
            // Returning here avoids Convert.ToInt32, which would throw on empty or non-numeric
            // text.
            if (!int.TryParse(this.txtWheel.Text, out wheel))
            {
                return;
            }
            if (Convert.ToInt32(this.txtWheel.Text) > 100)
            {
                this.txtWheel.Text = "100";
            }
            if (Convert.ToInt32(this.txtWheel.Text) < 0)
            {
                this.txtWheel.Text = "1";
            }
        }
    }
}
