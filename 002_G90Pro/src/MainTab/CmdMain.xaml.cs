/*
 * Code-behind for the command tab, which switches between two pages of tabMain when the user
 * presses a text header and refreshes the key page when the main window raises its key-setting
 * event.
 */
using Newtonsoft.Json.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using G90Pro.Cmd;


namespace G90Pro.MainTab
{
    /// <summary>
    /// CmdMain.xaml 的交互逻辑
    /// </summary>
    public partial class CmdMain : UserControl
    {
        public G90Pro.Control.ShowImageButton Image;

        public CmdMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The driver entity passed in is ignored; the handler only asks keyMain to show itself
        /// again.
        /// </summary>
        public void MyMain_KeySetting_event(DriverEntity en)
        {
            keyMain.KeyMainShow();
        }

        /// <summary>
        /// Selects the first page; the handler below selects the second.
        /// </summary>
        private void TextBlock_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            tabMain.SelectedIndex = 0;
        }

        private void TextBlock_PreviewMouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            tabMain.SelectedIndex = 1;
        }
    }
}
