/*
 * Shows a small button window beside a given screen point that closes itself once the mouse
 * leaves. The close only takes effect after a 1.5-second grace period and not while its command
 * dialog is visible.
 */
using System.Windows;
using System.Windows.Input;

namespace G90Pro.Control
{
    /// <summary>
    /// ShowImageButton.xaml 的交互逻辑
    /// </summary>
    public partial class ShowImageButton : Window
    {
        delegate void UpdateTimer();
        子界面.ShowCmd Cmd;
        System.Threading.Timer timer;
        bool IsExit = false;
        public ShowImageButton(double x,double y)
        {
            InitializeComponent();
            // The callback runs on a thread-pool thread, so it only posts work to the UI
            // dispatcher.
            timer = new System.Threading.Timer(Timer_Tick);
            // The first tick comes after 1500 ms and disposes the timer.
            timer.Change(1500, 4000);
            // The window's top-left sits 150 left of and 40 above the point: (500,300) gives Left
            // 350, Top 260.
            this.Top = y-40;
            this.Left = x-150;
        }
        void Timer_Tick(object state)
        {
            this.Dispatcher.BeginInvoke(new UpdateTimer(AllowCloseOnLeave));
        }
        void AllowCloseOnLeave()
        {
            IsExit = true;
            timer.Dispose();
        }

        private void Window_MouseLeave(object sender, MouseEventArgs e)
        {
            if (IsExit)
            {
                // While the dialog is visible, leaving does not close this window.
                if (this.Cmd != null && !Cmd.IsVisible)
                {
                    this.Close();
                }
                else if (this.Cmd == null)
                    this.Close();
            }
            ((MainWindow)this.Owner).Activate(); //MainWindow  窗口设置为活动窗口
        }

        private void btnSetting_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            // Stored so the mouse-leave handler can check the dialog's visibility.
            this.Cmd = new 子界面.ShowCmd();
            this.Cmd.Owner = this;
            this.Cmd.ShowDialog();
        }
    }
}
