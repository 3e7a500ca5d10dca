/*
 * A WPF window that fills the gridList grid with twenty generated Device entries when it loads,
 * and closes when the close button gets a left mouse release. Its press is marked handled first,
 * so later handlers of that press do not see it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace G90Pro.子界面
{
    /// <summary>
    /// FrmMessageList.xaml 的交互逻辑
    /// </summary>
    public partial class FrmMessageList : Window
    {
        public FrmMessageList()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Only Name and Manufacturer vary, taking the index as a suffix: i = 3 gives "..._3"
            // and "Meizu--3".
            int deviceCount = 20;
            List<Device> list = new List<Device>();
            for (int i = 0; i < deviceCount; i++)
            {
                Device dev = new Device()
                {
                    Name = "MX33333333333333333333333331_"+i,
                    Manufacturer = "Meizu--"+i,
                    Mode= "M303",
                    OSType=EnumOSType.Android,
                    State=EnumDeviceState.Online,
                    Version="4,2,1",
                    SerialNumber="0123456789",
                    IsRoot=true
                };
                list.Add(dev);
            }
            // A plain List raises no change notifications, so items added after this assignment
            // would not appear in the grid.
            this.gridList.ItemsSource = list;
        }

        private void btnClose_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }

        private void btnClose_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }
    }
}
