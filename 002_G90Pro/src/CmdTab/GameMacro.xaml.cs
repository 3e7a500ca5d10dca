/*
 * Lets the user pick a saved macro and one of three play modes for a button. LoadMacroName, run
 * from the constructor, adds an icon button for each saved macro, skipping new ones, and stores
 * the macro ID in its Tag. Bind then marks the current macro by disabling its button and checks
 * the radio button whose hex Tag equals the mode code. Clicking a macro re-enables the others,
 * disables that one and stores its ID in Byte1. Checking a radio button stores its code in KeyID,
 * and callers read the choice back from these two fields.
 */
using G90Pro.MainTab;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Collections.Generic;
using System;
using System.Windows.Input;
using G90Pro.Cmd;
using Util.Controls;
using System.Windows.Threading;

namespace G90Pro.CmdTab
{
    /// <summary>
    /// GameMacro.xaml 的交互逻辑
    /// </summary>
    public partial class GameMacro : UserControl
    {
        public List<IconButton> ListIcon = new List<IconButton>();
        public int KeyID;
        public GameMacro()
        {
            InitializeComponent();
            LoadMacroName();
        }

        /// <summary>
        /// Only Byte1 is written here; it holds the chosen macro's ID.
        /// </summary>
        public int Byte1, Byte2, Byte3, Byte4;
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
             
        }

        public void LoadMacroName()
        {
            ListIcon.Clear();
            // With no saved macros, show is collapsed and no buttons exist, so Bind finds nothing
            // to mark.
            if (MacroMain.MarcoNames.Count > 0)
            {
                IconButton bt;
                foreach (var item in MacroMain.MarcoNames)
                {
                    if (!item.IsNewMacro)
                    {
                        bt = new IconButton();
                        bt.ImageUp = new BitmapImage(new Uri("pack://application:,,,/Resources/Macro1.png"));
                        bt.ImageHover = new BitmapImage(new Uri("pack://application:,,,/Resources/Macro2.png"));
                        bt.ImageDown = new BitmapImage(new Uri("pack://application:,,,/Resources/Macro3.png"));
                        bt.ImageDisable = new BitmapImage(new Uri("pack://application:,,,/Resources/Macro2.png"));
                        bt.Text = item.MacroName;
                        bt.Tag = item.MacroID;
                        bt.MouseLeftButtonDown += bt_Left_MouseLeftButtonDown;
                        bt.MouseLeftButtonUp += Macro_MouseLeftButtonUp;
                        ListIcon.Add(bt);
                        ShowPanel.Children.Add(bt);
                    }
                }
            }
            else
            {
                show.Visibility = Visibility.Collapsed;
            }
        }

        public void Bind(int Key, int MyKey)
        {
            Byte1 = MyKey;
            ClearIsEnable();
            GetMode(Key);
            // The Tag holds the decimal macro ID, the same value as Byte1.
            IconButton icon = ListIcon.Find(var => Convert.ToInt16(var.Tag.ToString()) == Byte1);
            // No match, for example a macro ID that has no button, leaves every macro enabled.
            if (icon != null)
                icon.IsEnable = false;
        }

        private void Macro_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            IconButton bt = sender as IconButton;
            ClearIsEnable();
            if (bt != null)
            {
                // The clicked macro is shown disabled and its ID goes to Byte1.
                bt.IsEnable = false;
                Byte1 = Convert.ToInt16(bt.Tag.ToString());
            }
        }

        private void bt_Left_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the press handled keeps it from bubbling to parent elements; the selection
            // happens on button up.
            e.Handled = true;
        }

        public void GetMode(int Key)
        {
            // radMacro2 is the fallback when no Tag matches; a Tag such as "F1" parses as hex to
            // 241.
            radMacro2.IsChecked = true;
            if (Convert.ToInt16(radMacro1.Tag.ToString(), 16) == Key) radMacro1.IsChecked = true;
            if (Convert.ToInt16(radMacro2.Tag.ToString(), 16) == Key) radMacro2.IsChecked = true;
            if (Convert.ToInt16(radMacro3.Tag.ToString(), 16) == Key) radMacro3.IsChecked = true;
        }

        public void ClearIsEnable()
        {
            foreach (IconButton bt in ListIcon)
            {
                if (!bt.IsEnable)
                    bt.IsEnable = true;
            }
        }

        private void radMacro1_Checked(object sender, RoutedEventArgs e)
        {
         KeyID = Convert.ToInt16((sender as RadioButton).Tag.ToString(), 16);
        }
    }
}
