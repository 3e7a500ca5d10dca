/*
 * A dialog for the pointer speed and precision of the current profile. On construction it loads
 * the saved values from the database, or falls back to the Windows mouse speed, and copies the
 * speed into MainWindow.MyDirEntity. The precision checkbox applies at once through OutBuffClass.
 * Save writes the slider value and the flag into MyDirEntity, sends the speed to OutBuffClass,
 * stores them with SQLManage.SavePoint and closes. Default only moves the slider to 10 without
 * saving.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

using G90Pro.Cmd;
namespace G90Pro.子界面
{
    /// <summary>
    /// MousePointerSetting.xaml 的交互逻辑
    /// </summary>
    public partial class MousePointerSetting : Window
    {
        /// <summary>
        /// MousePointaccuracy is the stored precision flag, where 0 means off.
        /// </summary>
        public int MousePoint, MousePointaccuracy;
        public MousePointerSetting()
        {
            InitializeComponent();
            GetPoint();
        }
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }
        public void GetPoint()
        {
            System.Data.DataTable data = SQLManage.SelectData(
                   MainWindow.MyDirEntity,
                   SQLManage.SaveType.MousePoint,
                   MainWindow.CurrentProfile);
            // Column 0 of the first row holds the speed and column 1 the precision flag.
            if (data.Rows.Count > 0)
            {
                slider1.Value = Convert.ToInt16(data.Rows[0][0]);
                MousePointaccuracy = Convert.ToInt16(data.Rows[0][1]);
            }
            else
                slider1.Value = System.Windows.Forms.SystemInformation.MouseSpeed;
            cheDaccuracy.IsChecked = MousePointaccuracy != 0;
            MousePoint = Convert.ToInt16(slider1.Value);
            // The entity gets the loaded speed even if the user closes without saving.
            MainWindow.MyDirEntity.MousePoint = MousePoint;
        }
        private void btnClose_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Close();
        }
        /// <summary>
        /// The press is marked handled; closing happens on release.
        /// </summary>
        private void btnClose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }
        private void btnSave_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }
        private void btnDefault_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }
        private void btnDefault_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The value takes effect only when Save is pressed.
            MousePoint = 10;
            slider1.Value = MousePoint;
        }

        private void checkBox1_Checked(object sender, RoutedEventArgs e)
        {
            // Applied at once, before any save.
            OutBuffClass.SetMousePrecision((bool)(cheDaccuracy.IsChecked));
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            FontSetting();
        }
        public void FontSetting()
        {
            smallIconButton1.Text = MyXml.liCurrentLan[130];
            btnDefault.Text = MyXml.liCurrentLan[(int)MyXml.LanSet.恢复默认];
            btnSave.Text = MyXml.liCurrentLan[(int)MyXml.LanSet.保存];

            labPointSpeed.Text = MyXml.liCurrentLan[131];

            smallIconButton1.FontFamily = new FontFamily(MyXml.FontFamily);
            btnDefault.FontFamily = new FontFamily(MyXml.FontFamily);
            btnSave.FontFamily = new FontFamily(MyXml.FontFamily);
            labPointSpeed.FontFamily = new FontFamily(MyXml.FontFamily);
        }

        private void btnSave_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MousePoint = Convert.ToInt16(slider1.Value);
            MainWindow.MyDirEntity.MousePoint = MousePoint;
            // Unchecked stores 0; checked or an indeterminate (null) state stores 1.
            MainWindow.MyDirEntity.MouseSpeedaccuracy = cheDaccuracy.IsChecked == false ? 0 : 1;
            OutBuffClass.SetMousePointParam(MousePoint);
            SQLManage.SavePoint();
            Close();
        }

        private void checkBox1_Unchecked(object sender, RoutedEventArgs e)
        {
            // Turns precision off at once, before any save.
            OutBuffClass.SetMousePrecision(false);
        }
    }
}
