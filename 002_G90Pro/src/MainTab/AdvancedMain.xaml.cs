/*
 * Code-behind for the advanced settings tab. Most of its handlers open a modal settings dialog
 * owned by the application's main window when a button is released, while the matching press
 * handlers mark the press as handled. The driver entity stored by MyMain_AdvancedSetting_event is
 * the only shared state, and only the dialog opened in BigIconButton_PreviewMouseLeftButtonUp_1
 * receives it, so that event should fire before that button is used. FontSetting fills the button
 * captions from the current language list when the control loads.
 */
using G90Pro.Cmd;
using G90Pro.子界面;
using Newtonsoft.Json.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Util.Controls;

namespace G90Pro.MainTab
{
    /// <summary>
    /// AdvancedMain.xaml 的交互逻辑
    /// </summary>
    public partial class AdvancedMain : UserControl
    {
        /// <summary>
        /// Starts as an empty entity and is swapped for the caller's entity by
        /// MyMain_AdvancedSetting_event; whatever instance is held at click time is what
        /// MouseJduSetting gets.
        /// </summary>
        public DriverEntity MyDriverEntity = new DriverEntity();
        public AdvancedMain()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Replaces the stored entity reference rather than copying its fields.
        /// </summary>
        public void MyMain_AdvancedSetting_event(DriverEntity en)
        {
            MyDriverEntity = en;
        }
        private void BigIconButton_MouseEnter(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Clears the shared preview image when the pointer leaves a button; the enter handler sets
        /// nothing.
        /// </summary>
        private void BigIconButton_MouseLeave(object sender, MouseEventArgs e)
        {
            img.Source = null;
        }

        private void BigIconButton_MouseLeftButtonDown_3(object sender, MouseButtonEventArgs e)
        {
            // ShowDialog blocks until the dialog closes, and setting Owner first keeps the dialog
            // tied to the main window.
            SilenceHeightSetting shwnd = new SilenceHeightSetting();
            shwnd.Owner = Application.Current.MainWindow;
            shwnd.ShowDialog();
        }
        

        /// <summary>
        /// Marking the press handled stops it from reaching later handlers on the route that do not
        /// ask for handled events.
        /// </summary>
        private void BigIconButton_MouseLeftButtonDown_4(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void BigIconButton_MouseLeftButtonDown_5(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// The dialog opens on release; the press is swallowed by DPI_PreviewMouseLeftButtonDown.
        /// </summary>
        private void DPI_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            DPISetting dpiwnd = new DPISetting();
            dpiwnd.Owner = Application.Current.MainWindow;
            dpiwnd.ShowDialog();
        }

        private void DPI_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void btnRP_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            RPSetting rpwnd = new RPSetting();
            rpwnd.Owner = Application.Current.MainWindow;
            rpwnd.ShowDialog();
        }

        private void Wheel_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            RollerSetting rollerwnd = new RollerSetting();
            rollerwnd.Owner = Application.Current.MainWindow;
            rollerwnd.ShowDialog();
        }

        private void Point_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MousePointerSetting pointerwnd = new MousePointerSetting();
            pointerwnd.Owner = Application.Current.MainWindow;
            pointerwnd.ShowDialog();
        }

        private void btnRP_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void BigIconButton_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            DoubleClickSetting dcwnd = new DoubleClickSetting();
            dcwnd.Owner = Application.Current.MainWindow;
            dcwnd.ShowDialog();
        }

        private void BigIconButton_PreviewMouseLeftButtonUp_1(object sender, MouseButtonEventArgs e)
        {
            // Unlike the other dialogs, this one is built with the stored driver entity.
            MouseJduSetting jduwnd = new MouseJduSetting(MyDriverEntity);
            jduwnd.Owner = Application.Current.MainWindow;
            jduwnd.ShowDialog();
        }
        /// <summary>
        /// Captions are looked up by fixed index in the current language list, so a list shorter
        /// than the largest index used throws here.
        /// </summary>
        public void FontSetting()
        {
            DPI.Text = MyXml.liCurrentLan[120];
            btnRP.Text = MyXml.liCurrentLan[126];
            // Uses the named LanSet member cast to an index instead of a literal number.
            Wheel.Text = MyXml.liCurrentLan[(int)MyXml.LanSet.滚轮灵敏度];
            Point.Text = MyXml.liCurrentLan[130];
            DoubleClick.Text = MyXml.liCurrentLan[132];
        }
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            FontSetting();
        }
    }
}
