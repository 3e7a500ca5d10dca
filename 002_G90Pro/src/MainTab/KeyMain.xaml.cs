/*
 * Code-behind for the key-assignment tab, with nine mouse-button controls tagged 0–8. Their labels
 * are bound to the KeyName of the matching entries of MainWindow.MyDirEntity.Key_List through
 * BindingDataManager. A click opens the ShowCmd dialog for the entry whose KeyIndex equals the
 * button's Tag, and hovering a button swaps the image of the numbered badge that has the same Tag.
 * KeyMainFontSetting applies the localized texts, font family and size, then calls FontSet, which
 * sets the warning shown when a click would leave no key on left click.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using G90Pro.Cmd;
using Util.Controls;

namespace G90Pro.MainTab
{
    /// <summary>
    /// KeyMain.xaml 的交互逻辑
    /// </summary>
    public partial class KeyMain : UserControl
    {
        public DriverEntity MyDriverEntity = new DriverEntity();

        /// <summary>
        /// Warning shown by ShowCmdFuc; it stays empty until FontSet runs, which happens at the end
        /// of KeyMainFontSetting.
        /// </summary>
        public string Keystr = string.Empty;
        public void FontSet()
        {
            // Any language other than "Chinese" gets the English text.
            switch (MyXml.CurrentLan)
            {
                case "Chinese":
                    Keystr = "请至少保留一个左键。";
                    break;
                default:
                    Keystr = "Please Keep at least one left key.";
                    break;
            }
        }

        public KeyMain()
        {
            InitializeComponent();
            // Tags must be set before any click or hover handler runs, since all of them read Tag.
            btnIndex();
        }

        public void btnIndex()
        {
            // Tag is the KeyIndex that ShowCmdFuc looks up in Key_List, and it also selects the
            // badge in the hover handlers. Each main button shares its Tag value with one badge,
            // so btnLeft (0) pairs with btn_no1 (0).
            btnLeft.Tag = 0;
            btnRight.Tag = 1;
            btnMid.Tag = 2;
            btnRollerUp.Tag = 3;
            btnRollerDown.Tag = 4;
            btnForward.Tag = 5;
            btnBack.Tag = 6;
            btnDpi.Tag = 7;
            btnMode.Tag = 8;

            // Badge tags mirror the button tags, so hovering a button recolors the badge with the
            // same value.
            btn_no1.Tag = 0;
            btn_no2.Tag = 1;
            btn_no3.Tag = 2;
            btn_no4.Tag = 3;
            btn_no5.Tag = 4;
            btn_no6.Tag = 5;
            btn_no7.Tag = 6;
            btn_no8.Tag = 7;
            btn_no9.Tag = 8;
        }
        public void KeyMainShow()
        {
        }

        /// <summary>
        /// Binds each button's Text to the KeyName of the Key_List entry at the same position, so
        /// the order of Key_List must follow the Tag order, from 0 for left to 8 for mode.
        /// </summary>
        public void BingdingData()
        {
            G90Pro.Help.BindingDataManager.BindMouseLightData(MainWindow.MyDirEntity.Key_List[0], "KeyName", this.btnLeft, imageButton.TextProperty);
            G90Pro.Help.BindingDataManager.BindMouseLightData(MainWindow.MyDirEntity.Key_List[1], "KeyName", this.btnRight, imageButton.TextProperty);
            G90Pro.Help.BindingDataManager.BindMouseLightData(MainWindow.MyDirEntity.Key_List[2], "KeyName", this.btnMid, imageButton.TextProperty);
            G90Pro.Help.BindingDataManager.BindMouseLightData(MainWindow.MyDirEntity.Key_List[3], "KeyName", this.btnRollerUp, imageButton.TextProperty);
            G90Pro.Help.BindingDataManager.BindMouseLightData(MainWindow.MyDirEntity.Key_List[4], "KeyName", this.btnRollerDown, imageButton.TextProperty);
            G90Pro.Help.BindingDataManager.BindMouseLightData(MainWindow.MyDirEntity.Key_List[5], "KeyName", this.btnForward, imageButton.TextProperty);
            G90Pro.Help.BindingDataManager.BindMouseLightData(MainWindow.MyDirEntity.Key_List[6], "KeyName", this.btnBack, imageButton.TextProperty);
            G90Pro.Help.BindingDataManager.BindMouseLightData(MainWindow.MyDirEntity.Key_List[7], "KeyName", this.btnDpi, imageButton.TextProperty);
            G90Pro.Help.BindingDataManager.BindMouseLightData(MainWindow.MyDirEntity.Key_List[8], "KeyName", this.btnMode, imageButton.TextProperty);
        }

        #region 点击事件

        /// <summary>
        /// Shared release handler: the action fires on button-up, because the button-down event was
        /// already marked handled.
        /// </summary>
        private void btnLeft_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ShowCmdFuc(sender as imageButton);
        }

        public void ShowCmdFuc(imageButton btn)
        {
            // Counts how many keys other than the clicked one stay on the default left-click
            // function; the clicked key is left out because the dialog may reassign it. Example:
            // if only btnLeft is left-click, clicking btnLeft gives 1 - 1 = 0 and shows Keystr,
            // while clicking btnRight gives 1 and opens the dialog.
            int leftKeyCount = 0;
            foreach (var item in MainWindow.MyDirEntity.Key_List)
            {
                if (item.KeyID == Entity_MouseProfile.LeftBtnDefault)
                {
                    leftKeyCount = leftKeyCount + 1;
                }
            }
            // The clicked entry is found by comparing KeyIndex with the button's Tag, not by its
            // position in the list.
            if (MainWindow.MyDirEntity.Key_List.ToList().Find(key => key.KeyIndex == Convert.ToInt16(btn.Tag)).KeyID == Entity_MouseProfile.LeftBtnDefault)
            {
                leftKeyCount = leftKeyCount - 1;
            }
            // If no key is on left click anywhere the count is 0, so every button then shows the
            // warning instead of the dialog.
            if (leftKeyCount >= 1)
            {
                G90Pro.子界面.ShowCmd win_ShowCmd = new G90Pro.子界面.ShowCmd(MainWindow.MyDirEntity.Key_List.ToList().Find(key => key.KeyIndex == Convert.ToInt16(btn.Tag)));
                // Bind runs before the dialog is shown. Setting Owner keeps the dialog above the
                // main window, and ShowDialog blocks until it closes.
                win_ShowCmd.Bind();
                win_ShowCmd.Owner = App.Current.MainWindow;
                win_ShowCmd.ShowDialog();
            }
            else
            {
                OutBuffClass.ShowMsg(Keystr);
            }
        }

        /// <summary>
        /// Btn the left_ preview mouse left button down.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        private void btnLeft_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the down event handled keeps the button's own press handling from running;
            // the dialog is opened from the up handler instead.
            e.Handled = true;
        }
        private void btnLeft_MouseEnter(object sender, MouseEventArgs e)
        {
            // Hovering swaps the badge whose Tag equals the hovered button's Tag to its "b" image;
            // tags outside 0–8 do nothing.
            switch (Convert.ToInt16((sender as imageButton).Tag))
            {
                case 0:
                    btn_no1.ImageUp = new BitmapImage(new Uri("pack://application:,,,/Resources/1b.png"));
                    break;
                case 1:
                    btn_no2.ImageUp = new BitmapImage(new Uri("pack://application:,,,/Resources/2b.png"));
                    break;
                case 2:
                    btn_no3.ImageUp = new BitmapImage(new Uri("pack://application:,,,/Resources/3b.png"));
                    break;
                case 3:
                    btn_no4.ImageUp = new BitmapImage(new Uri("pack://application:,,,/Resources/4b.png"));
                    break;
                case 4:
                    btn_no5.ImageUp = new BitmapImage(new Uri("pack://application:,,,/Resources/5b.png"));
                    break;
                case 5:
                    btn_no6.ImageUp = new BitmapImage(new Uri("pack://application:,,,/Resources/6b.png"));
                    break;
                case 7:
                    btn_no8.ImageUp = new BitmapImage(new Uri("pack://application:,,,/Resources/8b.png"));
                    break;
                case 6:
                    btn_no7.ImageUp = new BitmapImage(new Uri("pack://application:,,,/Resources/7b.png"));
                    break;
                case 8:
                    btn_no9.ImageUp = new BitmapImage(new Uri("pack://application:,,,/Resources/9b.png"));
                    break;
                default:
                    break;
            }
        }
        private void btnLeft_MouseLeave(object sender, MouseEventArgs e)
        {
            // Leaving restores the "c" image for the same badge, undoing what MouseEnter set.
            switch (Convert.ToInt16((sender as imageButton).Tag))
            {
                case 0:
                    btn_no1.ImageUp = new BitmapImage(new Uri("pack://application:,,,/Resources/1c.png"));
                    break;
                case 1:
                    btn_no2.ImageUp = new BitmapImage(new Uri("pack://application:,,,/Resources/2c.png"));
                    break;
                case 2:
                    btn_no3.ImageUp = new BitmapImage(new Uri("pack://application:,,,/Resources/3c.png"));
                    break;
                case 3:
                    btn_no4.ImageUp = new BitmapImage(new Uri("pack://application:,,,/Resources/4c.png"));
                    break;
                case 4:
                    btn_no5.ImageUp = new BitmapImage(new Uri("pack://application:,,,/Resources/5c.png"));
                    break;
                case 5:
                    btn_no6.ImageUp = new BitmapImage(new Uri("pack://application:,,,/Resources/6c.png"));
                    break;
                case 7:
                    btn_no8.ImageUp = new BitmapImage(new Uri("pack://application:,,,/Resources/8c.png"));
                    break;
                case 6:
                    btn_no7.ImageUp = new BitmapImage(new Uri("pack://application:,,,/Resources/7c.png"));
                    break;
                case 8:
                    btn_no9.ImageUp = new BitmapImage(new Uri("pack://application:,,,/Resources/9c.png"));
                    break;
                default:
                    break;
            }
        }

        private void btn_no1_MouseEnter(object sender, MouseEventArgs e)
        {
            string buttonName = (sender as imageButton).Name;
        }



        private void btn_no1_MouseLeave(object sender, MouseEventArgs e)
        {

        }


        #endregion

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

        public void KeyMainFontSetting()
        {
            // Index 0 of liCurrentLan is not used here; entries 1 to 9 label the buttons in Tag
            // order.
            btnLeft.Text = MyXml.liCurrentLan[1];
            btnRight.Text = MyXml.liCurrentLan[2];
            btnMid.Text = MyXml.liCurrentLan[3];
            btnRollerUp.Text = MyXml.liCurrentLan[4];
            btnRollerDown.Text = MyXml.liCurrentLan[5];
            btnForward.Text = MyXml.liCurrentLan[6];
            btnBack.Text = MyXml.liCurrentLan[7];
            btnDpi.Text = MyXml.liCurrentLan[8];
            btnMode.Text = MyXml.liCurrentLan[9];

            btnLeft.FontFamily = new FontFamily(MyXml.FontFamily);
            btnRight.FontFamily = new FontFamily(MyXml.FontFamily);
            btnMid.FontFamily = new FontFamily(MyXml.FontFamily);
            btnRollerUp.FontFamily = new FontFamily(MyXml.FontFamily);
            btnRollerDown.FontFamily = new FontFamily(MyXml.FontFamily);
            btnForward.FontFamily = new FontFamily(MyXml.FontFamily);
            btnBack.FontFamily = new FontFamily(MyXml.FontFamily);
            btnDpi.FontFamily = new FontFamily(MyXml.FontFamily);
            btnMode.FontFamily = new FontFamily(MyXml.FontFamily);


            btnLeft.FontSize = MyXml.FontSize;
            btnRight.FontSize = MyXml.FontSize;
            btnMid.FontSize = MyXml.FontSize;
            btnRollerUp.FontSize = MyXml.FontSize;
            btnRollerDown.FontSize = MyXml.FontSize;
            btnForward.FontSize = MyXml.FontSize;
            btnBack.FontSize = MyXml.FontSize;
            btnDpi.FontSize = MyXml.FontSize;
            btnMode.FontSize = MyXml.FontSize;
            // FontSet runs last so that Keystr follows the same current language as the labels.
            FontSet();
        }

    }
}
