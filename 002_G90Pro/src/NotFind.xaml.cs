/*
 * Notice window that can be dragged by any left press and is hidden instead of destroyed when
 * closed, so the same instance can be shown again.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace G90Pro
{
    /// <summary>
    /// NotFind.xaml 的交互逻辑
    /// </summary>
    public partial class NotFind : Window
    {
        public NotFind()
        {
            InitializeComponent();
        }

        public event MainHidd MainHidd_event;

        #region 关闭
        private void btnOK_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            this.Close();
        }

        #region 托拽
        private void Window_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ButtonState == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }
        #endregion

        /// <summary>
        /// Every close is cancelled and turned into Hide, including the one from the OK button's
        /// Close call. MainHidd_event is then raised if anything subscribed.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            this.Hide();
            e.Cancel = true;
            if (MainHidd_event != null)
                MainHidd_event();
        }
        public delegate void MainHidd();
        #endregion
    }
}
