/*
 * Offers fifteen fixed buttons and stores the chosen button's code in KeyID, with Byte1 to Byte4
 * cleared. The constructor lists the buttons in ListIcon and applies language text and fonts. Bind
 * marks the button whose hex Tag matches a stored code. A click moves the mark to the clicked
 * button and copies its Tag into KeyID. IsEnable false marks the chosen button, and the click
 * handler finds the old mark through KeyID, so KeyID and the marked button must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Util.Controls;
using G90Pro.Cmd;
namespace G90Pro.CmdTab
{
    /// <summary>
    /// MouseSetting.xaml 的交互逻辑
    /// </summary>
    /// 
    public partial class MouseSetting : UserControl
    {
        /// <summary>
        /// KeyID is the hex value of the chosen button's Tag; Byte1 to Byte4 are written only as
        /// zero.
        /// </summary>
        public byte KeyID, Byte1, Byte2, Byte3, Byte4;               //控件标示
        public List<IconButton> ListIcon = new List<IconButton>();   //所有切换触发显示按钮列表
        public MouseSetting()
        {
            InitializeComponent();
            ListIcon.Clear();
            // Find returns the first match, so if two buttons shared a Tag, only the earlier one
            // in this list could ever be marked by Bind.
            ListIcon.Add(bt_Left);
            ListIcon.Add(bt_Right);
            ListIcon.Add(bt_Mid);
            ListIcon.Add(bt_Fore);
            ListIcon.Add(bt_Back);
            ListIcon.Add(bt_Add);
            ListIcon.Add(bt_JJ);
            ListIcon.Add(bt_Up);
            ListIcon.Add(bt_Down);
            ListIcon.Add(bt_LeftMove);
            ListIcon.Add(bt_RightMove);
            ListIcon.Add(bt_Lock);
            ListIcon.Add(bt_DPIDefault);
            ListIcon.Add(bt_SwitchDPI);
            ListIcon.Add(bt_Mode);
            FontSetting();
        }
        /// <summary>
        /// 字体设置
        /// </summary>
        public void FontSetting()
        {
            //键盘界面字体
            bt_Left.Text = MyXml.liCurrentLan[1];
            // The language indexes do not follow button order; for example, bt_Up takes entry 4
            // while bt_Fore takes entry 6. Each index is tied to its button, not to its position
            // here.
            bt_Right.Text = MyXml.liCurrentLan[2];
            bt_Mid.Text = MyXml.liCurrentLan[3];
            bt_Fore.Text = MyXml.liCurrentLan[6];
            bt_Back.Text = MyXml.liCurrentLan[7];
            bt_Up.Text = MyXml.liCurrentLan[4];
            bt_Down.Text = MyXml.liCurrentLan[5];
            bt_LeftMove.Text = MyXml.liCurrentLan[16];
            bt_RightMove.Text = MyXml.liCurrentLan[17];
            bt_Lock.Text = MyXml.liCurrentLan[18];
            bt_DPIDefault.Text = MyXml.liCurrentLan[19];
            bt_SwitchDPI.Text = MyXml.liCurrentLan[9];
            bt_Mode.Text = MyXml.liCurrentLan[8];

            bt_Left.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            bt_Right.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            bt_Mid.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            bt_Fore.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            bt_Back.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            bt_Up.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            bt_Down.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            bt_LeftMove.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            bt_RightMove.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            bt_Lock.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            bt_DPIDefault.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            bt_SwitchDPI.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            bt_Mode.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);

            bt_Left.FontSize = MyXml.FontSize;
            bt_Right.FontSize = MyXml.FontSize;
            bt_Mid.FontSize = MyXml.FontSize;
            bt_Fore.FontSize = MyXml.FontSize;
            bt_Back.FontSize = MyXml.FontSize;
            bt_Up.FontSize = MyXml.FontSize;
            bt_Down.FontSize = MyXml.FontSize;
            bt_LeftMove.FontSize = MyXml.FontSize;
            bt_RightMove.FontSize = MyXml.FontSize;
            bt_Lock.FontSize = MyXml.FontSize;
            bt_DPIDefault.FontSize = MyXml.FontSize;
            bt_SwitchDPI.FontSize = MyXml.FontSize;
            bt_Mode.FontSize = MyXml.FontSize;
        }
        /// <summary>
        /// 修改设定数值
        /// </summary>
        public void Bind(byte MyKey)
        {
            KeyID = MyKey;
            // Unmarking every button first means a mark left by an earlier Bind or click cannot
            // survive.
            ClearIsEnable();
            // Tags are hex text, so "B0" gives 0xB0 (left click), the codes SelectFunction and
            // SelectKeyType know. A KeyID that matches no tag leaves every button enabled.
            IconButton item = ListIcon.Find(delegate (IconButton var) { return Convert.ToInt16(var.Tag.ToString(),16) == KeyID; });
            if (item != null)
                item.IsEnable = false;

        }

        private void bt_Left_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            IconButton bt = sender as IconButton;
            // Unlike Bind, this unmarks only the button matching the current KeyID. That relies on
            // at most one button being marked, which both Bind and this handler keep true.
            IconButton icon = ListIcon.Find(delegate (IconButton var) { return Convert.ToInt16(var.Tag.ToString(), 16) == KeyID; });
            if (icon != null)
            {
                icon.IsEnable = true;
            }
            if (bt != null)
            {
                // The clicked button becomes the only marked one, and its Tag must be valid hex no
                // greater than FF or Convert.ToByte throws.
                bt.IsEnable = false;
                // The Tag is parsed as hex, so "C1" gives 0xC1 (193).
                KeyID = Convert.ToByte(bt.Tag.ToString(), 16);
                // These choices carry no extra data, so the trailing bytes are zeroed to drop any
                // values left from a previous assignment.
                Byte1 = 0;
                Byte2 = 0;
                Byte3 = 0;
                Byte4 = 0;

            }

        }
        private void bt_Left_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Handling the down event keeps it from bubbling to ancestors that don't ask for
            // handled events.
            e.Handled = true;
        }
        /// <summary>
        /// 清空IsEnable属性
        /// </summary>
        public void ClearIsEnable()
        {
            // Afterward no button is chosen until Bind or a click marks one again.
            foreach (IconButton bt in ListIcon)
            {
                if (!bt.IsEnable)
                    bt.IsEnable = true;
            }
        }
    }
}
