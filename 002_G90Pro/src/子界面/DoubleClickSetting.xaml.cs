/*
 * A draggable window that edits the double-click time with a slider. Opening it loads the
 * profile's stored time, or the Windows time, into both the slider and
 * MainWindow.MyDirEntity.DoubleClick. Default only moves the slider. Save passes the slider value
 * to OutBuffClass, stores it through SQLManage and closes the window.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

using G90Pro.Cmd;
namespace G90Pro.子界面
{
    /// <summary>
    /// Double-click speed: the Windows double-click time in milliseconds, kept with the profile.
    /// </summary>
    public partial class DoubleClickSetting : Window
    {
        public DoubleClickSetting()
        {
            InitializeComponent();
            // Fills the slider before the window is shown.
            GetDouble();
        }
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }
        /// <summary>
        /// The profile's saved time, or the current Windows time when the profile has none.
        /// </summary>
        public void GetDouble()
        {
            System.Data.DataTable data = SQLManage.SelectData(
                   MainWindow.MyDirEntity,
                   SQLManage.SaveType.MouseClick,
                   MainWindow.CurrentProfile);
            // A missing row and a null first column both fall back to the system time.
            if (data.Rows.Count > 0 && !(data.Rows[0][0] is DBNull))
                slider1.Value = Convert.ToInt32(data.Rows[0][0]);
            else
                slider1.Value = System.Windows.Forms.SystemInformation.DoubleClickTime;
            // The shared entity is updated even if the window is later closed without saving.
            MainWindow.MyDirEntity.DoubleClick = Convert.ToInt32(slider1.Value);
        }
        private void btnSave_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Stops the press from bubbling to Window_MouseLeftButtonDown, whose DragMove would
            // take the mouse before this button's MouseLeftButtonUp runs.
            e.Handled = true;
        }
        private void btnDefault_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }
        private void btnDefault_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The Windows default; nothing is set or stored until Save.
            slider1.Value = 500;
        }
        private void btnSave_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The slider's double is rounded to an int, so a value of 432.7 is stored as 433.
            MainWindow.MyDirEntity.DoubleClick = Convert.ToInt32(slider1.Value);
            OutBuffClass.DoubleClickSetting(MainWindow.MyDirEntity.DoubleClick);
            SQLManage.SaveDouble();
            Close();
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Fonts and labels are set once the window has loaded.
            FontSetting();
        }
        public void FontSetting()
        {
            // Labels come from the current language list, one by a fixed index and two by LanSet
            // entries.
            smallIconButton1.Text = MyXml.liCurrentLan[132];
            btnDefault.Text = MyXml.liCurrentLan[(int)MyXml.LanSet.恢复默认];
            btnSave.Text = MyXml.liCurrentLan[(int)MyXml.LanSet.保存];

            smallIconButton1.FontFamily = new FontFamily(MyXml.FontFamily);
            btnDefault.FontFamily = new FontFamily(MyXml.FontFamily);
            btnSave.FontFamily = new FontFamily(MyXml.FontFamily);
        }
    }
}
