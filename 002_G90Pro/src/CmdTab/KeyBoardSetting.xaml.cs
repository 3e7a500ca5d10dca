/*
 * Edits one keyboard assignment made of a normal key plus up to three special keys, picked with
 * checkboxes on canvas1. Each box's Tag holds its code: a decimal number for normal keys, or a
 * "0x" hex string for special keys. Bind takes stored codes, classifies them into CurrentKey and
 * checks the matching boxes. The Checked and Unchecked handlers keep Noraml and Special1–3 in step
 * with the boxes, and each property setter refreshes its label. ConventKey then packs the current
 * selection into KeyID and Byte1–Byte4, so it should run once the selection is final.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace G90Pro.CmdTab
{
    /// <summary>
    /// KeyBoardSetting.xaml 的交互逻辑
    /// </summary>
    public partial class KeyBoardSetting : UserControl
    {
        /// <summary>
        /// These five fields are filled only by ConventKey and keep their old or zero values until
        /// it is called.
        /// </summary>
        public byte KeyID;
        public byte Byte1;
        public byte Byte2;
        public byte Byte3;
        public byte Byte4;

        public enum KeyType
        {
            单键,
            特殊键,
            组合键,
            None
        }

        /// <summary>
        /// Set only by BindKeyBoardType and stays None until Bind classifies a value; BindKeyBoard
        /// checks no boxes while it is None.
        /// </summary>
        public KeyType CurrentKey = KeyType.None;

        /// <summary>
        /// 普通键
        /// </summary>
        private int noraml = 0;
        public int Noraml
        {
            get { return noraml; }
            set
            {
                noraml = value;
                // The label shows the key name, and ConventKey later derives Byte2 from this label
                // text rather than from the field.
                labNoraml.Text = Cmd.MouseDefinedManage.getKeyName(noraml);
            }
        }

        /// <summary>
        /// Special slots are filled in order by bt_LeftShift_Checked, with zero meaning empty; each
        /// setter renders its code into a label through ConvertKey.SettingSpecial.
        /// </summary>
        private int special1 = 0;

        public int Special1
        {
            get { return special1; }
            set
            {
                special1 = value;
                labSpecial1.Text = Cmd.ConvertKey.SettingSpecial(special1);
            }
        }

        private int special2 = 0;
        public int Special2
        {
            get { return special2; }
            set
            {
                special2 = value;
                labSpecial2.Text = Cmd.ConvertKey.SettingSpecial(special2);
            }
        }

        private int special3 = 0;
        public int Special3
        {
            get { return special3; }
            set
            {
                special3 = value;
                labSpecial3.Text = Cmd.ConvertKey.SettingSpecial(special3);
            }
        }


        public KeyBoardSetting()
        {
            InitializeComponent();
        }

        public void Bind(int _Noram, int _Special1, int _Special2, int _Special3)
        {
            // Classification must come first, because BindKeyBoard decides which boxes to check
            // from CurrentKey.
            BindKeyBoardType(_Noram, _Special1, _Special2, _Special3);//确定按键类型
            _Noram = BindKeyBoard(_Noram, _Special1, _Special2, _Special3);//绑定按键信息
        }


        /// <summary>
        /// 确定按键类型
        /// </summary>
        private void BindKeyBoardType(int _Noram, int _Special1, int _Special2, int _Special3)
        {
            //单键
            if (_Noram != 0 && _Special1 == 0 && _Special2 == 0 && _Special3 == 0)
            {
                // Examples: (4,0,0,0) gives 单键; (0xFB,2,0,0) gives 特殊键, because that branch is
                // tested before the combination ones; (4,2,0,0) gives 组合键. All-zero input matches
                // no branch, so CurrentKey keeps its previous value.
                CurrentKey = KeyType.单键;
            }
            //特殊键
            else if (_Noram == 0xFB && (_Special1 != 0 || _Special2 != 0 || _Special3 != 0))
            {
                CurrentKey = KeyType.特殊键;
            }
            //组合键
            else if (_Noram != 0 && _Special1 != 0 && _Special2 != 0 && _Special3 != 0)
            {
                // This branch and the next both yield 组合键; the next one alone covers any nonzero
                // normal key with at least one nonzero special key.
                CurrentKey = KeyType.组合键;
            }
            else if (_Noram != 0 && (_Special1 != 0 || _Special2 != 0 || _Special3 != 0))
            {
                CurrentKey = KeyType.组合键;
            }
        }


        /// <summary>
        /// 绑定按键信息
        /// </summary>
        private int BindKeyBoard(int _Noram, int _Special1, int _Special2, int _Special3)
        {
            // The foreach casts every child of canvas1 to CheckBox, so the canvas must hold only
            // checkboxes. Children with a null Tag are skipped, and boxes are only ever checked
            // here, never cleared.
            foreach (CheckBox item in canvas1.Children)
            {
                if (item.Tag != null)
                {
                    switch (CurrentKey)
                    {
                        //普通键
                        case KeyType.单键:
                            // In single-key mode the hex-tagged special boxes are ignored, and
                            // decimal tags are compared with the normal code.
                            if (item.Tag.ToString().Contains("0x"))
                            {
                            }
                            else
                            {
                                if (Convert.ToInt16(item.Tag) == _Noram)
                                {
                                    item.IsChecked = true;
                                }
                            }

                            break;
                        //特殊键
                        case KeyType.特殊键:
                            if (item.Tag.ToString().Contains("0x"))
                            {
                                // For a special key the 0xFB normal code is zeroed, and that zero
                                // is what the method returns once any hex-tagged box has been
                                // seen.
                                _Noram = 0;
                                // Convert.ToInt16 with base 16 accepts the "0x" prefix, so "0x02"
                                // parses to 2. The else-if chain checks a box once even when
                                // several slots hold its code.
                                if (Convert.ToInt16(item.Tag.ToString(), 16) == _Special1)
                                {
                                    item.IsChecked = true;
                                }
                                else if (Convert.ToInt16(item.Tag.ToString(), 16) == _Special2)
                                {
                                    item.IsChecked = true;
                                }
                                else if (Convert.ToInt16(item.Tag.ToString(), 16) == _Special3)
                                {
                                    item.IsChecked = true;
                                }
                            }
                            break;
                        //组合键
                        case KeyType.组合键:
                            if (item.Tag.ToString().Contains("0x"))
                            {
                                if (Convert.ToInt16(item.Tag.ToString(), 16) == _Special1)
                                {
                                    item.IsChecked = true;
                                }
                                else if (Convert.ToInt16(item.Tag.ToString(), 16) == _Special2)
                                {
                                    item.IsChecked = true;
                                }
                                else if (Convert.ToInt16(item.Tag.ToString(), 16) == _Special3)
                                {
                                    item.IsChecked = true;
                                }
                            }
                            else
                            {
                                if (Convert.ToInt16(item.Tag) == _Noram)
                                {
                                    item.IsChecked = true;
                                }
                            }
                            break;
                        case KeyType.None:
                            break;
                        default:
                            break;
                    }
                }
            }
            // Returns the normal code, which is changed only in the special-key case.
            return _Noram;
        }
        /// <summary>
        /// 转换数值发送
        /// </summary>
        public void ConventKey()
        {
            string ss = string.Empty;
            {
                KeyID = 253;//G90专用码
                // Sums the three slots and casts the sum to byte; for example 0x02, 0x01 and 0
                // give 3. A sum above 255 wraps and keeps only its low byte.
                Byte1 = (byte)(Special1 + Special2 + Special3);
                // Maps the displayed key name back to a code, so this depends on labNoraml having
                // been set through Noraml.
                Byte2 = Cmd.MouseDefinedManage.getNormalData(labNoraml.Text);
                Byte3 = 0;
                Byte4 = 1;
            }
        }

        private void CheESC_Checked(object sender, RoutedEventArgs e)
        {
            // Only one normal key may be chosen, so a second box is unchecked again at once. That
            // raises the box's Unchecked event, and because its tag differs from the stored key,
            // CheESC_Unchecked leaves Noraml unchanged.
            if (Noraml == 0)
            {
                Noraml = Convert.ToInt16((sender as CheckBox).Tag);
            }
            else (sender as CheckBox).IsChecked = false;
        }

        private void CheESC_Unchecked(object sender, RoutedEventArgs e)
        {
            // Clears the key only when the unchecked box is the one whose code is stored.
            if (Noraml == Convert.ToInt16((sender as CheckBox).Tag))
            {
                Noraml = 0;
            }
        }

        private void bt_LeftShift_Checked(object sender, RoutedEventArgs e)
        {
            // Puts the code into the first empty slot; when all three slots are taken the box is
            // unchecked again, which caps the selection at three special keys.
            if (Special1 == 0)
            {
                Special1 = Convert.ToInt16((sender as CheckBox).Tag.ToString(), 16);
            }
            else if (Special2 == 0)
            {
                Special2 = Convert.ToInt16((sender as CheckBox).Tag.ToString(), 16);
            }
            else if (Special3 == 0)
            {
                Special3 = Convert.ToInt16((sender as CheckBox).Tag.ToString(), 16);
            }
            else (sender as CheckBox).IsChecked = false;
        }

        private void bt_LeftShift_Unchecked(object sender, RoutedEventArgs e)
        {
            // Every slot holding this code is cleared, not just the first. The other slots keep
            // their positions, so a later check can fill a gap in slot 1 while slot 2 stays set.
            if (Special1 == Convert.ToInt16((sender as CheckBox).Tag.ToString(), 16)) Special1 = 0;
            if (Special2 == Convert.ToInt16((sender as CheckBox).Tag.ToString(), 16)) Special2 = 0;
            if (Special3 == Convert.ToInt16((sender as CheckBox).Tag.ToString(), 16)) Special3 = 0;
        }

    }
}
