/*
 * A dialog that lets the user pick one command for one key and stores it in a shared KeySetting.
 * Bind fills the header, marks the current category, and loads the current values into the
 * matching panel. Clicking a category TextBlock switches MyCmd's tab. On OK, the selected panel's
 * bytes and KeyID are copied into the same KeySetting object. A new thread then passes it to
 * OutBuffClass.MouseSendData and SQLManage.SaveMode while the window closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Util.Controls;
using G90Pro.Cmd;
using System.Windows.Interop;
using System.Threading;
using System.Data.SQLite;

using G90Pro;
using G90Pro.CmdTab;

namespace G90Pro.子界面
{
    /// <summary>
    /// ShowCmd.xaml 的交互逻辑
    /// </summary>
    public partial class ShowCmd : Window
    {
        public ShowCmd()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Only this constructor sets _nSetting, so Bind and the OK handler need it (or a later
        /// assignment to _nSetting); otherwise they dereference null.
        /// </summary>
        public ShowCmd(KeySetting nSetting)
        {
            InitializeComponent();
            _nSetting = nSetting;
        }
        /// <summary>
        /// Writes the static BtnIndex, so the value is shared by every ShowCmd instance rather than
        /// held per window.
        /// </summary>
        public ShowCmd(int _BtnIndex)
        {
            InitializeComponent();
            ShowCmd.BtnIndex = _BtnIndex;
        }
        /// <summary>
        /// Static, so one array is shared across all dialogs for the life of the process.
        /// </summary>
        public static byte[] TempByte = new byte[5];
        public static int BtnIndex = 0;
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }

        /// <summary>
        /// Marking the press handled keeps ancestor handlers that skip handled events, such as the
        /// window drag, from acting on it.
        /// </summary>
        private void btnClose_MouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            Close();
        }
        #region 绑定面板
        public KeySetting _nSetting;
        #endregion
        /// <summary>
        /// Selection is shown by the disabled state: every category is re-enabled first, then only
        /// the clicked one is disabled. At most one marker stays disabled at a time.
        /// </summary>
        private void TextBlock_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The loop casts each child to TextBlock, so any other element type in myTabButton
            // throws here.
            foreach (TextBlock text in myTabButton.Children)
            {
                if (text.IsEnabled == false)
                {
                    text.IsEnabled = true;
                }
            }
            TextBlock btn =  sender as TextBlock;
            btn.IsEnabled = false;
            // Tag is the tab index. For example, a Tag of "3" selects the fourth TabItem in MyCmd.
            this.MyCmd.SelectedIndex = System.Convert.ToInt16(btn.Tag);
        }

        /// <summary>
        /// Works on the object passed in, not a copy, so later edits in btnOK show up wherever that
        /// KeySetting is referenced.
        /// </summary>
        public void Bind()
        {
            // The header is two language entries plus ">", followed by the key's own label.
            string strkey = MyXml.liCurrentLan[60] + MyXml.liCurrentLan[61] + ">";
            // KeyIndex 0..8 is named as KeyMain labels the buttons.
            KeyName.Text = strkey + MyXml.liCurrentLan[_nSetting.KeyIndex + 1];
            foreach (TextBlock text in myTabButton.Children)
            {
                // The category's Tag is its KeyType value (0 to 5, as the TabItem order). The title
                // and GameMacro have no Tag and are never marked.
                if (text.Tag != null && System.Convert.ToInt16(text.Tag) == (int)_nSetting._KeyType)
                {
                    text.IsEnabled = false;
                    break;
                }
            }
            // Each case selects the tab and loads that panel from the stored values. Panels differ
            // in what they take: KeyID, KeyName, or the raw keyboard bytes. A KeyType outside
            // these six leaves the tab and panels untouched.
            switch (_nSetting._KeyType)
            {
                case KeySetting.KeyType.一键宏命令:
                    this.MyCmd.SelectedIndex = 0;
                    btnMacro.Bind(_nSetting.KeyID, _nSetting.Byte1);
                    break;
                case KeySetting.KeyType.鼠标功能:
                    this.MyCmd.SelectedIndex = 1;
                    btnMouse.Bind(_nSetting.KeyID);
                    break;
                case KeySetting.KeyType.热键功能:
                    this.MyCmd.SelectedIndex = 2;
                    btnHot.Bind(_nSetting.KeyName);
                    break;
                case KeySetting.KeyType.附件功能:
                    this.MyCmd.SelectedIndex = 3;
                    btnAcess.Bind(_nSetting.KeyName);
                    break;
                case KeySetting.KeyType.媒体命令:
                    this.MyCmd.SelectedIndex = 4;
                    btnMedia.Bind(_nSetting.KeyID);
                    break;
                case KeySetting.KeyType.键盘命令:
                    this.MyCmd.SelectedIndex = 5;
                    btnKeyBoard.Bind(_nSetting.Noraml, _nSetting.Special1, _nSetting.Special2, _nSetting.Special3);
                    break;
            }
        }

        /// <summary>
        /// Writes straight into _nSetting, which temp points to as well.
        /// </summary>
        private void btnOK_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            KeySetting temp = _nSetting;
            // The bytes go in before KeyID, because the KeyID setter builds the name and the type
            // from them.
            switch (MyCmd.SelectedIndex)
            {
                case 0:
                    // A KeyID of 0 means no command was picked in the panel. The dialog stays open
                    // and the setting is unchanged, as in the keyboard case.
                    if (btnMacro.KeyID == 0) return;
                    _nSetting.Byte1 = btnMacro.Byte1;
                    _nSetting.Byte2 = btnMacro.Byte2; _nSetting.Byte3 = btnMacro.Byte3; _nSetting.Byte4 = btnMacro.Byte4;
                    _nSetting.KeyID = btnMacro.KeyID;
                    break;
                case 1:
                    if (btnMouse.KeyID == 0) return;
                    _nSetting.Byte1 = btnMouse.Byte1;
                    _nSetting.Byte2 = btnMouse.Byte2; _nSetting.Byte3 = btnMouse.Byte3; _nSetting.Byte4 = btnMouse.Byte4;
                    _nSetting.KeyID = btnMouse.KeyID;
                    break;
                case 2:
                    if (btnHot.KeyID == 0) return;
                    _nSetting.Byte1 = btnHot.Byte1;
                    _nSetting.Byte2 = btnHot.Byte2; _nSetting.Byte3 = btnHot.Byte3; _nSetting.Byte4 = btnHot.Byte4;
                    _nSetting.KeyID = btnHot.KeyID;
                    break;
                case 3:
                    if (btnAcess.KeyID == 0) return;
                    _nSetting.Byte1 = btnAcess.Byte1;
                    _nSetting.Byte2 = btnAcess.Byte2; _nSetting.Byte3 = btnAcess.Byte3; _nSetting.Byte4 = btnAcess.Byte4;
                    _nSetting.KeyID = btnAcess.KeyID;
                    break;
                case 4:
                    if (btnMedia.KeyID == 0) return;
                    _nSetting.Byte1 = btnMedia.Byte1;
                    _nSetting.Byte2 = btnMedia.Byte2; _nSetting.Byte3 = btnMedia.Byte3; _nSetting.Byte4 = btnMedia.Byte4;
                    _nSetting.KeyID = btnMedia.KeyID;
                    break;
                // The empty test comes before the keyboard bytes are copied. Byte4 is not part of
                // the test (ConventKey always sets it to 1). When empty, the dialog stays open,
                // nothing is sent, and the setting is not changed.
                case 5:
                    btnKeyBoard.ConventKey();
                    if (btnKeyBoard.Byte1 == 0 && btnKeyBoard.Byte2 == 0 && btnKeyBoard.Byte3 == 0)
                    {
                        return;
                    }
                    _nSetting.Byte1 = btnKeyBoard.Byte1;
                    _nSetting.Byte2 = btnKeyBoard.Byte2; _nSetting.Byte3 = btnKeyBoard.Byte3; _nSetting.Byte4 = btnKeyBoard.Byte4;
                    _nSetting.KeyID = btnKeyBoard.KeyID;
                    break;
            }
            // The send and the save run off the UI thread, in that order. The thread is not marked
            // background, so it can finish after the dialog has closed and keeps the process alive
            // until it does.
            Thread thread = new Thread(new ThreadStart(() =>
            {
                OutBuffClass.MouseSendData(_nSetting);
                // Saves the whole profile given by MainWindow.CurMouseProfileIndex and
                // MainWindow.MyDirEntity, not only this key.
                SQLManage.SaveMode(MainWindow.CurMouseProfileIndex, MainWindow.MyDirEntity);
            }));
            thread.Start();
            // Closes at once without waiting for the thread, so the window gives no sign of
            // whether the send or the save succeeded.
            Close();
        }

        private void btnOK_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Stops the press from bubbling up so the action happens only on button release in
            // btnOK_MouseLeftButtonUp.
            e.Handled = true;
        }

        /// <summary>
        /// Cancel closes without touching _nSetting, so any choices made in the panels are
        /// discarded.
        /// </summary>
        private void btnCancel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Close();
        }

        private void btnCancel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void cmd_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs when the element loads, so language and font changes reach the dialog only when
            // it is opened again.
            FontSetting();
        }
        #region 字体设置
        /// <summary>
        /// Texts come from fixed indexes in MyXml.liCurrentLan, so those entries must exist for the
        /// current language. KeyName gets only its font here, since its text is set in Bind.
        /// </summary>
        public void FontSetting()
        {
            FucTitle.Text = MyXml.liCurrentLan[10];
            Macro.Text = MyXml.liCurrentLan[11];
            Mouse.Text = MyXml.liCurrentLan[15];
            KeyHot.Text = MyXml.liCurrentLan[20];
            Cmd.Text = MyXml.liCurrentLan[31];
            Media.Text = MyXml.liCurrentLan[46];
            KeyBoard.Text = MyXml.liCurrentLan[59];
            btnOK.Text = MyXml.liCurrentLan[62];
            btnCancel.Text = MyXml.liCurrentLan[63];

            FucTitle.FontFamily = new FontFamily(MyXml.FontFamily);
            Macro.FontFamily = new FontFamily(MyXml.FontFamily);
            Mouse.FontFamily = new FontFamily(MyXml.FontFamily);
            KeyHot.FontFamily = new FontFamily(MyXml.FontFamily);
            Cmd.FontFamily = new FontFamily(MyXml.FontFamily);
            Media.FontFamily = new FontFamily(MyXml.FontFamily);
            KeyBoard.FontFamily = new FontFamily(MyXml.FontFamily);
            btnOK.FontFamily = new FontFamily(MyXml.FontFamily);
            btnCancel.FontFamily = new FontFamily(MyXml.FontFamily);
            KeyName.FontFamily = new FontFamily(MyXml.FontFamily);

            FucTitle.FontSize = MyXml.FontSize;
            Macro.FontSize = MyXml.FontSize;
            Mouse.FontSize = MyXml.FontSize;
            KeyHot.FontSize = MyXml.FontSize;
            Cmd.FontSize = MyXml.FontSize;
            Media.FontSize = MyXml.FontSize;
            KeyBoard.FontSize = MyXml.FontSize;
            btnOK.FontSize = MyXml.FontSize;
            btnCancel.FontSize = MyXml.FontSize;
            KeyName.FontSize = MyXml.FontSize;
        }
        #endregion
    }
}
