/*
 * Shows a draggable window with close and save buttons, each acting on mouse-up. Save closes it
 * with DialogResult true. Close leaves DialogResult unset, so ShowDialog returns false.
 */
using System.Windows;
using System.Windows.Threading;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Forms;
using System.IO.Ports;

namespace G90Pro.子界面
{
    /// <summary>
    /// Interaction logic for SilenceHeightSetting.xaml
    /// </summary>
    public partial class SilenceHeightSetting : Window
    {
        public SilenceHeightSetting()
        {
            InitializeComponent();

        }

        private void Window_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.DragMove();//拖动窗口
        }

      

        private void btnClose_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Marking the press handled stops it from bubbling to the window's drag handler, so
            // clicking the button does not start a window drag.
            e.Handled = true;
          
        }

        private void btnClose_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.Close();
        }

        private void btnSave_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void btnSave_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }
    }
}
