/*
 * Edits the lighting mode, brightness and speed of the current profile, which are held in
 * MainWindow.MainProfileEntity.Lightentity. Loading and Reset copy the stored fields into the
 * controls. Save copies the controls back into the fields and into LightByte slots 61 to 64, sends
 * them with SendingDataClass.SetLEDmode and stores them for CurMouseProfileIndex. Speed is stored
 * inverted against the slider and converted by ChangLightSpeed and ChangeLightSpeedBarToData.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using G90Pro.Cmd;
using System.Windows.Documents.Serialization;
using System.Windows.Markup;

namespace G90Pro.子界面
{
    /// <summary>
    /// KBLightSwitch.xaml 的交互逻辑
    /// </summary>
    public partial class KBLightSwitch : UserControl
    {
        public KBLightSwitch()
        {
            InitializeComponent();
        }

        private void slider1_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
 
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            GetProfileLghtData();
        }

        /// <summary>
        /// 获取配置文件灯光内容
        /// </summary>
        public void GetProfileLghtData()
        {
            // Mode and brightness go straight into the controls. comboxColor is not set here, so
            // Reset leaves its current choice.
            this.comMode.SelectedIndex = MainWindow.MainProfileEntity.Lightentity.ColorMode;
            this.sliderBright.Value = MainWindow.MainProfileEntity.Lightentity.LightBright;
            this.sliderSpeed.Value = ChangLightSpeed(MainWindow.MainProfileEntity.Lightentity.LightSpeed);
        }


        /// <summary>
        /// 将数据库参数 转为进度条显示的值
        /// </summary>
        /// <param name="Speed"></param>
        /// <returns></returns>
        public int ChangLightSpeed(int Speed)
        {
            // Maps stored speed 0..3 to slider 3..0, so stored 1 shows as slider 2. Any other
            // value shows as 0, which Save would then store as speed 3.
            int SpeedValue = 0x00;
            switch (Speed)
            {
                case 0:
                    SpeedValue = 0x03;
                    break;
                case 1:
                    SpeedValue = 0x02;
                    break;
                case 2:
                    SpeedValue = 0x01;
                    break;
                case 3:
                    SpeedValue = 0x00;
                    break;
            }
            return SpeedValue;
        }

        /// <summary>
        ///将滚动条值 转为速度设置
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int ChangeLightSpeedBarToData(int value)
        {
            // Inverse of ChangLightSpeed for slider values 0..3; a value outside that range gives
            // speed 0.
            int Speed = 0;
            switch (value)
            {
                case 0:
                    Speed = 3;
                    break;
                case 1:
                    Speed = 2;
                    break;
                case 2:
                    Speed = 1;
                    break;
                case 3:
                    Speed = 0;
                    break;
            }
            return Speed;
        }

        /// <summary>
        /// 重置，获取数据库目前的参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReset_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GetProfileLghtData();
        }

        /// <summary>
        /// 保存 设置 更新当前配置文件 和 发送指令到鼠标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The slider value is truncated to int before conversion, so a fractional position
            // such as 2.7 maps as 2.
            MainWindow.MainProfileEntity.Lightentity.LightSpeed = ChangeLightSpeedBarToData((int)this.sliderSpeed.Value);
            MainWindow.MainProfileEntity.Lightentity.LightBright = (int)this.sliderBright.Value;
            // The same values go into both the fields and LightByte. In the default unchecked
            // context, a combo with no selection gives -1, which the byte cast turns into 0xFF.
            MainWindow.MainProfileEntity.Lightentity.ColorMode = comMode.SelectedIndex;
            MainWindow.MainProfileEntity.Lightentity.LightByte[61] = (byte)comMode.SelectedIndex;
            MainWindow.MainProfileEntity.Lightentity.LightByte[62] = (byte)comboxColor.SelectedIndex;

            MainWindow.MainProfileEntity.Lightentity.LightByte[63] = (byte)this.sliderBright.Value;
            MainWindow.MainProfileEntity.Lightentity.LightByte[64] = (byte)ChangeLightSpeedBarToData((int)this.sliderSpeed.Value);

            // The device receives the new mode before the profile row is updated, in the same
            // order as in btnDefault.
            SendingDataClass.SetLEDmode();
            Cmd.KBSQLManage.UpdateLightData(MainWindow.CurMouseProfileIndex, MainWindow.MainProfileEntity.Lightentity);
        }

        /// <summary>
        /// 灯光模式参数重置为默认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDefault_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Fields and LightByte slots carry the same defaults, as Save writes them: brightness 3
            // and speed 0. The controls are then reloaded from the fields, so speed 0 shows as
            // slider 3.
            MainWindow.MainProfileEntity.Lightentity.ColorMode = 1;
            // LEDNumber is set only here, not by Save.
            MainWindow.MainProfileEntity.Lightentity.LEDNumber = 5;
            MainWindow.MainProfileEntity.Lightentity.LightBright = 3;
            MainWindow.MainProfileEntity.Lightentity.LightSpeed = 0;
            MainWindow.MainProfileEntity.Lightentity.LightByte[61] = 0x01;
            MainWindow.MainProfileEntity.Lightentity.LightByte[62] = 0x00;
            MainWindow.MainProfileEntity.Lightentity.LightByte[63] = 0x03;
            MainWindow.MainProfileEntity.Lightentity.LightByte[64] = 0x00;

            SendingDataClass.SetLEDmode();
            Cmd.KBSQLManage.UpdateLightData(MainWindow.CurMouseProfileIndex, MainWindow.MainProfileEntity.Lightentity);
            // Reloading the controls makes them show the defaults just stored.
            GetProfileLghtData();
        }
    }
}
