/*
 * Hosts the RGB setting layout defined in its XAML; the code only loads the components and keeps
 * no state or events.
 */
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Windows.Threading;
using System.Windows.Media.Effects;

namespace G90Pro.Control
{
	public partial class RGBSetting : UserControl
	{
        public RGBSetting()
        {
            this.InitializeComponent();
        }
	}
}
