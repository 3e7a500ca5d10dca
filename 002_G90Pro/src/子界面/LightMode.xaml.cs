/*
 * Edits the lighting of the current profile. The user picks a region (tags 0 and 1 for one zone
 * each, 2 for both), a mode tag from 2 to 5, speed, brightness, a default-or-custom choice and up
 * to two colours, taken from a bitmap canvas, a palette or RGB sliders. Settings live in bytes 0
 * to 11 of two zone arrays on MainWindow.MyDirEntity. LoadMode pushes a zone's bytes into the
 * colour plate through SQLManage and selects its mode, and ModeSelectionChanged reads the plate
 * row for (mode, region) back into the controls. Saving runs the other way: SettingLightData1/2
 * pack the controls into the zone arrays and update the plate, brightness and lighting go to
 * OutBuffClass, and the profile is stored. comMode stays empty until FontSetting fills it on first
 * load.
 */
using G90Pro.Cmd;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace G90Pro.子界面
{
    public partial class LightMode : UserControl
    {
        /// <summary>
        /// Copy of the Canvas resource at its own size. DragDelta and the canvas click read pixel
        /// colours from it at the thumb's canvas coordinates, so canvas units are used directly as
        /// bitmap pixels.
        /// </summary>
        public Bitmap Map = null;
        public bool IsDraw = false;

        //备份画布blockList
        public List<SolidColorBrush> CopySCBList = new List<SolidColorBrush>();

        public int ModeIndex = 0, ColorIndex = 0, CustomizeColorIndex = 0, Tempo = 0, ColorTempo = 0, Brightness = 0;
        public LightMode()
        {
            // Must run before the subscriptions below, since it creates RGBValue and the other
            // named elements.
            this.InitializeComponent();
            //初始化画布
            Map = new Bitmap(Properties.Resources.Canvas, Properties.Resources.Canvas.Width, Properties.Resources.Canvas.Height);
            //给SliderValue事件绑定
            RGBValue.TrR.MyColor_Event += TrR_MyColor_Event;
            // All three sliders share TrR_MyColor_Event, which rebuilds the swatch colour from all
            // three values, not only from the one that moved.
            RGBValue.TrG.MyColor_Event += TrR_MyColor_Event;
            RGBValue.TrB.MyColor_Event += TrR_MyColor_Event;
        }
        /// <summary>
        /// Restores the page for the current profile: the last saved region is loaded, its zone
        /// data is pushed into the colour plate, and the controls are refreshed from that plate.
        /// btnReset also calls it after writing defaults.
        /// </summary>
        public void Bind()
        {
            int selected = 2;
            // Last region chosen for this profile. If the query has no row or fails, the exception
            // is swallowed and region 2 (both zones) is kept.
            try { selected = Convert.ToInt16(SQLManage.SelectData(null, SQLManage.SaveType.LastLight, MainWindow.CurrentProfile).Rows[0][0]); }
            catch (Exception) { }

            LoadMode(selected);
            comRegion.SelectedValue = selected;
            // When neither region nor mode changed (a profile switch between two profiles in the
            // same mode), the controls are refreshed here from the colour plate LoadMode wrote.
            comMode_SelectionChanged(comMode, null);
        }
        /// <summary>
        /// Copies the region's zone bytes into the colour plate, with the shared brightness and the
        /// region, then selects the stored mode in comMode. The plate is written before the mode is
        /// selected, so a SelectionChanged fired by that selection reads the fresh row. A zone
        /// whose mode byte is 0 has nothing stored, and plate and combo are left untouched.
        /// </summary>
        public void LoadMode(int selected)
        {
            //载入灯光配置
            switch (selected)
            {
                case 0:
                    if (MainWindow.MyDirEntity.Light_Type_Data_1[0] == 0)
                        return;
                    SQLManage.UpdateColorPlate(MainWindow.MyDirEntity.Light_Type_Data_1, (byte)MainWindow.MyDirEntity.Brightness, (byte)(selected));
                    comMode.SelectedValue = MainWindow.MyDirEntity.Light_Type_Data_1[0];
                    break;
                case 1:
                    if (MainWindow.MyDirEntity.Light_Type_Data_2[0] == 0)
                        return;
                    SQLManage.UpdateColorPlate(MainWindow.MyDirEntity.Light_Type_Data_2, (byte)MainWindow.MyDirEntity.Brightness, (byte)(selected));
                    comMode.SelectedValue = MainWindow.MyDirEntity.Light_Type_Data_2[0];
                    break;
                // Both zones: zone 2 is written first and zone 1 second, both with region 2, so
                // zone 1's bytes and mode are what end up shown. If zone 2's mode byte is 0, the
                // method returns before zone 1 is looked at.
                case 2:
                    if (MainWindow.MyDirEntity.Light_Type_Data_2[0] == 0)
                        return;
                    SQLManage.UpdateColorPlate(MainWindow.MyDirEntity.Light_Type_Data_2, (byte)MainWindow.MyDirEntity.Brightness, (byte)(selected));
                    comMode.SelectedValue = MainWindow.MyDirEntity.Light_Type_Data_2[0];

                    if (MainWindow.MyDirEntity.Light_Type_Data_1[0] == 0)
                        return;
                    SQLManage.UpdateColorPlate(MainWindow.MyDirEntity.Light_Type_Data_1, (byte)MainWindow.MyDirEntity.Brightness, (byte)(selected));
                    comMode.SelectedValue = MainWindow.MyDirEntity.Light_Type_Data_1[0];

                    break;
            }
        }

        //鼠标拖拽画布
        private void DragDelta(object sender, DragDeltaEventArgs e)
        {
            double x = System.Windows.Controls.Canvas.GetLeft(thumb1) + e.HorizontalChange;    //current left + Horizontal Change
            double y = System.Windows.Controls.Canvas.GetTop(thumb1) + e.VerticalChange;       //current top + Vertical Change

            if (x < 1) { x = 1; }     //left limit
            if (y < 1) { y = 1; }     //top limit

            // Keeps the thumb inside canvas1 on the right and bottom, after the minimum of 1 on
            // the left and top. For example, with canvas width 200 and thumb width 20, x = 195
            // becomes 180.
            if ((x + thumb1.Width) >= (canvas1.Width)) x = canvas1.Width - thumb1.Width;           //right limit
            if ((y + thumb1.Height) >= (canvas1.Height)) y = canvas1.Height - thumb1.Height;       //bottom limit

            // SelectedIndex 2 is the third item FontSetting adds, tag 4 (spectrum), whose colour
            // panel is hidden, so the picked colour is not applied.
            if (comMode.SelectedIndex != 2)
            {
                // The pixel under the thumb's top-left corner is sampled and sent to the selected
                // swatch and the three sliders.
                var pixel = Map.GetPixel((int)x, (int)y);
                DIYColor.SelectedBorder.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(pixel.A, pixel.R, pixel.G, pixel.B));

                RGBValue.TrR.slider1.Value = pixel.R;
                RGBValue.TrG.slider1.Value = pixel.G;
                RGBValue.TrB.slider1.Value = pixel.B;
            }


            //move thumb (square)
            Canvas.SetLeft(thumb1, x);             //x = current left of Canvas or X local coordination  
            Canvas.SetTop(thumb1, y);              //y = current top of Canvas or Y local coordination

        }

        #region --拾色器--
        //鼠标点击画布
        private void canvas1_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Marks the click handled so it stops routing further up.
            e.Handled = true;
            var pos = Mouse.GetPosition(e.Source as System.Windows.FrameworkElement);

            // Clicks within 10 units of the left or top edge are ignored, since subtracting 10
            // would give a negative position. Otherwise the thumb's top-left goes 10 up and left
            // of the pointer: a click at (50, 30) puts the thumb, and the sampled pixel, at (40,
            // 20).
            if (pos.X > 10 && pos.Y > 10)
            {
                Canvas.SetLeft(thumb1, pos.X - 10);             //X current left of Canvas or X local coordination  
                Canvas.SetTop(thumb1, pos.Y - 10);              //Y current top of Canvas or Y local coordination

                var pixel = Map.GetPixel((int)(pos.X - 10), (int)(pos.Y - 10));                //Map is publlic bitmap object

                DIYColor.SelectedBorder.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(pixel.A, pixel.R, pixel.G, pixel.B));
                RGBValue.TrR.slider1.Value = pixel.R;
                RGBValue.TrG.slider1.Value = pixel.G;
                RGBValue.TrB.slider1.Value = pixel.B;
            }
        }
        //SliderValue值改变时触发事件将值传递到canvas1
        public void TrR_MyColor_Event()
        {
            // Same spectrum exclusion as in DragDelta.
            if (comMode.SelectedIndex != 2)
            {
                // Slider values are cast to byte with alpha forced to 255, then copied channel by
                // channel into a WPF colour for the selected swatch.
                System.Drawing.Color color = System.Drawing.Color.FromArgb(255, (byte)RGBValue.TrR.slider1.Value, (byte)RGBValue.TrG.slider1.Value, (byte)RGBValue.TrB.slider1.Value);
                DIYColor.SelectedBorder.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B));
            }
        }
        #endregion

        /// <summary>
        /// Reads the mode tag (2 to 5) of the selected comMode item. It throws if nothing is
        /// selected or the item is not a TextBlock.
        /// </summary>
        public int GetMode()
        {
            return Convert.ToInt16((comMode.SelectedItem as TextBlock).Tag);
        }
        //保存按键事件，保存SQL数据，应用模式改变至键盘
        private void btnSave_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Runs on button release. Brightness is stored and handed over first, the controls are
            // packed into the zone bytes for the chosen region, then the lighting is sent, the
            // region remembered and the profile saved.
            int Mode = 0, IsRandom = 0;
            byte Speed = 0;

            //写亮度
            MainWindow.MyDirEntity.Brightness = Convert.ToByte(trb_Breather.Value);
            // Brightness is sent on its own; the zone arrays always carry 100 at index 1.
            OutBuffClass.SettingBrightness((byte)MainWindow.MyDirEntity.Brightness);

            // Raw slider value. SettingLightData1/2 adjust it through the ref parameter for some
            // modes (0 for static, +19 for reaction).
            Speed = Convert.ToByte(trb_Speed.Value);

            // IsRandom is 1 when the default option is checked and 0 for custom colours.
            if (RadDefault.IsChecked == true)

                IsRandom = 1;//默认模式，值为1

            // Region tag: 0 and 1 each write one zone, while 2 writes zone 1 and copies it to zone
            // 2.
            int region = Convert.ToInt16((comRegion.SelectedItem as TextBlock).Tag);
            switch (region)
            {
                case 0:

                    Mode = GetMode();

                    SettingLightData1(ref Speed, IsRandom, Mode);

                    break;
                case 1:

                    Mode = GetMode();

                    SettingLightData2(ref Speed, IsRandom, Mode);

                    break;
                case 2:

                    Mode = GetMode();

                    SettingLightData1(ref Speed, IsRandom, Mode);

                    // Copies every byte of zone 1, including bytes the mode did not rewrite, so
                    // both zones end up identical. Zone 2 must be at least as long as zone 1.
                    for (int i = 0; i < MainWindow.MyDirEntity.Light_Type_Data_1.Length; i++)
                    {
                        MainWindow.MyDirEntity.Light_Type_Data_2[i] = MainWindow.MyDirEntity.Light_Type_Data_1[i];
                    }
                    break;
            }
            //写灯光配置
            OutBuffClass.SettingLight();
            //保存最后选项
            SQLManage.SaveLastLight(region);
            // The zones' data is kept with the profile; the colour plate is refilled from it.
            SQLManage.SaveMode(MainWindow.CurMouseProfileIndex, MainWindow.MyDirEntity);
        }

        /// <summary>
        /// Packs the controls into zone 2's bytes for the given mode, then stores them in the
        /// colour plate under the selected region. Byte 0 is the mode and byte 1 is always 100. The
        /// rest depend on the mode, and bytes a mode does not set keep their previous values.
        /// Colours come from swatches b1 and b2, whose backgrounds must be SolidColorBrushes.
        /// </summary>
        private void SettingLightData2(ref byte Speed, int Random, int Mode)
        {
            //Mode 0 模式
            MainWindow.MyDirEntity.Light_Type_Data_2[0] = (byte)Mode;
            //Mode 1 亮度
            MainWindow.MyDirEntity.Light_Type_Data_2[1] = 100;

            var colorBrush = DIYColor.b1.Background as SolidColorBrush;
            var colorBrush2 = DIYColor.b2.Background as SolidColorBrush;
            switch (Mode)
            {
                case 2://呼吸                           
                    // Breathing layout: byte 2 is the default flag, byte 3 the speed, and bytes
                    // 4–5 the constant 3 as a little-endian 16-bit value (3, 0). Bytes 6–8 hold
                    // b1's RGB and bytes 9–11 hold b2's RGB.
                    int speed = 3;
                    MainWindow.MyDirEntity.Light_Type_Data_2[2] = (byte)Random;       //Mode 2是否默认模式

                    MainWindow.MyDirEntity.Light_Type_Data_2[3] = Speed;
                    MainWindow.MyDirEntity.Light_Type_Data_2[4] = (byte)(speed);
                    MainWindow.MyDirEntity.Light_Type_Data_2[5] = (byte)((speed) >> 8);


                    MainWindow.MyDirEntity.Light_Type_Data_2[6] = colorBrush.Color.R;
                    MainWindow.MyDirEntity.Light_Type_Data_2[7] = colorBrush.Color.G;
                    MainWindow.MyDirEntity.Light_Type_Data_2[8] = colorBrush.Color.B;
                    MainWindow.MyDirEntity.Light_Type_Data_2[9] = colorBrush2.Color.R;
                    MainWindow.MyDirEntity.Light_Type_Data_2[10] = colorBrush2.Color.G;
                    MainWindow.MyDirEntity.Light_Type_Data_2[11] = colorBrush2.Color.B;
                    break;
                case 3://静态
                    // Static keeps one colour in bytes 3–5 and clears bytes 6–11. Speed is also
                    // set to 0 in the caller's variable.
                    Speed = 0;
                    MainWindow.MyDirEntity.Light_Type_Data_2[2] = (byte)Random;       //Mode 2是否默认模式
                    MainWindow.MyDirEntity.Light_Type_Data_2[3] = colorBrush.Color.R;
                    MainWindow.MyDirEntity.Light_Type_Data_2[4] = colorBrush.Color.G;
                    MainWindow.MyDirEntity.Light_Type_Data_2[5] = colorBrush.Color.B;
                    MainWindow.MyDirEntity.Light_Type_Data_2[6] = 0;
                    MainWindow.MyDirEntity.Light_Type_Data_2[7] = 0;
                    MainWindow.MyDirEntity.Light_Type_Data_2[8] = 0;
                    MainWindow.MyDirEntity.Light_Type_Data_2[9] = 0;
                    MainWindow.MyDirEntity.Light_Type_Data_2[10] = 0;   //是否循环
                    MainWindow.MyDirEntity.Light_Type_Data_2[11] = 0;
                    break;
                case 4://光谱
                    // Spectrum always stores the default flag as 0 and the speed in byte 3; bytes
                    // 4–11 keep whatever they held.
                    Random = 0;
                    MainWindow.MyDirEntity.Light_Type_Data_2[2] = (byte)Random;     //Mode 2是否默认模式
                    MainWindow.MyDirEntity.Light_Type_Data_2[3] = Speed;
                    break;
                case 5://反应
                    // Reaction stores speed plus 19. The slider runs 30 to 60, so byte 3 holds 49
                    // to 79, and ModeSelectionChanged subtracts 19 on load (slider 30 → stored 49
                    // → shown 30). Colours go to bytes 4–9, byte 10 is 2, and byte 11 is
                    // untouched.
                    Speed = (byte)(Speed + 19);
                    MainWindow.MyDirEntity.Light_Type_Data_2[2] = (byte)Random;     //Mode 2是否默认模式
                    MainWindow.MyDirEntity.Light_Type_Data_2[3] = Speed;

                    MainWindow.MyDirEntity.Light_Type_Data_2[4] = colorBrush.Color.R;
                    MainWindow.MyDirEntity.Light_Type_Data_2[5] = colorBrush.Color.G;
                    MainWindow.MyDirEntity.Light_Type_Data_2[6] = colorBrush.Color.B;
                    MainWindow.MyDirEntity.Light_Type_Data_2[7] = colorBrush2.Color.R;
                    MainWindow.MyDirEntity.Light_Type_Data_2[8] = colorBrush2.Color.G;
                    MainWindow.MyDirEntity.Light_Type_Data_2[9] = colorBrush2.Color.B;
                    MainWindow.MyDirEntity.Light_Type_Data_2[10] = 2;   //是否循环
                    break;
            }
            //数据写入数据库
            SQLManage.UpdateColorPlate(MainWindow.MyDirEntity.Light_Type_Data_2, (byte)MainWindow.MyDirEntity.Brightness, (byte)Convert.ToInt16((comRegion.SelectedItem as TextBlock).Tag));
        }
        /// <summary>
        /// Same byte layout as SettingLightData2, written to zone 1. Region-2 saves go through here
        /// before zone 1 is copied to zone 2.
        /// </summary>
        private void SettingLightData1(ref byte Speed, int Random, int Mode)
        {
            //Mode 0 模式
            MainWindow.MyDirEntity.Light_Type_Data_1[0] = (byte)Mode;
            //Mode 1 亮度
            MainWindow.MyDirEntity.Light_Type_Data_1[1] = 100;

            var colorBrush = DIYColor.b1.Background as SolidColorBrush;
            var colorBrush2 = DIYColor.b2.Background as SolidColorBrush;
            switch (Mode)
            {
                case 2://呼吸                           
 
                    int speed = 3;
                    MainWindow.MyDirEntity.Light_Type_Data_1[2] = (byte)Random;   //Mode 2是否默认模式

                    MainWindow.MyDirEntity.Light_Type_Data_1[3] = Speed;
                    MainWindow.MyDirEntity.Light_Type_Data_1[4] = (byte)(speed);
                    MainWindow.MyDirEntity.Light_Type_Data_1[5] = (byte)((speed) >> 8);

                    MainWindow.MyDirEntity.Light_Type_Data_1[6] = colorBrush.Color.R;
                    MainWindow.MyDirEntity.Light_Type_Data_1[7] = colorBrush.Color.G;
                    MainWindow.MyDirEntity.Light_Type_Data_1[8] = colorBrush.Color.B;
                    MainWindow.MyDirEntity.Light_Type_Data_1[9] = colorBrush2.Color.R;
                    MainWindow.MyDirEntity.Light_Type_Data_1[10] = colorBrush2.Color.G;
                    MainWindow.MyDirEntity.Light_Type_Data_1[11] = colorBrush2.Color.B;
                    break;
                case 3://静态
                    Speed = 0;
                    MainWindow.MyDirEntity.Light_Type_Data_1[2] = (byte)Random;       //Mode 2是否默认模式
                    MainWindow.MyDirEntity.Light_Type_Data_1[3] = colorBrush.Color.R;
                    MainWindow.MyDirEntity.Light_Type_Data_1[4] = colorBrush.Color.G;
                    MainWindow.MyDirEntity.Light_Type_Data_1[5] = colorBrush.Color.B;
                    MainWindow.MyDirEntity.Light_Type_Data_1[6] = 0;
                    MainWindow.MyDirEntity.Light_Type_Data_1[7] = 0;
                    MainWindow.MyDirEntity.Light_Type_Data_1[8] = 0;
                    MainWindow.MyDirEntity.Light_Type_Data_1[9] = 0;
                    MainWindow.MyDirEntity.Light_Type_Data_1[10] = 0;   //是否循环
                    MainWindow.MyDirEntity.Light_Type_Data_1[11] = 0;
                    break;
                case 4://光谱
                    Random = 0;
                    MainWindow.MyDirEntity.Light_Type_Data_1[2] = (byte)Random;     //Mode 2是否默认模式
                    MainWindow.MyDirEntity.Light_Type_Data_1[3] = Speed;
                    break;
                case 5://反应
                    // Same +19 offset as for zone 2, undone when the row is loaded.
                    Speed = (byte)(Speed + 19);
                    MainWindow.MyDirEntity.Light_Type_Data_1[2] = (byte)Random;     //Mode 2是否默认模式
                    MainWindow.MyDirEntity.Light_Type_Data_1[3] = Speed;

                    MainWindow.MyDirEntity.Light_Type_Data_1[4] = colorBrush.Color.R;
                    MainWindow.MyDirEntity.Light_Type_Data_1[5] = colorBrush.Color.G;
                    MainWindow.MyDirEntity.Light_Type_Data_1[6] = colorBrush.Color.B;
                    MainWindow.MyDirEntity.Light_Type_Data_1[7] = colorBrush2.Color.R;
                    MainWindow.MyDirEntity.Light_Type_Data_1[8] = colorBrush2.Color.G;
                    MainWindow.MyDirEntity.Light_Type_Data_1[9] = colorBrush2.Color.B;
                    MainWindow.MyDirEntity.Light_Type_Data_1[10] = 2;   //双色模式
                    break;
            }
            //数据写入数据库
            SQLManage.UpdateColorPlate(MainWindow.MyDirEntity.Light_Type_Data_1, (byte)MainWindow.MyDirEntity.Brightness, (byte)Convert.ToInt16((comRegion.SelectedItem as TextBlock).Tag));
        }
        /// <summary>
        /// Handling the press stops it routing further, so the button does not act on it; the save
        /// runs on release.
        /// </summary>
        private void btnSave_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }
        //灯光模式发生改变时触发事件
        private void comMode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Both combos must have a selection. This is false while comMode is still empty,
            // before FontSetting has filled it.
            if (comRegion.SelectedItem != null && comMode.SelectedItem != null)
            {
                int region = Convert.ToInt16((comRegion.SelectedItem as TextBlock).Tag);
                int mode = Convert.ToInt16((comMode.SelectedItem as TextBlock).Tag);                
                ModeSelectionChanged(region, mode);
            }
        }

        /// <summary>
        /// Loads the colour plate row for (mode, region) into the controls. Anything a mode may
        /// hide or disable is restored first, so leaving static (b2 hidden, speed off) or spectrum
        /// (colour panel hidden) brings those controls back. The row must exist, because Rows[0]
        /// throws on an empty table.
        /// </summary>
        public void ModeSelectionChanged(int region, int mode)
        {
           
            DataTable dt = SQLManage.GetColorData(mode ,region);
            if (DIYColor.b1.Visibility == Visibility.Hidden) DIYColor.b1.Visibility = Visibility.Visible;
            if (DIYColor.b2.Visibility == Visibility.Hidden) DIYColor.b2.Visibility = Visibility.Visible;
            if (ColorSetting.Visibility == Visibility.Hidden) ColorSetting.Visibility = Visibility.Visible;

            if (!trb_Speed.IsEnabled) trb_Speed.IsEnabled = true;
            switch (mode)
            {
                case 2://呼吸                           
                    Debug.WriteLine("呼吸");
                    // The range is set before Value because the slider clamps Value into its
                    // current range: a stored 10 loaded while the reaction range 30–60 was still
                    // set would become 30.
                    trb_Speed.Minimum = 1;
                    trb_Speed.Maximum = 40;
                    trb_Speed.Value = Convert.ToInt16(dt.Rows[0]["Speed"]);
                    trb_Breather.Value = Convert.ToInt16(dt.Rows[0]["Brightness"]);
                    if (Convert.ToInt16(dt.Rows[0]["Random"]) == 1)
                        RadDefault.IsChecked = true;
                    else
                        RadColor.IsChecked = true;

                    // RGB1 and RGB2 are parsed by WPF's ColorConverter, so they must be in a form
                    // it accepts, such as #RRGGBB. In this mode b2 becomes the checked swatch.
                    DIYColor.b1.Background = new SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(dt.Rows[0]["RGB1"].ToString()));
                    DIYColor.b2.Background = new SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(dt.Rows[0]["RGB2"].ToString()));
                    DIYColor.b2.IsChecked = true;
                    break;
                case 3://静态
                    Debug.WriteLine("静态");
                    // Static has no speed: the slider is disabled and its value left as it was.
                    // Only b1 is shown and checked.
                    trb_Speed.IsEnabled = false;
                    if (Convert.ToInt16(dt.Rows[0]["Random"]) == 1)
                        RadDefault.IsChecked = true;
                    else
                        RadColor.IsChecked = true;

                    trb_Breather.Value = Convert.ToInt16(dt.Rows[0]["Brightness"]);
                    DIYColor.b1.IsChecked = true;
                    DIYColor.b1.Background = new SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(dt.Rows[0]["RGB1"].ToString()));
                    DIYColor.b2.Visibility = Visibility.Hidden;
                    break;
                case 4://光谱
                    Debug.WriteLine("光谱");
                    trb_Speed.Minimum = 1;
                    trb_Speed.Maximum = 40;
                    trb_Speed.Value = Convert.ToInt16(dt.Rows[0]["Speed"]);
                    trb_Breather.Value = Convert.ToInt16(dt.Rows[0]["Brightness"]);
                    if (Convert.ToInt16(dt.Rows[0]["Random"]) == 1)
                        RadDefault.IsChecked = true;
                    else
                        RadColor.IsChecked = true;
                    // Spectrum uses no custom colours, so the whole colour panel is hidden.
                    ColorSetting.Visibility = Visibility.Hidden;
                    break;
                case 5://反应
                    Debug.WriteLine("反应");
                    // Subtracting 19 undoes the offset added on save; for example, 49 becomes 30,
                    // the bottom of the 30–60 range.
                    int sliderSpeed = Convert.ToInt16(dt.Rows[0]["Speed"]) - 19;
                    trb_Speed.Minimum = 30;
                    trb_Speed.Maximum = 60;
                    trb_Speed.Value = sliderSpeed;
                    trb_Breather.Value = Convert.ToInt16(dt.Rows[0]["Brightness"]);
                    if (Convert.ToInt16(dt.Rows[0]["Random"]) == 1)
                        RadDefault.IsChecked = true;
                    else
                        RadColor.IsChecked = true;

                    DIYColor.b1.Background = new SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(dt.Rows[0]["RGB1"].ToString()));
                    DIYColor.b2.Background = new SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(dt.Rows[0]["RGB2"].ToString()));
                    DIYColor.b1.IsChecked = true;
                    break;
            }
        }
        //value
        private void baseColorControl1_ColorChanged(object sender, EventArgs e)
        {
            // A palette click changes only the checked swatch, and never in spectrum (index 2).
            // The sender must be a Border with a SolidColorBrush background.
            if (DIYColor.SelectedBorder.IsChecked == true)
            {
                if (comMode.SelectedIndex != 2)
                {
                    var border = sender as Border;

                    DIYColor.SelectedBorder.Background = border.Background;
                    var color = ((SolidColorBrush)border.Background).Color;
                    RGBValue.TrR.slider1.Value = color.R;
                    RGBValue.TrG.slider1.Value = color.G;
                    RGBValue.TrB.slider1.Value = color.B;
                }
            }
        }

        private void btnReset_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // As with save, the press is swallowed and the reset runs on release.
            e.Handled = true;
        }

        private void btnReset_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The reset goes to OutBuffClass first. The same defaults are then written to the
            // profile and saved, and Bind reloads the page, reading them back through LoadMode.
            OutBuffClass.DefaultFuc(3, (byte)(MainWindow.CurMouseProfileIndex));
            // The profile takes the mouse's factory lighting, is stored and shown.
            DefaultLight();
            SQLManage.SaveMode(MainWindow.CurMouseProfileIndex, MainWindow.MyDirEntity);
            Bind();
        }

        /// <summary>
        /// Default lighting for both zones in the breathing layout: brightness 204, mode 2, byte 1
        /// at 100, default flag 0, and speed 40, the top of the breathing range. Bytes 4–5 hold the
        /// constant 3 and both colours are 255, 0, 0.
        /// </summary>
        public void DefaultLight()
        {
            //brightness
            MainWindow.MyDirEntity.Brightness = 204;
            //light0 color 2 mode
            MainWindow.MyDirEntity.Light_Type_Data_1[0] = 2;
            MainWindow.MyDirEntity.Light_Type_Data_1[1] = 100;
            MainWindow.MyDirEntity.Light_Type_Data_1[2] = 0;
            MainWindow.MyDirEntity.Light_Type_Data_1[3] = 40;
            MainWindow.MyDirEntity.Light_Type_Data_1[4] = 3;
            MainWindow.MyDirEntity.Light_Type_Data_1[5] = 0;
            MainWindow.MyDirEntity.Light_Type_Data_1[6] = 255;
            MainWindow.MyDirEntity.Light_Type_Data_1[7] = 0;
            MainWindow.MyDirEntity.Light_Type_Data_1[8] = 0;
            MainWindow.MyDirEntity.Light_Type_Data_1[9] = 255;
            MainWindow.MyDirEntity.Light_Type_Data_1[10] = 0;
            MainWindow.MyDirEntity.Light_Type_Data_1[11] = 0;
            //light1 color 2 mode
            MainWindow.MyDirEntity.Light_Type_Data_2[0] = 2;
            MainWindow.MyDirEntity.Light_Type_Data_2[1] = 100;
            MainWindow.MyDirEntity.Light_Type_Data_2[2] = 0;
            MainWindow.MyDirEntity.Light_Type_Data_2[3] = 40;
            MainWindow.MyDirEntity.Light_Type_Data_2[4] = 3;
            MainWindow.MyDirEntity.Light_Type_Data_2[5] = 0;
            MainWindow.MyDirEntity.Light_Type_Data_2[6] = 255;
            MainWindow.MyDirEntity.Light_Type_Data_2[7] = 0;
            MainWindow.MyDirEntity.Light_Type_Data_2[8] = 0;
            MainWindow.MyDirEntity.Light_Type_Data_2[9] = 255;
            MainWindow.MyDirEntity.Light_Type_Data_2[10] = 0;
            MainWindow.MyDirEntity.Light_Type_Data_2[11] = 0;
        }

        private void diyColorControl1_ColorChanged(object sender, EventArgs e)
        {
            // The sender is a CheckBox swatch (b1 or b2), and its colour is loaded into the three
            // sliders.
            var swatch = sender as System.Windows.Controls.CheckBox;
            var color = ((SolidColorBrush)swatch.Background).Color;
            RGBValue.TrR.slider1.Value = color.R;
            RGBValue.TrG.slider1.Value = color.G;
            RGBValue.TrB.slider1.Value = color.B;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire more than once, for example each time the control re-enters the
            // visual tree, so FontSetting guards itself.
            this.FontSetting();
        }

        public void FontSetting()
        {
            // Runs once: the guard is an empty comMode, and this block fills it, so later Loaded
            // events change nothing. Labels and region texts take strings from the current
            // language list by index, plus its font family and size.
            if (comMode.Items.Count <= 0)
            {
                labRegion.Text = MyXml.liCurrentLan[74];
                labMode.Text = MyXml.liCurrentLan[77];
                labSpeel.Text = MyXml.liCurrentLan[82];
                labloopSpeel.Text = MyXml.liCurrentLan[83];
                labShowopen.Text = MyXml.liCurrentLan[84];
                labColorBase.Text = MyXml.liCurrentLan[87];
                RadDefault.Content = MyXml.liCurrentLan[85];
                RadColor.Content = MyXml.liCurrentLan[86];
                all.Text = MyXml.liCurrentLan[74];
                wheel.Text = MyXml.liCurrentLan[75];
                logo.Text = MyXml.liCurrentLan[76];
                labRegion.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
                labMode.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
                labSpeel.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
                labloopSpeel.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
                labShowopen.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
                labColorBase.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
                RadDefault.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
                RadColor.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
                all.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
                wheel.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
                logo.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
                labRegion.FontSize = MyXml.FontSize;
                labMode.FontSize = MyXml.FontSize;
                labSpeel.FontSize = MyXml.FontSize;
                labloopSpeel.FontSize = MyXml.FontSize;
                labShowopen.FontSize = MyXml.FontSize;
                labColorBase.FontSize = MyXml.FontSize;
                RadDefault.FontSize = MyXml.FontSize;
                RadColor.FontSize = MyXml.FontSize;
                all.FontSize = MyXml.FontSize;
                wheel.FontSize = MyXml.FontSize;
                logo.FontSize = MyXml.FontSize;
                // Mode items in index order 0–3 carry tags 2 (breathing), 3 (static), 4 (spectrum)
                // and 5 (reaction). The SelectedIndex 2 checks elsewhere depend on this order.
                comMode.Items.Add(new TextBlock { Text = MyXml.liCurrentLan[78], Tag = 2, FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily), FontSize = MyXml.FontSize });
                comMode.Items.Add(new TextBlock { Text = MyXml.liCurrentLan[79], Tag = 3, FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily), FontSize = MyXml.FontSize });
                comMode.Items.Add(new TextBlock { Text = MyXml.liCurrentLan[80], Tag = 4, FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily), FontSize = MyXml.FontSize });
                comMode.Items.Add(new TextBlock { Text = MyXml.liCurrentLan[81], Tag = 5, FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily), FontSize = MyXml.FontSize });
                // Index 0 is the "all" region (tag 2). Selecting it fires
                // comRegion_SelectionChanged. A profile bound before this page was first shown
                // (Bind, at the profile sync) has selected it already, while comMode was still
                // empty: then the region is loaded here, or no mode would be chosen.
                if (comRegion.SelectedIndex == 0) comRegion_SelectionChanged(comRegion, null);
                // If the index was not already 0, this assignment fires
                // comRegion_SelectionChanged.
                comRegion.SelectedIndex = 0;
            }
        }

        private void comRegion_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // On a region change, the region's zone data is pushed to the colour plate and its
            // mode selected. The controls are then refreshed from the plate, even when the mode
            // selection itself did not change.
            LoadMode(Convert.ToInt16((comRegion.SelectedItem as TextBlock).Tag));
            this.comMode_SelectionChanged(sender, e);
        }
    }
}
