/*
 * Code-behind for a user control that only loads its XAML-defined layout on construction.
 */
using System.Windows;
using System.Windows.Controls;

namespace G90Pro.MainTab
{
    /// <summary>
    /// ConfigMain.xaml 的交互逻辑
    /// </summary>
    public partial class ConfigMain : UserControl
    {
        public ConfigMain()
        {
            InitializeComponent();
        }
    }
}
