/*
 * Edits a seven-color palette kept in the main profile's light entity. GetColorCheckBoxList must
 * fill the box list first. The Checked handler keeps one box selected and copies its color to a
 * preview label, and the color dialog recolors the selected box and raises ChangeSevenColor_event.
 * Save and Default write the profile, set color mode 3, send the LED mode and store the light
 * data, while Reset and GetSevenColorInProflie repaint the boxes from the profile.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Color = System.Windows.Media.Color;

namespace G90Pro.子界面
{
    /// <summary>
    /// KBSevenColorFrom.xaml 的交互逻辑
    /// </summary>

    public partial class KBSevenColorFrom : UserControl
    {
        /// <summary>
        /// The box whose color is being edited, shared by the dialog, apply and reload handlers. It
        /// stays null until a box is checked or the dialog handler finds a checked one.
        /// </summary>
        CheckBox SelectBox;
        //设置颜色事件
        public delegate void SetCheckColorEvent(int ColorNumber, System.Windows.Media.Color color);
        public event SetCheckColorEvent SetColor_event;

        //下载键盘颜色配置文件
        public delegate void SetProfileSendColorEvent();
        public event SetProfileSendColorEvent SendColor_event;

        //显示缓存颜色
        public delegate void ShowProfileColor();
        public event ShowProfileColor ShowProfileColor_event;

        //修改快捷键配置文件中的颜色
        public delegate void ChangeSevenColor(int ColorNumber, System.Windows.Media.Color ChangColor);
        public event ChangeSevenColor ChangeSevenColor_event;
        //七彩颜色CheckBox集合
        ObservableCollection<CheckBox> ColorCheckBoxList = new ObservableCollection<CheckBox>();
        public KBSevenColorFrom()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
           
        }

        /// <summary>
        /// Clearing first means a repeated call still leaves exactly seven entries, in
        /// ColorBox1..ColorBox7 order. The other handlers rely on the list already being filled.
        /// </summary>
        public void GetColorCheckBoxList()
        {
            ColorCheckBoxList.Clear();
            ColorCheckBoxList.Add(ColorBox1);
            ColorCheckBoxList.Add(ColorBox2);
            ColorCheckBoxList.Add(ColorBox3);
            ColorCheckBoxList.Add(ColorBox4);
            ColorCheckBoxList.Add(ColorBox5);
            ColorCheckBoxList.Add(ColorBox6);
            ColorCheckBoxList.Add(ColorBox7);
        }
       
        private void b1_Checked(object sender, RoutedEventArgs e)
        {
            // Unchecking every other box gives radio-button behavior, so at most one box stays
            // checked after a click.
            SelectBox = sender as CheckBox;
            foreach (var item in ColorCheckBoxList)
            {
                if (item != SelectBox)
                {
                    item.IsChecked = false;
                }
            }
            // The label may not be assigned yet when a Checked event fires, so it is only updated
            // when present.
            if (SelectColorlabel != null)
            {
                SelectColorlabel.Background = SelectBox.Background;
            }
        }

        private void SetcolorBtn_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Marks the release as handled so it does not bubble up to parent elements.
            e.Handled = true;
        }

        private void SetcolorBtn_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Red is only the dialog's start color when no box is checked. In that case SelectBox
            // keeps whatever it held before. If several boxes are checked, the last one in the
            // list wins.
            System.Windows.Media.Color CheckColor = Colors.Red;
            System.Windows.Forms.ColorDialog myColorPickFrom;
            for (int i = 0; i < ColorCheckBoxList.Count; i++)
            {
                if (ColorCheckBoxList[i].IsChecked.GetValueOrDefault())
                {
                    CheckColor = ((SolidColorBrush)ColorCheckBoxList[i].Background).Color;
                    SelectBox = ColorCheckBoxList[i];
                }
            }

            //打开颜色对话框
            myColorPickFrom = new System.Windows.Forms.ColorDialog();
            // The WinForms dialog needs a System.Drawing color, so the channels are copied over
            // with alpha included. The pick is converted back the same way below.
            myColorPickFrom.Color = System.Drawing.Color.FromArgb(CheckColor.A, CheckColor.R, CheckColor.G, CheckColor.B);
            if (myColorPickFrom.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Color SelectedColor = Color.FromArgb(myColorPickFrom.Color.A, myColorPickFrom.Color.R, myColorPickFrom.Color.G, myColorPickFrom.Color.B);
                SelectBox.Background = new SolidColorBrush(SelectedColor);
                SelectColorlabel.Background = SelectBox.Background;
                if (ChangeSevenColor_event != null)
                {
                    // The box's Tag, read as an int, is the color number listeners receive.
                    ChangeSevenColor_event(Convert.ToInt32(SelectBox.Tag), SelectedColor);
                }
            }
        }

        private void btnSave_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            for (int i = 0; i < ColorCheckBoxList.Count; i++)
            {
                // This expects the profile list to have at least as many entries as there are
                // boxes, because it is written by index.
                MainWindow.MainProfileEntity.Lightentity.CheckBokColorList[i] = ((SolidColorBrush)ColorCheckBoxList[i].Background).Color;
                byte colorvalue = SendingDataClass.ChangeColorTodate(MainWindow.MainProfileEntity.Lightentity.CheckBokColorList[i].R);
            }
            // Byte 61 and ColorMode are both set to 3, the same pair the Default handler writes.
            MainWindow.MainProfileEntity.Lightentity.LightByte[61] = 3;
            MainWindow.MainProfileEntity.Lightentity.ColorMode = 3;
            if (SendColor_event!=null)
            {
                SendColor_event();
            }
           // The profile is updated and listeners are told before the LED mode is sent and the
           // light data for the current profile index is stored.
           SendingDataClass.SetLEDmode();
           Cmd.KBSQLManage.UpdateLightData(MainWindow.CurMouseProfileIndex, MainWindow.MainProfileEntity.Lightentity);
        }
        /// <summary>
        /// 获取配置文件中七彩颜色
        /// </summary>
        public void GetSevenColorInProflie()
        {
            // The loop is bounded by the profile list. The checkbox list must therefore hold at
            // least that many boxes.
            for (int i = 0; i < MainWindow.MainProfileEntity.Lightentity.CheckBokColorList.Count; i++)
            {
                ColorCheckBoxList[i].Background = new SolidColorBrush(MainWindow.MainProfileEntity.Lightentity.CheckBokColorList[i]);
            }

            if (SelectBox!=null)
            {
                SelectColorlabel.Background = SelectBox.Background;
            }
            else
            {
                if (SelectColorlabel != null)
                {
                    SelectColorlabel.Background = ColorBox1.Background;
                }
            }
        }
        /// <summary>
        /// Reset drops unsaved dialog edits by repainting from the profile, which only Save or
        /// Default write, and then asks listeners to redisplay.
        /// </summary>
        private void btnReset_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GetSevenColorInProflie();
            if (ShowProfileColor_event!=null)
            {
                ShowProfileColor_event();
            }
        }

        /// <summary>
        /// If the box that was just unchecked leaves none checked, it is checked again, so one
        /// color always stays selected. For example, clicking the only checked box does not clear
        /// it.
        /// </summary>
        private void ColorBox2_Unchecked(object sender, RoutedEventArgs e)
        {
            bool anyChecked = false;
            foreach (var item in ColorCheckBoxList)
            {
                if (item.IsChecked.GetValueOrDefault())
                {
                    anyChecked = true;
                    break;
                }
            }
            if (!anyChecked)
            {
                (sender as CheckBox).IsChecked = true;
            }
        }

        private void SetcolorBtn_Copy_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Passes the selected box's number along with the preview label's color, not the box's
            // own brush.
            SetColor_event(Convert.ToInt32(SelectBox.Tag), ((SolidColorBrush)SelectColorlabel.Background).Color);
        }
        /// <summary>
        /// 显示默认颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDefault_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Entries 1 through 60 get 0x77. Entry 0 is left untouched and entry 61 is set below.
            for(int i = 1; i < 61; i++)
            {
                MainWindow.MainProfileEntity.Lightentity.LightByte[i] = 0x77;
            }
            MainWindow.MainProfileEntity.Lightentity.ColorMode = 3;
            MainWindow.MainProfileEntity.Lightentity.LightByte[61] = 3;
            // Defaults replace the list before it is sent and stored. The boxes are repainted
            // last, from that new list.
            MainWindow.MainProfileEntity.Lightentity.CheckBokColorList = FunctionClass.GetCheckBoxDefaultColor();
            SendingDataClass.SetLEDmode();
            Cmd.KBSQLManage.UpdateLightData(MainWindow.CurMouseProfileIndex, MainWindow.MainProfileEntity.Lightentity);
            if (ShowProfileColor_event != null)
            {
                ShowProfileColor_event();
            }
            GetSevenColorInProflie();
        }
        /// <summary>
        /// 取消checkbox选中颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDefaultSel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Unlike the apply handler, this uses the fixed number 7 no matter which box is
            // selected.
            SetColor_event(7, System.Windows.Media.Colors.Transparent);
        }
    }
}
