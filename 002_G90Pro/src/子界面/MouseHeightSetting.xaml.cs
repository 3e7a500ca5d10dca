/*
 * Builds the window's XAML-declared controls in its constructor; no other logic is defined here.
 */
using System.Windows;
using System.Windows.Controls;
using G90Pro.Cmd;

namespace G90Pro.子界面
{
    /// <summary>
    /// MouseHeightSetting.xaml 的交互逻辑
    /// </summary>
    public partial class MouseHeightSetting : Window
    {
        public MouseHeightSetting()
        {
            InitializeComponent();
        }
    }
}
