/*
 * Shows a caller's message in a modal window with a localized title and localized OK and Cancel
 * labels. Setting DialogResult in a button handler closes a window opened with ShowDialog and
 * hands that value back. Pressing the left button anywhere else on the window drags it.
 */
using System.Windows;
using System.Windows.Input;

namespace G90Pro
{
    /// <summary>
    /// Yes/no question, the sibling of Msg: ShowDialog returns true for OK and false for Cancel.
    /// </summary>
    public partial class ifMsg : Window
    {
        public ifMsg(string message)
        {
            InitializeComponent();
            // Runs after InitializeComponent because the named controls exist only from then on.
            FontSetting();
            txt.Text = message;
        }

        public void FontSetting()
        {
            // Labels are read from the current language list by fixed index, and every text uses
            // the configured font family.
            txtTitle.Text = Cmd.MyXml.liCurrentLan[111];
            btnOK.Text = Cmd.MyXml.liCurrentLan[62];
            btnCancel.Text = Cmd.MyXml.liCurrentLan[63];
            btnOK.FontFamily = new System.Windows.Media.FontFamily(Cmd.MyXml.FontFamily);
            btnCancel.FontFamily = new System.Windows.Media.FontFamily(Cmd.MyXml.FontFamily);
            txtTitle.FontFamily = new System.Windows.Media.FontFamily(Cmd.MyXml.FontFamily);
            txt.FontFamily = new System.Windows.Media.FontFamily(Cmd.MyXml.FontFamily);
        }

        private void btnOK_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the press handled keeps it from travelling on to the button's inner elements
            // and the bubbling mouse-down.
            e.Handled = true;
            DialogResult = true;
        }

        private void btnCancel_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            DialogResult = false;
        }

        private void Window_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove needs the left button held down, so the state is checked first.
            if (e.ButtonState == MouseButtonState.Pressed)
                DragMove();
        }
    }
}
