/*
 * A dialog that renames a macro. The constructor taking the old name shows that name with
 * localized captions. OK or Return copies the text box into NewMacroName and closes with
 * DialogResult true; Cancel closes with false. Callers read NewMacroName only after ShowDialog
 * returns true.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using G90Pro.Cmd;

namespace G90Pro.子界面
{
    /// <summary>
    /// MacroNameEdit.xaml 的交互逻辑
    /// </summary>
    public partial class MacroNameEdit : Window
    {
        public string NewMacroName;
        public string OldMacroName;
        /// <summary>
        /// Does not call FontSetting, so the captions keep their XAML text and OldMacroName stays
        /// null.
        /// </summary>
        public MacroNameEdit()
        {
            InitializeComponent();
        }
        public void FontSetting()
        {
            // Captions come from the current language list at fixed indexes.
            txtTitle.Text = MyXml.liCurrentLan[111];
            btnOK.Text = MyXml.liCurrentLan[108];
            btnCancel.Text = MyXml.liCurrentLan[107];
            newName.Text = MyXml.liCurrentLan[155];

            btnOK.FontFamily = new FontFamily(MyXml.FontFamily);
            btnCancel.FontFamily = new FontFamily(MyXml.FontFamily);
            txtTitle.FontFamily = new FontFamily(MyXml.FontFamily);
        }
        public MacroNameEdit(string _OldMacroName)
        {
            InitializeComponent();
            FontSetting();
            OldMacroName = _OldMacroName;
            txtMacroName.Text = OldMacroName;
        }
        /// <summary>
        /// Acts on press rather than release.
        /// </summary>
        private void btnOK_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The name is taken as typed; it may be empty or unchanged.
            this.NewMacroName = txtMacroName.Text;
            e.Handled = true;
            DialogResult = true;//DialogResult最方便的一点就是：只要Dialog被关闭了，就会自动返回Result
            Close();
        }
        private void Window_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove needs the left button held down, so it runs only on a press.
            if (e.ButtonState == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }
        private void btnCancel_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DialogResult = false;
            Close();
        }
        private void txtMacroName_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Return lets the user confirm the name without the mouse.
            if (e.Key == Key.Return)
            {
                this.NewMacroName = txtMacroName.Text;
                e.Handled = true;
                DialogResult = true;//DialogResult最方便的一点就是：只要Dialog被关闭了，就会自动返回Result
                Close();
            }
        }
    }
}
