/*
 * Lets the user pick one of fifteen shortcut icons and turns that pick into a five-byte command
 * held in public fields. The constructor registers every icon in ListIcon and applies localized
 * text and font. A left-button release marks the clicked icon as the only selected one and then
 * runs hotsetdata. hotsetdata reads that selection and writes KeyID and Byte1 to Byte4. Bind
 * selects an icon from outside by its displayed text. Selection is stored inversely: IsEnable
 * false means selected.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Util.Controls;
using G90Pro.Cmd;

namespace G90Pro.CmdTab
{
    /// <summary>
    /// AccessorySetting.xaml 的交互逻辑
    /// </summary>
    public partial class AccessorySetting : UserControl
    {
        public AccessorySetting()
        {
            // Must run first, because the named buttons exist only after the XAML loads; the
            // ListIcon field initializer has already created the list.
            InitializeComponent();
            ListIcon.Add(btncomput);
            ListIcon.Add(btndefaultpox);
            ListIcon.Add(btnfangda);
            ListIcon.Add(btnpagedown);
            ListIcon.Add(btnpageup);
            ListIcon.Add(btnshuxiao);
            ListIcon.Add(btnwinbutton);
            ListIcon.Add(btnwinclose);
            ListIcon.Add(btnwinjh);
            ListIcon.Add(btnwinmax);
            ListIcon.Add(btnwinmin);
            ListIcon.Add(btnwinrun);
            ListIcon.Add(btnadd);
            ListIcon.Add(btnclose);
            ListIcon.Add(btnlook);
            // Called last so the text it sets is on the buttons that Bind later matches against.
            FontSetting();
        }
        /// <summary>
        /// Last clicked icon. It stays null until the first click, and hotsetdata dereferences it
        /// without a check.
        /// </summary>
        public IconButton TempIconButton;
        /// <summary>
        /// 控件中放多个IconButton控件的List
        /// </summary>
        public List<IconButton> ListIcon = new List<IconButton>();

        /// <summary>
        /// Filled from hotsetdata's array in order: KeyID gets element 0, Byte1 to Byte4 get
        /// elements 1 to 4. They keep their previous values when hotsetdata returns without
        /// writing.
        /// </summary>
        public byte KeyID;
        public byte Byte1;
        public byte Byte2;
        public byte Byte3;
        public byte Byte4;
        /// <summary>
        /// 加载控件语言
        /// </summary>
        public void FontSetting()
        {
            // Uses entries 32 to 45 of the current language list, so that list needs at least 46
            // entries.
            btnwinjh.Text = MyXml.liCurrentLan[32];
            btnwinclose.Text = MyXml.liCurrentLan[33];
            btnwinrun.Text = MyXml.liCurrentLan[34];
            btnwinbutton.Text = MyXml.liCurrentLan[35];
            btnfangda.Text = MyXml.liCurrentLan[36];
            btnshuxiao.Text = MyXml.liCurrentLan[37];
            btndefaultpox.Text = MyXml.liCurrentLan[38];
            //电脑
            btnwinmax.Text = MyXml.liCurrentLan[39];
            btnwinmin.Text = MyXml.liCurrentLan[40];
            btnpageup.Text = MyXml.liCurrentLan[41];
            btnpagedown.Text = MyXml.liCurrentLan[42];
            //系统
            btnlook.Text = MyXml.liCurrentLan[43];
            btnadd.Text = MyXml.liCurrentLan[44];
            btnclose.Text = MyXml.liCurrentLan[45];
            // Each button gets its own FontFamily built from the same configured name.
            btnwinjh.FontFamily = new FontFamily(MyXml.FontFamily);
            btnwinclose.FontFamily = new FontFamily(MyXml.FontFamily);
            btnwinrun.FontFamily = new FontFamily(MyXml.FontFamily);
            btnwinbutton.FontFamily = new FontFamily(MyXml.FontFamily);
            btnfangda.FontFamily = new FontFamily(MyXml.FontFamily);
            btnshuxiao.FontFamily = new FontFamily(MyXml.FontFamily);
            btndefaultpox.FontFamily = new FontFamily(MyXml.FontFamily);
            btnwinmax.FontFamily = new FontFamily(MyXml.FontFamily);
            btnwinmin.FontFamily = new FontFamily(MyXml.FontFamily);
            btnpageup.FontFamily = new FontFamily(MyXml.FontFamily);
            btnpagedown.FontFamily = new FontFamily(MyXml.FontFamily);
            btnlook.FontFamily = new FontFamily(MyXml.FontFamily);
            btnadd.FontFamily = new FontFamily(MyXml.FontFamily);
            btnclose.FontFamily = new FontFamily(MyXml.FontFamily);
            btnwinjh.FontSize = MyXml.FontSize;
            btnwinclose.FontSize = MyXml.FontSize;
            btnwinrun.FontSize = MyXml.FontSize;
            btnwinbutton.FontSize = MyXml.FontSize;
            btnfangda.FontSize = MyXml.FontSize;
            btnshuxiao.FontSize = MyXml.FontSize;
            btndefaultpox.FontSize = MyXml.FontSize;
            btnwinmax.FontSize = MyXml.FontSize;
            btnwinmin.FontSize = MyXml.FontSize;
            btnpageup.FontSize = MyXml.FontSize;
            btnpagedown.FontSize = MyXml.FontSize;
            btnlook.FontSize = MyXml.FontSize;
            btnadd.FontSize = MyXml.FontSize;
            btnclose.FontSize = MyXml.FontSize;
        }
        /// <summary>
        /// 调用查询数据绑定图标
        /// </summary>
        /// <param name="KeyName">按键名称</param>
        public void Bind(string KeyName)
        {
            // Deselects everything first, so a KeyName with no match leaves no icon selected.
            ClearIsEnable();
            // Matches on localized Text, so KeyName must be in the current language. If several
            // buttons share that text, Find returns the first in ListIcon order.
            IconButton icon = ListIcon.Find(var => var.Text == KeyName);
            if (icon != null)
                icon.IsEnable = false;
        }
        /// <summary>
        /// 左键选中
        /// </summary>
        private void bt_Left_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            IconButton icon = sender as IconButton;
            // Stored before hotsetdata runs because hotsetdata reads this field rather than a
            // parameter.
            TempIconButton = icon;
            IconButtonClick(TempIconButton);
            // Runs after IconButtonClick because it only writes bytes when the clicked icon is
            // already marked selected (IsEnable false).
            hotsetdata();
        }
        public void hotsetdata()
        {
            // Defaults used when the switch sets nothing: a name with no case still writes FD 00
            // 00 00 00 to the fields.
            byte[] hotsetbyte = { 0xFD, 0x00, 0x00, 0x00, 0x00 };
            // If the current icon is not selected, no field changes.
            if (!TempIconButton.IsEnable)
            {
                // Dispatches on the control's Name, not its localized Text, so the cases do not
                // depend on the language. For btnwinmax the result is FD 04 getNormalData("Space")
                // getNormalData("X") 00.
                switch (TempIconButton.Name)
                {
                    case "btnwinjh":
                        //电脑 窗口切换
                        hotsetbyte[1] = 0x04;
                        hotsetbyte[2] = MouseDefinedManage.getNormalData("Tab");
                        break;
                    case "btnwinclose":
                        //电脑 关闭窗口
                        hotsetbyte[1] = 0x04;
                        hotsetbyte[2] = MouseDefinedManage.getNormalData("F4");
                        break;
                    case "btnwinrun":
                        //电脑 运行窗口
                        hotsetbyte[1] = 0x08;
                        hotsetbyte[2] = MouseDefinedManage.getNormalData("R");
                        break;
                    case "btnwinbutton":
                        //电脑 显示桌面
                        hotsetbyte[1] = 0x08;
                        hotsetbyte[2] = MouseDefinedManage.getNormalData("D");
                        break;
                    case "btnfangda":
                        //电脑 放大
                        hotsetbyte[0] = 0xce;
                        break;
                    case "btnshuxiao":
                        //电脑 缩小
                        hotsetbyte[0] = 0xcf;
                        break;
                    case "btnwinmax":
                        //电脑 窗口最大化
                        hotsetbyte[1] = 0x04;
                        hotsetbyte[2] = MouseDefinedManage.getNormalData("Space");
                        hotsetbyte[3] = MouseDefinedManage.getNormalData("X");
                        break;
                    case "btnwinmin":
                        //电脑 窗口最小化
                        hotsetbyte[1] = 0x04;
                        hotsetbyte[2] = MouseDefinedManage.getNormalData("Space");
                        hotsetbyte[3] = MouseDefinedManage.getNormalData("N");
                        break;
                    case "btnpageup":
                        //电脑 上一页
                        hotsetbyte[1] = 0x03;
                        hotsetbyte[2] = MouseDefinedManage.getNormalData("Tab");
                        break;
                    case "btnpagedown":
                        //电脑 下一页
                        hotsetbyte[1] = 0x01;
                        hotsetbyte[2] = MouseDefinedManage.getNormalData("Tab");
                        break;
                    case "btnlook":
                        hotsetbyte[1] = 0x08;
                        hotsetbyte[2] = MouseDefinedManage.getNormalData("L");
                        break;
                    case "btnadd":
                        hotsetbyte[1] = 0x09;
                        hotsetbyte[2] = MouseDefinedManage.getNormalData("D");
                        break;
                    case "btnclose":
                        //电脑 关闭程序
                        hotsetbyte[1] = 0x09;
                        hotsetbyte[2] = MouseDefinedManage.getNormalData("F4");
                        break;
                    case "btndefaultpox":
                        //初始化默认
                        hotsetbyte[1] = 0x01;
                        hotsetbyte[2] = MouseDefinedManage.getNormalData("0");
                        break;
                }
                // Copies the whole array, so bytes a case did not set are stored as 0x00 and not
                // kept from an earlier pick.
                KeyID = hotsetbyte[0];
                Byte1 = hotsetbyte[1];
                Byte2 = hotsetbyte[2];
                Byte3 = hotsetbyte[3];
                Byte4 = hotsetbyte[4];
            }
        }
        /// <summary>
        /// Makes the selection exclusive. The given icon gets IsEnable false and every other listed
        /// icon gets true. An icon that is not in ListIcon leaves all icons enabled.
        /// </summary>
        public void IconButtonClick(IconButton icon)
        {
            foreach (IconButton item in ListIcon)
            {
                if (item == icon)
                    item.IsEnable = false;
                else
                    item.IsEnable = true;
            }
        }
        private void bt_Left_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marks the press as handled so the routed event stops bubbling to parent elements.
            // The selection work happens on release.
            e.Handled = true;
        }
        /// <summary>
        /// 清理选中
        /// </summary>
        public void ClearIsEnable()
        {
            foreach (IconButton item in ListIcon)
            {
                // Only touches icons that are currently selected. The end result matches setting
                // every icon to true.
                if (!item.IsEnable)
                    item.IsEnable = true;
            }
        }
    }
}
