/*
 * Picks a report rate from four imageButtons, where the disabled button marks the current choice.
 * Either constructor fills rateButtons and disables the button for an existing ReportRate. One
 * reads it from a passed DriverEntity, the other from MainWindow.MyDirEntity. Clicking a rate or
 * default moves the disabled state. Saving turns the disabled button's Tag into a code, stores it
 * in MainWindow.MyDirEntity, calls OutBuffClass.SettingRP, stores the entity with
 * SQLManage.SaveMode for the current profile index, and closes.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using G90Pro.Cmd;
using Util.Controls;

namespace G90Pro.子界面
{
    /// <summary>
    /// RPSetting.xaml 的交互逻辑
    /// </summary>
    public partial class RPSetting : Window
    {
        /// <summary>
        /// Holds all four rate buttons so selection changes can re-enable every one. Save searches
        /// this list for the first disabled button.
        /// </summary>
        private List<imageButton> rateButtons = new List<imageButton>();
        /// <summary>
        /// Keeps the rate code read from the selected button's Tag at save time.
        /// </summary>
        public int TempRP;
        public DriverEntity myDriveren;
        /// <summary>
        /// Stores the entity and marks its ReportRate. Save still writes to MainWindow.MyDirEntity
        /// rather than to myDriveren.
        /// </summary>
        public RPSetting(DriverEntity _myDriveren)
        {
            InitializeComponent();
            rateButtons.Add(btn125);
            rateButtons.Add(btn250);
            rateButtons.Add(btn500);
            rateButtons.Add(btn1000);
            myDriveren = _myDriveren;
            Bind(myDriveren.ReportRate);    
        }
        /// <summary>
        /// Same setup, but the starting rate comes from MainWindow.MyDirEntity.
        /// </summary>
        public RPSetting()
        {
            InitializeComponent();
            rateButtons.Add(btn125);
            rateButtons.Add(btn250);
            rateButtons.Add(btn500);
            rateButtons.Add(btn1000);
            Bind(MainWindow.MyDirEntity.ReportRate);         
        }
        /// <summary>
        /// Device codes map to buttons: 0 is 1000, 1 is 250, 2 is 500, 8 is 125 (the buttons' Tags).
        /// </summary>
        public void Bind(int rateCode)
        {
            // Only disables one button and never re-enables the others, so it relies on all
            // buttons starting enabled. An unknown code leaves every button enabled.
            switch (rateCode)
            {
                case 0:
                    btn1000.IsEnable = false;
                    break;
                case 2:
                    btn500.IsEnable = false;
                    break;
                case 8:
                    btn125.IsEnable = false;
                    break;
                case 1:
                    btn250.IsEnable = false;
                    break;
            }
        }

        /// <summary>
        /// Lets a left press on the window start dragging it. The button press handlers set Handled
        /// so their presses don't bubble up and start a drag.
        /// </summary>
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }

        private void btnClose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void btn250_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void btn250_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Uses sender, so it works for whichever rate button it is attached to. It enables
            // every button and then disables the released one, leaving exactly one selected.
            foreach(imageButton button in rateButtons)
                button.IsEnable = true;
            (sender as imageButton).IsEnable = false;
        }

        private void btnSave_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }
        private void btnDefault_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Restores the default selection of the 1000 button, which is code 0 in the mapping
            // above.
            foreach (imageButton button in rateButtons)
                button.IsEnable = true;
            btn1000.IsEnable = false;
        }

        /// <summary>
        /// The title text uses a raw index into liCurrentLan, while the other two labels use LanSet
        /// values. All three labels take MyXml.FontFamily.
        /// </summary>
        public void FontSetting()
        {
            smallIconButton1.Text = MyXml.liCurrentLan[126];
            btnDefault.Text = MyXml.liCurrentLan[(int)MyXml.LanSet.恢复默认];
            btnSave.Text = MyXml.liCurrentLan[(int)MyXml.LanSet.保存];
            smallIconButton1.FontFamily = new FontFamily(MyXml.FontFamily);
            btnDefault.FontFamily = new FontFamily(MyXml.FontFamily);
            btnSave.FontFamily = new FontFamily(MyXml.FontFamily);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            FontSetting();
        }

        private void btnClose_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }

        private void btnSave_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // For example, with btn500 selected its Tag converts to 2, so ReportRate becomes 2.
            TempRP = Convert.ToInt16(rateButtons.Find(x => x.IsEnable == false).Tag);
            // The entity is updated before SettingRP and SaveMode run, so both calls happen after
            // the new value is in place.
            MainWindow.MyDirEntity.ReportRate = TempRP;
            OutBuffClass.SettingRP();
            SQLManage.SaveMode(MainWindow.CurMouseProfileIndex, MainWindow.MyDirEntity);
            Close();
        }
    }
}
