/*
 * A WPF window for editing six DPI levels and the active level of the shared mouse profile held in
 * MainWindow.MainProfileEntity.MouseParameterEntity. Bind reads the six stored DPI codes, turns
 * each into a slider value through FunctionClass.MG635UADPIDictionary, and loads them into
 * dPIControl1 with the active level selected. The constructor does not call Bind, so the control
 * shows the stored profile only after a caller invokes it. Only the save handler writes back: it
 * converts the control's values to codes with FunctionClass.MG635UAChangeDpiData, updates the
 * shared entity, calls SendingDataClass.SetDPIData, persists through KBSQLManage.SaveDPIAndRP and
 * closes.
 */
using G90Pro.Cmd;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace G90Pro.子界面
{
    /// <summary>
    /// DPISettingA.xaml 的交互逻辑
    /// </summary>
    public partial class DPISettingA : Window
    {
        public DPISettingA()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Fills DPIValue1 to DPIValue6 with slider values as text, not raw codes; the save handler
        /// parses these same strings back with Convert.ToInt16, so both sides must keep the
        /// slider-value form.
        /// </summary>
        public void Bind()
        {
            this.dPIControl1.DPIValue1 = DPIDataToBarValue(MainWindow.MainProfileEntity.MouseParameterEntity.DPIData1_X).ToString();
            this.dPIControl1.DPIValue2 = DPIDataToBarValue(MainWindow.MainProfileEntity.MouseParameterEntity.DPIData2_X).ToString();

            this.dPIControl1.DPIValue3 = DPIDataToBarValue(MainWindow.MainProfileEntity.MouseParameterEntity.DPIData3_X).ToString();

            this.dPIControl1.DPIValue4 = DPIDataToBarValue(MainWindow.MainProfileEntity.MouseParameterEntity.DPIData4_X).ToString();
            this.dPIControl1.DPIValue5 = DPIDataToBarValue(MainWindow.MainProfileEntity.MouseParameterEntity.DPIData5_X).ToString();
            this.dPIControl1.DPIValue6 = DPIDataToBarValue(MainWindow.MainProfileEntity.MouseParameterEntity.DPIData6_X).ToString();
            this.dPIControl1.currentLv = MainWindow.MainProfileEntity.MouseParameterEntity.DPILv;
            // DPILv is the zero-based index of the active slot, 0 to 5. Each case checks exactly
            // one of the six buttons and moves the slider to that slot's value. A level outside
            // 0–5 matches no case, so no button changes and the slider is not moved, though
            // currentLv already holds the value.
            switch (MainWindow.MainProfileEntity.MouseParameterEntity.DPILv)
            {

                case 0:
                    this.dPIControl1.dPIButton1.SetCheck(true);
                    this.dPIControl1.dPIButton2.SetCheck(false);
                    this.dPIControl1.dPIButton3.SetCheck(false);
                    this.dPIControl1.dPIButton4.SetCheck(false);
                    this.dPIControl1.dPIButton5.SetCheck(false);
                    this.dPIControl1.dPIButton6.SetCheck(false);
                    this.dPIControl1.SetSlider(DPIDataToBarValue(MainWindow.MainProfileEntity.MouseParameterEntity.DPIData1_X));
                    break;
                case 1:
                    this.dPIControl1.dPIButton1.SetCheck(false);
                    this.dPIControl1.dPIButton2.SetCheck(true);
                    this.dPIControl1.dPIButton3.SetCheck(false);
                    this.dPIControl1.dPIButton4.SetCheck(false);
                    this.dPIControl1.dPIButton5.SetCheck(false);
                    this.dPIControl1.dPIButton6.SetCheck(false);
                    this.dPIControl1.SetSlider(DPIDataToBarValue(MainWindow.MainProfileEntity.MouseParameterEntity.DPIData2_X));
                    break;
                case 2:
                    this.dPIControl1.dPIButton1.SetCheck(false);
                    this.dPIControl1.dPIButton2.SetCheck(false);
                    this.dPIControl1.dPIButton3.SetCheck(true);
                    this.dPIControl1.dPIButton4.SetCheck(false);
                    this.dPIControl1.dPIButton5.SetCheck(false);
                    this.dPIControl1.dPIButton6.SetCheck(false);
                    this.dPIControl1.SetSlider(DPIDataToBarValue(MainWindow.MainProfileEntity.MouseParameterEntity.DPIData3_X));
                    break;
                case 3:
                    this.dPIControl1.dPIButton1.SetCheck(false);
                    this.dPIControl1.dPIButton2.SetCheck(false);
                    this.dPIControl1.dPIButton3.SetCheck(false);
                    this.dPIControl1.dPIButton4.SetCheck(true);
                    this.dPIControl1.dPIButton5.SetCheck(false);
                    this.dPIControl1.dPIButton6.SetCheck(false);
                    this.dPIControl1.SetSlider(DPIDataToBarValue(MainWindow.MainProfileEntity.MouseParameterEntity.DPIData4_X));
                    break;
                case 4:
                    this.dPIControl1.dPIButton1.SetCheck(false);
                    this.dPIControl1.dPIButton2.SetCheck(false);
                    this.dPIControl1.dPIButton3.SetCheck(false);
                    this.dPIControl1.dPIButton4.SetCheck(false);
                    this.dPIControl1.dPIButton5.SetCheck(true);
                    this.dPIControl1.dPIButton6.SetCheck(false);
                    this.dPIControl1.SetSlider(DPIDataToBarValue(MainWindow.MainProfileEntity.MouseParameterEntity.DPIData5_X));
                    break;
                case 5:
                    this.dPIControl1.dPIButton1.SetCheck(false);
                    this.dPIControl1.dPIButton2.SetCheck(false);
                    this.dPIControl1.dPIButton3.SetCheck(false);
                    this.dPIControl1.dPIButton4.SetCheck(false);
                    this.dPIControl1.dPIButton5.SetCheck(false);
                    this.dPIControl1.dPIButton6.SetCheck(true);
                    this.dPIControl1.SetSlider(DPIDataToBarValue(MainWindow.MainProfileEntity.MouseParameterEntity.DPIData6_X));
                    break;

            }
        }
        public void MyHID_DPIStateSyn_Event(Byte[] OutByte)
        {
        }
        /// <summary>
        ///  根据DPI数据获取滑块的值
        /// </summary>
        public int DPIDataToBarValue(int data)
        {
            // Uses the stored DPI code as the key into FunctionClass.MG635UADPIDictionary; the
            // value found is the slider position that Bind shows and writes into the DPIValue
            // strings.
            return FunctionClass.MG635UADPIDictionary[data];
        }
        /// <summary>
        /// 根据 DPI 数据转换为 字符串DPI值
        /// </summary>
        /// <param name="data">数据</param>
        public string DPIDataToString(int data)
        {
            // Stays empty for any code not listed below, so callers receive an empty string rather
            // than a number for unknown codes.
            string result = string.Empty;
            // Every listed code maps to (code + 1) × 100 DPI; for example 31 gives (31 + 1) × 100
            // = 3200, and 119 gives 12000.
            switch (data)
            {
                case 3:
                    result = "400";
                    break;
                case 7:
                    result = "800";
                    break;
                case 15:
                    result = "1600";
                    break;
                case 31:
                    result = "3200";
                    break;
                case 63:
                    result = "6400";
                    break;
                case 119:
                    result = "12000";
                    break;
            }
            return result;
        }

        #region 事件

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Lets the window be moved by pressing the left button on any part that does not
            // handle the press itself.
            this.DragMove();
        }

        private void btnClose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the press handled keeps it from bubbling to Window_MouseLeftButtonDown, so
            // pressing the close button does not start a window drag; the close happens on
            // release.
            e.Handled = true;
        }

        private void btnClose_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }

        private void btnSave_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Same as the close button: handled here so the press does not reach the window's
            // DragMove handler, and saving happens on release.
            e.Handled = true;
        }
        private void btnSave_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The active level is copied straight from the control, with no conversion. All entity
            // fields are set before SetDPIData and SaveDPIAndRP are called.
            MainWindow.MainProfileEntity.MouseParameterEntity.DPILv = dPIControl1.currentLv;
            // Reverses Bind: the slider value string is parsed to a 16-bit integer and converted
            // back to a device code. A string that is not a number, or is out of Int16 range,
            // throws here and leaves the later fields and the send unchanged.
            MainWindow.MainProfileEntity.MouseParameterEntity.DPIData1_X = FunctionClass.MG635UAChangeDpiData(Convert.ToInt16(dPIControl1.DPIValue1));
            MainWindow.MainProfileEntity.MouseParameterEntity.DPIData2_X = FunctionClass.MG635UAChangeDpiData(Convert.ToInt16(dPIControl1.DPIValue2));
            MainWindow.MainProfileEntity.MouseParameterEntity.DPIData3_X = FunctionClass.MG635UAChangeDpiData(Convert.ToInt16(dPIControl1.DPIValue3));
            MainWindow.MainProfileEntity.MouseParameterEntity.DPIData4_X = FunctionClass.MG635UAChangeDpiData(Convert.ToInt16(dPIControl1.DPIValue4));
            MainWindow.MainProfileEntity.MouseParameterEntity.DPIData5_X = FunctionClass.MG635UAChangeDpiData(Convert.ToInt16(dPIControl1.DPIValue5));
            MainWindow.MainProfileEntity.MouseParameterEntity.DPIData6_X = FunctionClass.MG635UAChangeDpiData(Convert.ToInt16(dPIControl1.DPIValue6));
            SendingDataClass.SetDPIData();
            // Writes the same values to the profile named by CurrentProfile and
            // CurMouseProfileIndex, so they are kept after the dialog closes.
            KBSQLManage.SaveDPIAndRP(MainWindow.MainProfileEntity.MouseParameterEntity, MainWindow.CurrentProfile, MainWindow.CurMouseProfileIndex);

            // Reached only if both calls above return; if either throws, the window stays open
            // while the shared entity already holds the new values.
            this.Close();
        }

        private void comboBox1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        #endregion

        private void dPIControl1_Loaded(object sender, RoutedEventArgs e)
        {

        }

    }
}
