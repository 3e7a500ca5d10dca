/*
 * A dialog that edits one macro step held in a LayerItem: a key press or release, a mouse button
 * or wheel action, or a screen coordinate, each with a delay. The LayerItem constructor sets the
 * language strings, fills the type list, shows the step's current values by its EventType, and
 * creates the keyboard hook. In keyboard mode the hook writes the pressed key into TempKeyValue
 * while the key box has focus. Releasing OK reads the controls back into KeyValue, Delay,
 * EventType, PointX and PointY and sets DialogResult, so the caller reads those fields after
 * ShowDialog returns true. EventType codes used here: 2/3 key down/up, 4/5 mouse button down/up, 6
 * coordinate, 8/9 wheel up/down.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using G90Pro.Cmd;
using System.Text.RegularExpressions;
namespace G90Pro.子界面
{
    /// <summary>
    /// MacroEdit.xaml 的交互逻辑
    /// </summary>
    public partial class MacroEdit : Window
    {
        /// <summary>
        /// Created by InitHook, which only the LayerItem constructor calls.
        /// </summary>
        private KeyboardHookLib _keyboardHook = null;
        /// <summary>
        /// Items of the action combo: Down and Up, or only Roller for a wheel step. MouseInit
        /// empties this list in place, and NaComAction replaces it with a new Down/Up list.
        /// </summary>
        public List<string> action;
        public LayerItem MyEditEntity;
        /// <summary>
        /// The key or mouse value being edited; in keyboard mode btnOK copies it into KeyValue.
        /// </summary>
        public int TempKeyValue;
        /// <summary>
        /// KeyValue through PointY are the results, valid only after OK sets DialogResult to true.
        /// </summary>
        public int KeyValue;//键值
        public int Delay;//延时
        public int EventType;//事件类型
        public int PointX;
        public int PointY;

        public string Key;
        public string Mouse;
        public string Point;
        public string Donw;
        public string Up;
        public string BtnLeft;
        public string BtnRight;
        public string BtnMid;
        public string WheelDown;
        public string WheelUp;
        public string Roller;
        public string Point_X;
        public string Point_Y;

        public string ButtonStr;
        public string TitleStr;
        public string btnOKstr;
        public string btnCancelstr;
        public string Delaystr;
        public string Actionstr;
        public string CmdStr;
        /// <summary>
        /// Loads only the layout: the strings, lists and hook stay unset.
        /// </summary>
        public MacroEdit()
        {
            InitializeComponent();
        }
        /// <summary>
        /// FontSet must run before InitKey and InitType, because both put the language strings into
        /// the lists and compare the combos against them.
        /// </summary>
        public MacroEdit(LayerItem _MyEditEntity)
        {
            this.InitializeComponent();
            MyEditEntity = _MyEditEntity;
            FontSet();
            InitKey();
            InitType();
            InitHook();
        }
        private void FontSet()
        {
            // Any language other than "Chinese" gets the English strings.
            switch (MyXml.CurrentLan)
            {
                case "Chinese":
                    Key = "键盘";
                    Mouse = "鼠标";
                    Point = "坐标";
                    Donw = "按下";
                    Up = "抬起";

                    BtnLeft = "左键";
                    BtnRight = "右键";
                    BtnMid = "中键";
                    WheelDown = "下滚";
                    WheelUp = "上滚";
                    Roller = "滚轮";
                    Point_X = "X坐标";
                    ButtonStr = "按键";
                    TitleStr = "提示";
                    btnOKstr = "确定";
                    btnCancelstr = "取消";
                    Delaystr = "延时";
                    Actionstr = "动作";
                    CmdStr = "指令";
                    Point_Y = "Y坐标";

                    break;
                default:
                    Key = "KeyBoard";
                    Mouse = "Mouse";
                    Point = "Point";
                    Donw = "Down";
                    Up = "Up";

                    BtnLeft = "Left";
                    BtnRight = "Right";
                    BtnMid = "Mid";
                    WheelDown = "Scroll Down";
                    WheelUp = "Scroll Up";
                    Roller = "Roller";
                    Point_X = "Point X";
                    ButtonStr = "Key";
                    TitleStr = "Hint";
                    btnOKstr = "OK";
                    btnCancelstr = "Cancel";
                    Delaystr = "Delay";
                    Actionstr = "Action";
                    CmdStr = "Instructions";
                    Point_Y = "Point Y";
                    break;
            }
            // Built after the strings are set, so it holds the same localized text that
            // comboBox.SelectedValue is later compared with.
            action = new List<string>() { Donw, Up };
            btnOK.Text = btnOKstr;
            btnCancel.Text = btnCancelstr;
            label1_Copy.Content = TitleStr;
            label1.Content = ButtonStr;
            label2.Content = Delaystr;
            label2_Copy.Content = Actionstr;
            label1_Copy1.Content = CmdStr;
            labY.Content = Point_Y;
        }
        public void InitHook()
        {
            _keyboardHook = new KeyboardHookLib();
        }
        /// <summary>
        /// Like the parameterless constructor, loads only the layout; the arguments are not stored.
        /// </summary>
        public MacroEdit(string _KeyStr, int _Delay)
        {
            InitializeComponent();
        }
        public void InitKey()
        {
            List<string> _CommandType = new List<string>();
            _CommandType.Add(Key);
            _CommandType.Add(Mouse);
            _CommandType.Add(Point);
            // The list order fixes cmdType.SelectedIndex to 0 keyboard, 1 mouse, 2 coordinate,
            // which btnOK, cmdType_SelectionChanged and the key-box handlers switch on.
            this.cmdType.ItemsSource = _CommandType;
        }
        public void InitType()
        {
            // Example: EventType 3 shows the key and selects Up; 8 shows a wheel step. A value not
            // listed here selects no type.
            switch (MyEditEntity.EventType)
            {
                case 2:
                case 3:
                    KeyboardInit();
                    cmdType.SelectedValue = Key;
                    break;
                case 4:
                case 5:
                    MouseInit();
                    cmdType.SelectedValue = Mouse;
                    break;
                case 6:
                case 7:
                    PointInit();
                    cmdType.SelectedValue = Point;
                    break;
                case 8:
                case 9:
                    MouseInit();
                    cmdType.SelectedValue = Mouse;
                    break;
            }
        }

        public void KeyboardInit()
        {
            // The stored KeyValue is a virtual key code, cast to a Forms key and turned into
            // display text.
            txtKey.Text = MainTab.MacroMain.KeyConventKeyStr((System.Windows.Forms.Keys)MyEditEntity.KeyValue);//显示按下的按键
            TempKeyValue = MyEditEntity.KeyValue;
            KeyValue = TempKeyValue;
            txtDelay.Text = MyEditEntity.Delay.ToString();
            comboBox.ItemsSource = action;
            // EventType 2 shows Down; any other value shows Up.
            comboBox.SelectedValue = (MyEditEntity.EventType == 2) ? Donw : Up;
        }
        public void MouseInit()
        {
            cmdMouseKey.Visibility = Visibility.Visible;
            txtKey.Visibility = Visibility.Hidden;
            // Index order matters: indices 0–2 are buttons 1–3, 3 is wheel up and 4 wheel down,
            // matching btnOK and cmdMouseKey_SelectionChanged.
            List<string> _CommandMouseKey = new List<string>() { BtnLeft, BtnRight, BtnMid, WheelUp, WheelDown };
            TempKeyValue = MyEditEntity.KeyValue;
            cmdMouseKey.ItemsSource = _CommandMouseKey;
            txtDelay.Text = MyEditEntity.Delay.ToString();
            // A KeyValue outside 1–3 is taken as a wheel step. Its entry is chosen by the code: 8
            // is WheelUp and 9 WheelDown, whatever language the step's text was made in.
            if (MyEditEntity.KeyValue > 0 && MyEditEntity.KeyValue <= 3)
            {
                comboBox.ItemsSource = action;
                // Example: KeyValue 2 selects index 1, the right button; EventType 4 shows Down, 5
                // shows Up.
                cmdMouseKey.SelectedValue = _CommandMouseKey[MyEditEntity.KeyValue - 1];
                comboBox.SelectedValue = (MyEditEntity.EventType == 4) ? Donw : Up;
            }
            else
            {
                action.Clear();
                action.Add(Roller);
                comboBox.ItemsSource = action;
                // The disabled combo also tells NaComAction to restore the Down/Up list on the
                // next switch to keyboard or mouse.
                comboBox.IsEnabled = false;
                cmdMouseKey.SelectedValue = (MyEditEntity.EventType == 8) ? WheelUp : WheelDown;
            }
        }
        public void PointInit()
        {
            label1.Content = Point_X;
            labY.Visibility = Visibility.Visible;
            txtY.Visibility = Visibility.Visible;
            txtKey.Visibility = Visibility.Visible;
            cmdMouseKey.Visibility = Visibility.Hidden;
            txtKey.Text = MyEditEntity.PointX.ToString();
            txtY.Text = MyEditEntity.PointY.ToString();
            txtDelay.Text = MyEditEntity.Delay.ToString();
            comboBox.IsEnabled = false;
            // Three characters allow values such as "999" or "-99".
            txtKey.MaxLength = 3;
            txtY.MaxLength = 3;
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            InitKey();
        }
        private void btnOK_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marks the press handled; the dialog acts only on release in the handler below.
            e.Handled = true;
        }
        private void btnOK_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Text pasted or cut with the context menu raises no key up, so the delay is brought
            // into 1–65535 here too before it is parsed.
            txtDelay_PreviewKeyUp(null, null);
            // Index -1 (no type chosen) matches no case, and DialogResult is still set with the
            // earlier field values.
            switch (cmdType.SelectedIndex)
            {
                case 0:
                    KeyValue = TempKeyValue;
                    // The text has just been clamped, so the parse yields 1–65535.
                    Delay = Convert.ToInt32(txtDelay.Text);
                    // Action index 0 (Down) gives 2, index 1 (Up) gives 3.
                    if (comboBox.SelectedIndex > 0)
                        EventType = 3;
                    else EventType = 2;
                    break;
                case 1:
                    Delay = Convert.ToInt32(txtDelay.Text);
                    // Example: WheelUp at index 3 gives buttonNumber 4, so KeyValue 0 and EventType 8.
                    int buttonNumber = cmdMouseKey.SelectedIndex + 1;
                    if (buttonNumber > 3)
                    {
                        KeyValue = 0;
                        if (cmdMouseKey.SelectedIndex == 3)
                        {
                            EventType = 8;
                        }
                        if (cmdMouseKey.SelectedIndex == 4)
                        {
                            EventType = 9;
                        }
                    }
                    else
                    {
                        KeyValue = buttonNumber;
                        if (comboBox.SelectedIndex > 0)
                        {
                            EventType = 5;
                        }
                        else
                        {
                            EventType = 4;
                        }
                    }
                    break;
                case 2:
                    // Empty coordinates are taken as 0.
                    if (txtKey.Text.Length == 0) txtKey.Text = "0";
                    if (txtY.Text.Length == 0) txtY.Text = "0";
                    if (txtDelay.Text.Length == 0) txtDelay.Text = "1";
                    Delay = Convert.ToInt32(txtDelay.Text);
                    // A coordinate that is not a number, such as "-" or "1-2", keeps the dialog
                    // open without a result.
                    if (!int.TryParse(txtKey.Text, out PointX) || !int.TryParse(txtY.Text, out PointY))
                        return;
                    // Always 6 here, although InitType also accepts 7.
                    EventType = 6;
                    break;
            }
            // Setting DialogResult closes the modal window and makes ShowDialog return true.
            DialogResult = true;
            //最后确定
        }
        private void txtDelay_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (e.Text.Length > 0)
            {
                // Rejects input that holds any non-digit, so "a" or "-" is blocked and "5" passes.
                Regex NumReg = new Regex(@"[^0-9]+");
                e.Handled = NumReg.IsMatch(e.Text);
            }
        }
        private void txtDelay_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            // Keeps the delay in 1–65535: "70000" becomes "65535", and "0" or empty becomes "1".
            // A space or pasted text gets past the digit filter, so only the digits are kept;
            // digits too long for an int become "65535".
            txtDelay.Text = Regex.Replace(txtDelay.Text, "[^0-9]", "");
            if (txtDelay.Text.Length > 0)
            {
                int delay;
                if (!int.TryParse(txtDelay.Text, out delay) || delay > 65535)
                    txtDelay.Text = "65535";
                // Catches "0" and strings such as "000".
                if (Convert.ToInt32(txtDelay.Text) < 1)
                    txtDelay.Text = "1";
            }
            else
                txtDelay.Text = "1";
            // Replacing Text moves the caret, so it is put back at the end.
            txtDelay.SelectionStart = txtDelay.Text.Length;
        }
        private void txtKey_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // In keyboard mode the box is filled by the hook, so typed text is not filtered; in
            // mouse and coordinate mode only digits and minus pass.
            if (cmdType.SelectedIndex > 0)
            {
                TextBox tb = sender as TextBox;
                if (e.Text.Length > 0)
                {
                    // The minus may appear anywhere, so "1-2" can be typed; btnOK's TryParse turns
                    // it away.
                    Regex NumReg = new Regex(@"[^-0-9]+");
                    e.Handled = NumReg.IsMatch(e.Text);
                }
            }
        }
        private void txtKey_GotFocus(object sender, RoutedEventArgs e)
        {
            // The keyboard hook is installed only while the key box has focus in keyboard mode. It
            // is removed on lost focus, on a type change or when the window closes.
            if(cmdType.SelectedIndex == 0)
                _keyboardHook.InstallHook(this.OnKeyPress);
        }
        private void txtKey_LostFocus(object sender, RoutedEventArgs e)
        {
            // Only keyboard mode installs the hook; cmdType_SelectionChanged removes it separately
            // when the type changes.
            if (cmdType.SelectedIndex == 0)
                if (_keyboardHook != null) _keyboardHook.UninstallHook();
        }
        /// <summary>
        /// Hook callback for each key event: in keyboard mode the latest key replaces the shown
        /// one. In other modes it removes the hook itself. handle is always set to false.
        /// </summary>
        public void OnKeyPress(KeyboardHookLib.HookStruct hookStruct, out bool handle ,KeyboardHookLib.KeyAction MyKey)
        {
            handle = false;
            System.Windows.Forms.Keys keyData = (System.Windows.Forms.Keys)hookStruct.vkCode;
            if (cmdType.SelectedIndex == 0)
            {
                txtKey.Text = MainTab.MacroMain.KeyConventKeyStr(keyData);//显示按下的按键
                TempKeyValue = hookStruct.vkCode;
            }
            else
            {
                if (_keyboardHook != null) _keyboardHook.UninstallHook();
            }
        }
        private void txtY_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (e.Text.Length > 0)
            {
                Regex NumReg = new Regex(@"[^-0-9]+");
                e.Handled = NumReg.IsMatch(e.Text);
            }
        }
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Lets the window be dragged by a left press anywhere on its body.
            this.DragMove();
        }
        private void btnCancel_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Closing without setting DialogResult makes ShowDialog return false.
            Close();
        }
        private void btnCancel_PreviewMouseLeftButtonUp_1(object sender, MouseButtonEventArgs e)
        {
            Close();
        }
        /// <summary>
        /// OK and Cancel close the window without moving focus off the key box, so the keyboard
        /// hook is removed here.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (_keyboardHook != null) _keyboardHook.UninstallHook();
            base.OnClosed(e);
        }
        private void cmdType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Removed on every type change, so a hook from keyboard mode cannot keep writing into
            // txtKey after the mode changes.
            if (_keyboardHook != null) _keyboardHook.UninstallHook();
            switch (cmdType.SelectedIndex)
            {
                case 0:
                    // Restores the Down/Up list when the previous view was a wheel or coordinate
                    // step.
                    NaComAction();
                    // If the edited step already is a key step, its values reload; otherwise the
                    // box shows "None" with value 0 until a key is pressed.
                    if (MyEditEntity.EventType == 2 || MyEditEntity.EventType == 3)
                    {
                        cmdMouseKey.Visibility = Visibility.Hidden;
                        txtKey.Visibility = Visibility.Visible;
                        KeyboardInit();
                    }
                    else//选键盘
                    {
                        cmdMouseKey.Visibility = Visibility.Hidden;
                        txtKey.Visibility = Visibility.Visible;
                        txtKey.Text = "None";
                        TempKeyValue = 0;
                    }
                    break;
                case 1:
                    NaComAction();
                    List<string> _CommandMouseKey = new List<string>() { BtnLeft, BtnRight, BtnMid, WheelUp, WheelDown };
                    // Wheel steps (8, 9) are mouse steps too, as in InitType.
                    if (MyEditEntity.EventType == 4 || MyEditEntity.EventType == 5 || MyEditEntity.EventType == 8 || MyEditEntity.EventType == 9)
                    {
                        MouseInit();
                    }
                    else
                    {
                        txtKey.Visibility = Visibility.Hidden;
                        cmdMouseKey.Visibility = Visibility.Visible;
                        cmdMouseKey.ItemsSource = _CommandMouseKey;
                        cmdMouseKey.SelectedValue = BtnLeft;//将鼠标显示左键
                    }
                    break;
                case 2:
                    // Only a stored coordinate step (6) reloads its values; any other step starts
                    // at 0,0 with the action combo disabled.
                    if (MyEditEntity.EventType == 6)
                    {
                        PointInit();
                    }
                    else
                    {
                        comboBox.IsEnabled = false;
                        label1.Content = Point_X;
                        cmdMouseKey.Visibility = Visibility.Hidden;
                        labY.Visibility = Visibility.Visible;
                        txtY.Visibility = Visibility.Visible;
                        txtKey.Visibility = Visibility.Visible;
                        txtKey.MaxLength = 3;
                        txtY.MaxLength = 3;
                        txtKey.Text = "0";
                        txtY.Text = "0";
                    }
                    break;
            }
        }
        public void NaComAction()
        {
            // A disabled combo means the previous view was a wheel or coordinate step. Example:
            // coordinate to keyboard gives Down/Up with Down selected, hides Y, and limits the key
            // box to one character.
            if (!comboBox.IsEnabled && cmdType.SelectedIndex <= 1)
            {
                action.Clear();
                // The old list is emptied, then a new list is assigned, so the combo gets a fresh
                // Down/Up source.
                action = new List<string>() { Donw, Up };
                label1.Content = ButtonStr;
                comboBox.ItemsSource = action;
                comboBox.SelectedValue = action[0];
                comboBox.IsEnabled = true;
                txtY.Visibility = Visibility.Hidden;
                labY.Visibility = Visibility.Hidden;
                txtKey.MaxLength = 1;
            }
        }
        private void cmdMouseKey_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int mouseKeyIndex = cmdMouseKey.SelectedIndex;
            // Indices 3 and 4 are wheel actions, which have no down or up, so the action combo is
            // disabled; a button choice resets it to Down.
            if (mouseKeyIndex >= 3)
            {
                comboBox.IsEnabled = false;
            }
            else
            {
                comboBox.SelectedValue = Donw;
                comboBox.IsEnabled = true;
            }//false时是滚轮
        }
    }

}
