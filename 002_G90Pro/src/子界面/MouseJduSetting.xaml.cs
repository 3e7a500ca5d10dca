/*
 * Edits the AngleSnap value of a DriverEntity through two toggle buttons. The constructor checks
 * the button that matches the current value. Saving writes 1 or 0 back to that same object, sets
 * DialogResult to true and closes the window.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using G90Pro.Cmd;

namespace G90Pro.子界面
{
    /// <summary>
    /// MouseJduSetting.xaml 的交互逻辑
    /// </summary>
    public partial class MouseJduSetting : Window
    {
        /// <summary>
        /// Save writes this value whatever it holds, so with neither button checked it writes its
        /// previous value, which is 0 until set.
        /// </summary>
        public int TempJdu;
        public DriverEntity myDriveren;

        public MouseJduSetting(DriverEntity _myDriveren)
        {
            InitializeComponent();
            myDriveren = _myDriveren;
            Bind(myDriveren.AngleSnap);
        }

        /// <summary>
        /// Clears both buttons first. Values other than 0 and 1 leave both unchecked.
        /// </summary>
        public void Bind(int check)
        {
            btnopen.IsChecked = false;
            btnclose.IsChecked = false;
            switch (check)
            {
                case 0:
                    btnclose.IsChecked = true;
                    break;
                case 1:
                    btnopen.IsChecked = true;
                    break;
            }
        }
        /// <summary>
        /// Marks the press handled; the window closes on the release handler instead.
        /// </summary>
        private void btnClose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void btnClose_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }

        private void btnSave_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (btnopen.IsChecked == true) { TempJdu = 1; }
            else if (btnclose.IsChecked == true) { TempJdu = 0; }
            myDriveren.AngleSnap = TempJdu;
            DialogResult = true;
            Close();
        }

        /// <summary>
        /// Only checks the off button. Nothing reaches myDriveren until save.
        /// </summary>
        private void btnDefault_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            btnclose.IsChecked = true;
        }
    }
}
