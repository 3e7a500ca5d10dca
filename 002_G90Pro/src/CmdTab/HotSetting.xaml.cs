/*
 * A panel of hot-key icon buttons where exactly one can be picked, and the pick is turned into a
 * five-byte key record. The constructor collects the buttons into ListIcon and applies language
 * text and fonts. A button counts as selected when its IsEnable is false: Bind selects one by its
 * visible text, and a left-button release selects the clicked one. After a click, hotsetdata
 * builds the bytes for that button and stores them in KeyID and Byte1 to Byte4, where other code
 * can read them.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using G90Pro.Cmd;
using Util.Controls;
using G90Pro;

namespace G90Pro.CmdTab
{
    /// <summary>
    /// HotSetting.xaml 的交互逻辑
    /// </summary>
    public partial class HotSetting : UserControl
    {
        /// <summary>
        /// Every selectable button, in constructor order. Both selection methods walk this list, so
        /// a button left out of it can never be selected or cleared.
        /// </summary>
        public List<IconButton> ListIcon = new List<IconButton>();
        /// <summary>
        /// The button last handed to a left-button release; hotsetdata reads its name and selected
        /// state.
        /// </summary>
        public IconButton TempIconButton;
        /// <summary>
        /// KeyID and Byte1 to Byte4 keep the last record built by hotsetdata. They change only on a
        /// click; Bind leaves them as they are.
        /// </summary>
        public byte KeyID;
        public byte Byte1;
        public byte Byte2;
        public byte Byte3;
        public byte Byte4;

        public HotSetting()
        {
            InitializeComponent();
            ListIcon.Clear();
            ListIcon.Add(this.bt_cut);
            ListIcon.Add(this.bt_copy);
            ListIcon.Add(this.bt_paste);
            ListIcon.Add(this.bt_del);
            ListIcon.Add(this.bt_cancel);
            ListIcon.Add(this.bt_select);
            ListIcon.Add(this.bt_search);
            ListIcon.Add(this.bt_add);
            ListIcon.Add(this.bt_print);
            ListIcon.Add(this.bt_save);
            ListIcon.Add(this.bt_click2);
            ListIcon.Add(this.bt_click3);
            ListIcon.Add(this.bt_click4);

            this.FontSetting();
        }

        /// <summary>
        /// Texts come from the current-language list at indices 21 to 30, one per button from
        /// bt_cut to bt_save. The three bt_click buttons get no text, font family or size here.
        /// </summary>
        public void FontSetting()
        {
            bt_cut.Text = MyXml.liCurrentLan[21];
            bt_copy.Text = MyXml.liCurrentLan[22];
            bt_paste.Text = MyXml.liCurrentLan[23];
            bt_del.Text = MyXml.liCurrentLan[24];
            bt_cancel.Text = MyXml.liCurrentLan[25];
            bt_select.Text = MyXml.liCurrentLan[26];
            bt_search.Text = MyXml.liCurrentLan[27];
            bt_add.Text = MyXml.liCurrentLan[28];
            bt_print.Text = MyXml.liCurrentLan[29];
            bt_save.Text = MyXml.liCurrentLan[30];

            bt_cut.FontFamily = new FontFamily(MyXml.FontFamily);
            bt_copy.FontFamily = new FontFamily(MyXml.FontFamily);
            bt_paste.FontFamily = new FontFamily(MyXml.FontFamily);
            bt_del.FontFamily = new FontFamily(MyXml.FontFamily);
            bt_cancel.FontFamily = new FontFamily(MyXml.FontFamily);
            bt_select.FontFamily = new FontFamily(MyXml.FontFamily);
            bt_search.FontFamily = new FontFamily(MyXml.FontFamily);
            bt_add.FontFamily = new FontFamily(MyXml.FontFamily);
            bt_print.FontFamily = new FontFamily(MyXml.FontFamily);
            bt_save.FontFamily = new FontFamily(MyXml.FontFamily);

            bt_cut.FontSize =   MyXml.FontSize;
            bt_copy.FontSize =  MyXml.FontSize;
            bt_paste.FontSize = MyXml.FontSize;
            bt_del.FontSize =   MyXml.FontSize;
            bt_cancel.FontSize =MyXml.FontSize;
            bt_select.FontSize =MyXml.FontSize;
            bt_search.FontSize =MyXml.FontSize;
            bt_add.FontSize =   MyXml.FontSize;
            bt_print.FontSize = MyXml.FontSize;
            bt_save.FontSize =  MyXml.FontSize;
        }


        /// <summary>
        /// Clears every selection first, then selects the first button whose displayed text equals
        /// name. The match is against the translated label, so name must be in the current
        /// language. If nothing matches, no button stays selected.
        /// </summary>
        public void Bind(string name)
        {
            ClearIsEnable();
            var icon = this.ListIcon.Find(var => var.Text == name);
            if (icon != null) icon.IsEnable = false;
        }


        /// <summary>
        /// The order matters: IconButtonClick marks the sender as selected before hotsetdata runs.
        /// hotsetdata only writes the fields while that button is selected.
        /// </summary>
        private void bt_Left_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            IconButton icon = sender as IconButton;
            this.TempIconButton = icon;
            this.IconButtonClick(this.TempIconButton);
            this.hotsetdata();
        }

        /// <summary>
        /// The record always starts with 0xfd, and bytes 3 and 4 stay 0. Byte 1 is 0x01 for every
        /// named case except bt_del, which gets 0x00. Byte 2 is the code that getNormalData returns
        /// for the key name. For example, bt_copy gives fd 01 (code for "C") 00 00.
        /// </summary>
        public void hotsetdata()
        {
            byte[] mousekey = new byte[5];
            mousekey[0] = 0xfd;
            mousekey[1] = 0x00;
            mousekey[2] = 0x00;
            mousekey[3] = 0x00;
            mousekey[4] = 0x00;
            
            // Buttons with no case, such as bt_click2, still reach the copy below. They store fd
            // 00 00 00 00.
            if (!this.TempIconButton.IsEnable)
            {
                switch (this.TempIconButton.Name)
                {
                    case "bt_save":
                        mousekey[1] = 0x01;
                        mousekey[2] = MouseDefinedManage.getNormalData("S");
                        break;
                    case "bt_print":
                        mousekey[1] = 0x01;
                        mousekey[2] = MouseDefinedManage.getNormalData("P");
                        break;
                    case "bt_add":
                        mousekey[1] = 0x01; 
                        mousekey[2] = MouseDefinedManage.getNormalData("N");
                        break;
                    case "bt_search":
                        mousekey[1] = 0x01; 
                        mousekey[2] = MouseDefinedManage.getNormalData("F");
                        break;
                    case "bt_del":
                        mousekey[1] = 0x00; 
                        mousekey[2] = MouseDefinedManage.getNormalData("Delete");
                        break;
                    case "bt_copy":
                        mousekey[1] = 0x01; 
                        mousekey[2] = MouseDefinedManage.getNormalData("C");
                        break;
                    case "bt_cut":
                        mousekey[1] = 0x01; 
                        mousekey[2] = MouseDefinedManage.getNormalData("X");
                        break;
                    case "bt_paste":
                        mousekey[1] = 0x01; 
                        mousekey[2] = MouseDefinedManage.getNormalData("V");
                        break;
                    case "bt_cancel":
                        mousekey[1] = 0x01; 
                        mousekey[2] = MouseDefinedManage.getNormalData("Z");
                        break;
                    case "bt_select":
                        mousekey[1] = 0x01; 
                        mousekey[2] = MouseDefinedManage.getNormalData("A");
                        break;
                }

                this.KeyID = mousekey[0];
                this.Byte1 = mousekey[1];
                this.Byte2 = mousekey[2];
                this.Byte3 = mousekey[3];
                this.Byte4 = mousekey[4];
            }
        }


        /// <summary>
        /// The button equal to icon becomes selected and every other listed button is cleared. If
        /// icon is not in the list, all buttons end up cleared.
        /// </summary>
        public void IconButtonClick(IconButton icon)
        {
            foreach (IconButton ic in this.ListIcon)
            {
                if (ic == icon)
                    ic.IsEnable = false;
                else
                    ic.IsEnable = true;
            }
        }



        /// <summary>
        /// Marking the press as handled stops it from going on to parent elements. The selection
        /// itself happens on release.
        /// </summary>
        private void bt_Left_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Puts every listed button back to enabled, which means none is selected.
        /// </summary>
        public void ClearIsEnable()
        {
            foreach (IconButton ic in this.ListIcon)
            {
                if (!ic.IsEnable)
                    ic.IsEnable = true;
            }
        }
    }
}
