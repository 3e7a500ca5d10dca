/*
 * A user control whose constructor only loads its XAML layout; it has no logic of its own.
 */
using System.Windows;
using System.Windows.Controls;
namespace G90Pro.子界面
{
    /// <summary>
    /// LightSwitch.xaml 的交互逻辑
    /// </summary>
    public partial class LightSwitch : UserControl
    {
        public LightSwitch()
        {
            this.InitializeComponent();
        }
    }
}
