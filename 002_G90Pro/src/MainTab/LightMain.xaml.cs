/*
 * Code-behind for a user control whose two image buttons switch a tab control between its first
 * and second pages, each with its own background.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace G90Pro.MainTab
{
    /// <summary>
    /// LightMain.xaml 的交互逻辑
    /// </summary>
    public partial class LightMain : UserControl
    {
        public LightMain()
        {
            InitializeComponent();
        }
        public void MyMain_LightSetting_event()
        {
            // Hands the request to the embedded lightMode1 control's Bind.
            lightMode1.Bind();
        }
        private void imageButton1_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The first page gets an opaque near-black background, ARGB 255,18,18,18.
            tabMain.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 18, 18, 18));
            tabMain.SelectedIndex = 0;
         }

        private void imageButton2_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A transparent background lets whatever lies behind the tab control show through on
            // the second page.
            tabMain.Background = new SolidColorBrush(Colors.Transparent);
            tabMain.SelectedIndex = 1;
        }

    }
}
