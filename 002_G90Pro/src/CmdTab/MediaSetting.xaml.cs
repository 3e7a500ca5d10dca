/*
 * Offers twelve fixed buttons and turns a click into a five-byte code held in KeyID and Byte1 to
 * Byte4. The constructor registers the buttons in ListIcon and applies language text and fonts.
 * Bind marks the button whose hex Tag matches a stored code. A click runs IconButtonClick to mark
 * the clicked button, then hotsetdata to translate that button's control name into the code.
 * IsEnable false marks the chosen button, and hotsetdata reads that flag, so IconButtonClick must
 * run before it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using G90Pro;
using G90Pro.Cmd;
using Util.Controls;
namespace G90Pro.CmdTab
{
    /// <summary>
    /// MediaSetting.xaml 的交互逻辑
    /// </summary>
    public partial class MediaSetting : UserControl
    {
        /// <summary>
        /// The last clicked button, set by the up handler so hotsetdata can read it.
        /// </summary>
        public IconButton TempIconButton;
        /// <summary>
        /// KeyID receives the code from hotsetdata, and Byte1 to Byte4 are only ever set to zero by
        /// it.
        /// </summary>
        public byte KeyID, Byte1, Byte2, Byte3, Byte4;               //控件标示
        public List<IconButton> ListIcon = new List<IconButton>();   //所有切换触发显示按钮列表
        public MediaSetting()
        {
            InitializeComponent();
            // ListIcon order matters only for Find, which returns the first button whose Tag
            // matches.
            ListIcon.Add(btncalcu);
            ListIcon.Add(btnie);
            ListIcon.Add(btnmail);
            ListIcon.Add(btnmedia);
            ListIcon.Add(btnmute);
            ListIcon.Add(btnmycomputer);
            ListIcon.Add(btnnext);
            ListIcon.Add(btnplay);
            ListIcon.Add(btnpro);
            ListIcon.Add(btnstop);
            ListIcon.Add(btnvola);
            ListIcon.Add(btnvolj);
            FontSetting();
        }
        /// <summary>
        /// 字体设置
        /// </summary>
        public void FontSetting()
        {
            //键盘界面字体
            btnplay.Text = MyXml.liCurrentLan[47];
            // Language entries 47 to 58 label the buttons, so each index must stay tied to its
            // button when the language list changes.
            btnstop.Text = MyXml.liCurrentLan[48];
            btnpro.Text = MyXml.liCurrentLan[49];
            btnnext.Text = MyXml.liCurrentLan[50];
            btnvola.Text = MyXml.liCurrentLan[51];
            btnvolj.Text = MyXml.liCurrentLan[52];
            btnmute.Text = MyXml.liCurrentLan[53];
            btnmail.Text = MyXml.liCurrentLan[54];
            btnmycomputer.Text = MyXml.liCurrentLan[55];
            btnie.Text = MyXml.liCurrentLan[56];
            btncalcu.Text = MyXml.liCurrentLan[57];
            btnmedia.Text = MyXml.liCurrentLan[58];

            btnplay.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            btnstop.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            btnpro.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            btnnext.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            btnvola.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            btnvolj.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            btnmute.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            btnmail.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            btnmycomputer.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            btnie.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            btncalcu.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            btnmedia.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);

            btnplay.FontSize = MyXml.FontSize;
            btnstop.FontSize = MyXml.FontSize;
            btnpro.FontSize = MyXml.FontSize;
            btnnext.FontSize = MyXml.FontSize;
            btnvola.FontSize = MyXml.FontSize;
            btnvolj.FontSize = MyXml.FontSize;
            btnmute.FontSize = MyXml.FontSize;
            btnmail.FontSize = MyXml.FontSize;
            btnmycomputer.FontSize = MyXml.FontSize;
            btnie.FontSize = MyXml.FontSize;
            btncalcu.FontSize = MyXml.FontSize;
            btnmedia.FontSize = MyXml.FontSize;
        }
        /// <summary>
        /// 修改设定数值
        /// </summary>
        public void Bind(byte MyKey)
        {
            KeyID = MyKey;
            ClearIsEnable();
            // Tags are read as hex, so a Tag of "93" matches KeyID 0x93, the code hotsetdata gives
            // btnplay. Bind re-marks a button only when its Tag agrees with the code in
            // hotsetdata's switch; with no match, every button stays enabled.
            IconButton item = ListIcon.Find(delegate (IconButton var) { return Convert.ToInt16(var.Tag.ToString(), 16) == KeyID; });
            if (item != null)
                item.IsEnable = false;

        }
        private void bt_Left_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            IconButton bt = sender as IconButton;
            // Stored before the calls because hotsetdata reads the field rather than taking a
            // parameter.
            TempIconButton = bt;
            IconButtonClick(TempIconButton);
            // Must follow IconButtonClick, because hotsetdata writes only when the clicked button
            // is already marked with IsEnable false.
            hotsetdata();
        }
        public void hotsetdata()
        {
            byte[] datatemp = new byte[5];
            // 0xFD is the fallback, so a marked button whose Name matches no case leaves KeyID at
            // 0xFD.
            datatemp[0] = 0xfd;
            datatemp[1] = 0;
            datatemp[2] = 0;
            datatemp[3] = 0;
            datatemp[4] = 0;
            // When the button is not marked, no field changes and the previous code stays in
            // place.
            if (TempIconButton.IsEnable == false)
            {
                // Matching is by control Name, not Tag, so a renamed button falls through to the
                // 0xFD fallback.
                switch (TempIconButton.Name)
                {
                    case "btnplay":
                        datatemp[0] = 0x93;
                        break;
                    case "btnstop":
                        datatemp[0] = 0x94;
                        break;
                    case "btnpro":
                        datatemp[0] = 0x95;
                        break;
                    case "btnnext":
                        datatemp[0] = 0x96;
                        break;
                    case "btnvola":
                        datatemp[0] = 0x90;
                        break;
                    case "btnvolj":
                        datatemp[0] = 0x91;
                        break;
                    case "btnmute":
                        datatemp[0] = 0x92;
                        break;
                    case "btnmail":
                        datatemp[0] = 0xA2;
                        break;
                    case "btnmycomputer":
                        datatemp[0] = 0xA1;
                        break;
                    case "btnie":
                        datatemp[0] = 0xA3;
                        break;
                    case "btncalcu":
                        datatemp[0] = 0xA4;
                        break;
                    case "btnmedia":
                        datatemp[0] = 0xA0;
                        break;
                }
                // The four trailing bytes are always zero here, so a choice from this panel
                // carries only KeyID.
                KeyID = datatemp[0];
                Byte1 = datatemp[1];
                Byte2 = datatemp[2];
                Byte3 = datatemp[3];
                Byte4 = datatemp[4];
            }
        }
        /// <summary>
        /// Marks exactly one button when icon is in ListIcon; a null icon or one outside the list
        /// leaves every button enabled.
        /// </summary>
        public void IconButtonClick(IconButton icon)
        {
            foreach (IconButton bt in ListIcon)
            {
                if (bt == icon)
                    bt.IsEnable = false;
                else
                    bt.IsEnable = true;
            }
        }
        private void bt_Left_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Handling the down event keeps it from bubbling to ancestors that don't ask for
            // handled events; the selection itself happens on button up.
            e.Handled = true;
        }
        /// <summary>
        /// 清空IsEnable属性
        /// </summary>
        public void ClearIsEnable()
        {
            // Writes only to buttons currently marked, and leaves none chosen, so Bind can then
            // mark at most one.
            foreach (IconButton bt in ListIcon)
            {
                if (!bt.IsEnable)
                    bt.IsEnable = true;
            }
        }
    }
}
