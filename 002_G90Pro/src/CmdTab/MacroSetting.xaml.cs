/*
 * Shows one button per saved macro and lets the user pick a macro and one of three trigger modes
 * for a key. LoadMacroName builds the buttons from MacroMain.MarcoNames when the control is
 * constructed. Bind then loads an existing assignment: GetMode selects a mode radio and the
 * macro's button is marked. A click on a button or a radio rewrites KeyID and Byte1. A button
 * whose IsEnable is false is the chosen one, and ClearIsEnable unmarks every button before a new
 * choice is marked.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using G90Pro;
using G90Pro.Cmd;
using Util.Controls;
using G90Pro.MainTab;
namespace G90Pro.CmdTab
{
    /// <summary>
    /// MacroSetting.xaml 的交互逻辑
    /// </summary>
    public partial class MacroSetting : UserControl
    {
        /// <summary>
        /// KeyID carries the mode code taken from Bind or the radio buttons, and Byte1 carries the
        /// MacroID of the chosen macro; Byte2 to Byte4 are never written in this class.
        /// </summary>
        public byte KeyID, Byte1, Byte2, Byte3, Byte4;               //控件标示,第一个字节是宏号，后3个用于宏鼠标
        /// <summary>
        /// Holds only the macro buttons built by LoadMacroName, in the order of
        /// MacroMain.MarcoNames; selection lookups search this list by Tag.
        /// </summary>
        public List<IconButton> ListIcon = new List<IconButton>();   //所有切换触发显示按钮列表
        public MacroSetting()
        {
            InitializeComponent();
            LoadMacroName();
        }

        /// <summary>
        /// 加载事件
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs on every Loaded event, so the mode labels pick up the current language and font
            // values each time the control is shown.
            FontSetting();

        }
        /// <summary>
        /// 字体设置
        /// </summary>
        public void FontSetting()
        {
            //键盘界面字体
            mode1.Text = MyXml.liCurrentLan[12];
            mode2.Text = MyXml.liCurrentLan[13];
            mode3.Text = MyXml.liCurrentLan[14];
            mode1.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            mode2.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            mode3.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            mode1.FontSize = MyXml.FontSize;
            mode2.FontSize = MyXml.FontSize;
            mode3.FontSize = MyXml.FontSize;
        }
        public void LoadMacroName()
        {
            ListIcon.Clear();
            if (MacroMain.MarcoNames.Count > 0)
            {
                IconButton bt;
                foreach (Macro item in MacroMain.MarcoNames)
                {
                    // Entries flagged IsNewMacro get no button, so they cannot be chosen here.
                    if (!item.IsNewMacro)
                    {
                        bt = new IconButton();
                        bt.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
                        bt.FontSize = MyXml.FontSize;
                        bt.ImageUp = new BitmapImage(new Uri("pack://application:,,,/Resources/Macro1.png"));
                        bt.ImageHover = new BitmapImage(new Uri("pack://application:,,,/Resources/Macro2.png"));
                        bt.ImageDown = new BitmapImage(new Uri("pack://application:,,,/Resources/Macro3.png"));
                        bt.ImageDisable = new BitmapImage(new Uri("pack://application:,,,/Resources/Macro2.png"));
                        bt.Text = item.MacroName;
                        // The Tag keeps the MacroID so Bind and the click handler can find this
                        // button and copy the ID into Byte1.
                        bt.Tag = item.MacroID;
                        // The down handler only marks the event handled; the choice itself is made
                        // on button up.
                        bt.MouseLeftButtonDown += new MouseButtonEventHandler(bt_Left_MouseLeftButtonDown);
                        bt.MouseLeftButtonUp += new MouseButtonEventHandler(Macro_MouseLeftButtonUp);
                        ListIcon.Add(bt);
                        ShowPanel.Children.Add(bt);
                    }
                }
            }
            else
            {
                // This runs only when the macro list is empty. If macros exist but all are flagged
                // IsNewMacro, show stays visible with no buttons in it.
                show.Visibility = System.Windows.Visibility.Hidden;
            }
        }
        /// <summary>
        /// 修改设定数值
        /// </summary>
        public void Bind(byte Key, byte MyKey)
        {
            // Key is the stored mode code and MyKey the stored MacroID.
            KeyID = Key;
            Byte1 = MyKey;
            ClearIsEnable();
            // GetMode checks radMacro2 first, so a Key that matches none of the three radio tags
            // leaves the second mode selected while KeyID still holds the passed Key.
            GetMode(Key);
            // The Tag is read as a decimal number here. A MyKey with no matching button leaves
            // every button enabled, meaning nothing is shown as chosen.
            IconButton item = ListIcon.Find(delegate (IconButton var) { return Convert.ToInt16(var.Tag.ToString()) ==Byte1; });
            if (item != null)
                item.IsEnable = false;

        }

        private void Macro_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            IconButton bt = sender as IconButton;
            ClearIsEnable();
            IconButton icon = ListIcon.Find(delegate (IconButton var) { return Convert.ToInt16(var.Tag.ToString(), 16) == Byte1; });
            if (icon != null)
            {
                icon.IsEnable = true;
            }
            if (bt != null)
            {
                bt.IsEnable = false;
                // Maps radMacro1 to 0xF0, radMacro2 to 0xF2 and radMacro3 to 0xF1; when none is
                // checked, KeyID keeps its previous value.
                if (radMacro1.IsChecked == true)
                    KeyID = 0xf0;
                if (radMacro2.IsChecked == true)
                    KeyID = 0xf2;
                if (radMacro3.IsChecked == true)
                    KeyID = 0xf1;
                // Byte1 takes the clicked button's MacroID read as decimal, and Convert.ToByte
                // throws for a value above 255.
                Byte1 = Convert.ToByte(bt.Tag.ToString());

            }

        }
        private void bt_Left_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the down event handled stops it from bubbling to ancestors that don't ask
            // for handled events.
            e.Handled = true;
        }
        public void GetMode(int Key)
        {
            radMacro2.IsChecked = true;
            if (Convert.ToInt16(radMacro1.Tag.ToString(), 16) == Key)
                radMacro1.IsChecked = true;
            if (Convert.ToInt16(radMacro2.Tag.ToString(), 16) == Key)
                radMacro2.IsChecked = true;
            if (Convert.ToInt16(radMacro3.Tag.ToString(), 16) == Key)
                radMacro3.IsChecked = true;
        }
        /// <summary>
        /// 清空IsEnable属性
        /// </summary>
        public void ClearIsEnable()
        {
            foreach (IconButton bt in ListIcon)
            {
                if (!bt.IsEnable)
                    bt.IsEnable = true;
            }
        }
        /// <summary>
        /// Reads the sender rather than radMacro1, so any radio can share this handler. Its Tag is
        /// parsed as hex, so "F0" gives 0xF0; a radio with no Tag leaves KeyID unchanged.
        /// </summary>
        private void radMacro1_Checked(object sender, RoutedEventArgs e)
        {
            if ((sender as RadioButton).Tag != null)
                KeyID = Convert.ToByte((sender as RadioButton).Tag.ToString(), 16);
        }
    }
}
