/*
 * Shows a message window whose title and OK label come from the current language's string list,
 * with every text element in the configured font family. OK closes it with DialogResult true, and
 * pressing elsewhere drags it. OnClosing has an empty body and does not call the base method, so
 * the Closing event is not raised.
 */
using System.Windows;
using System.Windows.Threading;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Forms;
namespace G90Pro
{
    /// <summary>
    /// Interaction logic for Msg.xaml
    /// </summary>
    public partial class Msg : Window
    {

        public delegate void MainHidd();

        public Msg(string message)
        {
            InitializeComponent();
            FontSetting();
            txt.Text = message;
        }
        public void FontSetting()
            {
                txtTitle.Text = Cmd.MyXml.liCurrentLan[111];
                btnOK.Text = Cmd.MyXml.liCurrentLan[62];

                btnOK.FontFamily = new System.Windows.Media.FontFamily(Cmd.MyXml.FontFamily);

                txtTitle.FontFamily = new System.Windows.Media.FontFamily(Cmd.MyXml.FontFamily);
                txt.FontFamily = new System.Windows.Media.FontFamily(Cmd.MyXml.FontFamily);
            }

        private void btnOK_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            e.Handled = true;
            // DialogResult can only be set when the window was opened with ShowDialog; otherwise
            // this throws.
            this.DialogResult = true;
            this.Close();
        }

        private void Window_PreviewMouseLeftButtonDown( object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (e.ButtonState == System.Windows.Input.MouseButtonState.Pressed)
            this.DragMove();//拖动窗口
        }

     

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
        }
    }
}
