/*
 * A draggable dialog that collects a screen point X/Y and a delay for a macro step. Preview text
 * filters limit which characters can be typed, and key-up handlers clamp the delay to 1..65535 and
 * the Y value to ±9999. OK validates and parses the boxes, fills mPointX, mPointY, mDelay and
 * PointText, and sets DialogResult, so callers read those public fields after ShowDialog returns.
 * Cancel closes the dialog without a result.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Forms;
using Color = System.Windows.Media.Color;
using TextBox = System.Windows.Controls.TextBox;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using System.Text.RegularExpressions;
using G90Pro.Cmd;

namespace G90Pro.子界面
{
    /// <summary>
    /// MacroPointInsert.xaml 的交互逻辑
    /// </summary>
    public partial class MacroPointInsert : Window
    {
        public MacroPointInsert()
        {
            InitializeComponent();
        }
        private KeyboardHookLib _keyboardHook = null;
        /// <summary>
        /// These are written by the OK handler and are meant to be read by the caller after the
        /// dialog closes.
        /// </summary>
        public int mPointX;
        public int mPointY;
        public int mDelay;
        public string PointText = string.Empty;
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove needs the left button down, which this handler guarantees. It lets the
            // window be moved by dragging anywhere on it.
            this.DragMove();
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }
        public void OnKeyPress(KeyboardHookLib.HookStruct hookStruct, out bool handle, KeyboardHookLib.KeyAction MyKey)
        {
            handle = false;
            Keys key = (Keys)hookStruct.vkCode;
        }
        private void txtDelay_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (e.Text.Length > 0)
            {
                // Text containing any non-digit is rejected, so typing "a" is blocked while "5"
                // passes.
                Regex re = new Regex("[^0-9]+");
                e.Handled = re.IsMatch(e.Text);
            }
        }

        /// <summary>
        /// Clamps the delay to 1..65535 after every key, and an empty box becomes "1". A space or
        /// pasted text gets past the digit filter, so only the digits are kept, and digits too long
        /// for an int become "65535". The caret is then moved to the end, because assigning Text
        /// moves it.
        /// </summary>
        private void txtDelay_PreviewKeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            txtDelay.Text = Regex.Replace(txtDelay.Text, "[^0-9]", "");
            if (txtDelay.Text.Length > 0)
            {
                int delay;
                if (!int.TryParse(txtDelay.Text, out delay) || delay > 65535) txtDelay.Text = "65535";
                if (Convert.ToInt32(txtDelay.Text) < 1) txtDelay.Text = "1";
            }
            else txtDelay.Text = "1";
            txtDelay.SelectionStart = txtDelay.Text.Length;
        }

        private void txtKey_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (e.Text.Length > 0)
            {
                // This is the same filter, but a minus sign is also allowed, for negative
                // coordinates.
                Regex re = new Regex("[^-0-9]+");
                e.Handled = re.IsMatch(e.Text);
            }
            // A minus is accepted only into an empty box, or when text is selected and will be
            // replaced. For example, "12" with nothing selected rejects "-", but "12" fully
            // selected accepts it.
            if (e.Text == "-")
            {
                if (textBox.Text.Length > 0)
                {
                    e.Handled = true;
                }
                if (textBox.SelectionLength > 0)
                {
                    e.Handled = false;
                }
            }
        }
        private void btnOK_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // The point (0,0) is refused, and the dialog stays open.
                if (PointX.Text == "0" && PointY.Text == "0")
                {
                    return;
                }
                // A lone "-" is left from typing a negative number and cannot be parsed, so it is
                // refused like an empty box.
                if (PointX.Text == "" || PointX.Text == "-")
                {
                    return;
                }
                if (PointY.Text == "" || PointY.Text == "-")
                {
                    return;
                }
                if (txtDelay.Text == "" || txtDelay.Text == "-")
                {
                    return;
                }
                // If a value fails to parse (for example "1-2"), the catch returns too, so the
                // dialog stays open without a result.
                mPointX = Convert.ToInt32(PointX.Text);
                mPointY = Convert.ToInt32(PointY.Text);

                mDelay = Convert.ToInt32(txtDelay.Text);
                this.PointText = "坐标 , X:" + mPointX + " , Y:" + mPointY;
                this.DialogResult = true;
            }
            catch (Exception ex)
            {
                // After a failed parse the public fields hold 10, even though DialogResult is not
                // set.
                mPointX = 10;
                mPointY = 10;
                mDelay = 10;
                this.PointText = "坐标 , X:" + mPointX + " , Y:" + mPointY;
                return;
            }
            // This is reached only after all three values parsed.
            this.Close();
        }

        private void btnCancel_PreviewMouseLeftButtonUp_1(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }

        private void btnOK_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The press is swallowed, and the OK action runs on the release handler.
            e.Handled = true;
        }

        private void PointY_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            try
            {
                if (textBox.Text.Length > 0)
                {

                    // Values are clamped, so 12345 becomes "9999" and -20000 becomes "-9999". An
                    // empty box becomes "1".
                    if (Convert.ToInt32(textBox.Text) > 9999) textBox.Text = "9999";
                    if (Convert.ToInt32(textBox.Text) < -9999) textBox.Text = "-9999";

                }
                else textBox.Text = "1";
            }
            catch (System.Exception ex)
            {
                // Text that does not parse, such as a lone "-" while typing, is left unchanged so
                // typing can continue.
                if (textBox.Text.Length > 0)
                {
                    char[] chars = textBox.Text.ToCharArray();
                    for (int i = 1; i < chars.Length; i++)
                    {
                        if (chars[i] == '-')
                        {
                            e.Handled = false;
                        }
                    }
                }
            }
            // Assigning Text moves the caret, so it is put back at the end.
            textBox.SelectionStart = textBox.Text.Length;
        }

    }
}
