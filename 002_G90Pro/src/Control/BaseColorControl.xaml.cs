/*
 * Turns clicks on the control's Border elements into a ColorChanged event. The press is marked
 * handled, and on release the clicked Border is passed as the event sender, so subscribers read
 * the chosen color from it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace G90Pro.Control
{
    /// <summary>
    /// BaseColorControl.xaml 的交互逻辑
    /// </summary>
    public partial class BaseColorControl : UserControl
    {
        public BaseColorControl()
        {
            InitializeComponent();
        }
        public event EventHandler ColorChanged;


        protected virtual void OnColorChanged(EventArgs e,Border border)
        {
            if (this.ColorChanged != null)
            {
                ColorChanged(border, e);
            }
        }


        private void Border_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the preview press handled stops the normal MouseLeftButtonDown from reaching
            // handlers below.
            e.Handled = true;
        }

        private void Border_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Border border = sender as Border;
            // The `as` cast yields null when the sender is not a Border, and null is then passed
            // on as the sender.
            OnColorChanged(EventArgs.Empty,border);
        }
    }
}
