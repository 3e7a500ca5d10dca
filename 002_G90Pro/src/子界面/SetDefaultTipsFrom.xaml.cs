/*
 * A small borderless tip window that shows canvas1 once loaded and then closes itself after four
 * seconds. It also closes at once when the OK button is pressed, and a left-button press anywhere
 * else drags it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace G90Pro.子界面
{
    /// <summary>
    /// SetDefaultTipsFrom.xaml 的交互逻辑
    /// </summary>
    public partial class SetDefaultTipsFrom : Window
    {
        public DispatcherTimer timer = new DispatcherTimer();
        public SetDefaultTipsFrom()
        {
            InitializeComponent();
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // 4000 ms gives the four-second display time before timer_Tick fires.
            timer.Interval = TimeSpan.FromMilliseconds(4000);
            timer.Tick += new EventHandler(timer_Tick);
            timer.Start();
            canvas1.Visibility = System.Windows.Visibility.Visible;
        }
        public void timer_Tick(object sender, EventArgs e)
        {
            // Stopping first keeps the timer from ticking again for a window that is closing.
            timer.Stop();
            this.Close();
        }

        private void btnOK_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the press handled stops other handlers later on its route from acting on it.
            e.Handled = true;
            Close();
        }
        private void Window_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is actually down, so it runs only in that
            // state.
            if (e.ButtonState == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }
        private void btnOK_PreviewMouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
    }
}
