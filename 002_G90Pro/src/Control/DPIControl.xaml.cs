/*
 * Seven level buttons each hold a DPI, and one slider edits the selected level in positions of
 * DPIArray rather than in DPI values. The integer currentLv says which level is being edited, and
 * slider1_ValueChanged copies the slider position as text into the matching DPIValue property,
 * which raises PropertyChanged for bindings. Clicking a button or calling LvSwitch unchecks every
 * button, sets currentLv, moves the slider to that button's DPI and checks the button. A
 * DPIValue_Event from any button updates that level's stored position while putting the selected
 * level and the slider back where they were. currentLv must be set before the slider moves,
 * because the ValueChanged handler reads it to pick the target property.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.ComponentModel;
using System.Windows.Controls;
using Microsoft.Win32;

namespace G90Pro.Control
{
	public partial class DPIControl : UserControl, INotifyPropertyChanged
	{
        /// <summary>
        /// Entry i is 200 + 100 * i, so the 49 entries run from 200 to 5000; for example 1600 sits
        /// at position 14, and that position is what the slider and the DPIValue properties hold.
        /// </summary>
        public static int[] DPIArray = new int[] { 200, 300, 400, 500, 600, 700, 800, 900, 1000, 1100, 1200, 1300, 1400, 1500, 1600, 1700, 1800, 1900, 2000, 2100, 2200, 2300, 
                                        2400, 2500, 2600, 2700, 2800, 2900, 3000, 3100, 3200, 3300, 3400, 3500, 3600, 3700, 3800, 3900, 4000, 4100, 
                                        4200, 4300, 4400, 4500, 4600, 4700, 4800, 4900, 5000 };

        /// <summary>
        /// Each field and property pair holds one level's slider position as text, such as "14";
        /// only a write through the property raises PropertyChanged, so writing the public field
        /// directly leaves bindings with the old value.
        /// </summary>
        public string dPIValue1;
        public string DPIValue1
        {
            get { return dPIValue1; }
            set { dPIValue1 = value; OnPropertyChanged("DPIValue1"); }
        }

        public string dPIValue2;
        public string DPIValue2
        {
            get { return dPIValue2; }
            set { dPIValue2 = value; OnPropertyChanged("DPIValue2"); }
        }

        public string dPIValue3;
        public string DPIValue3
        {
            get { return dPIValue3; }
            set { dPIValue3 = value; OnPropertyChanged("DPIValue3"); }
        }

        public string dPIValue4;
        public string DPIValue4
        {
            get { return dPIValue4; }
            set { dPIValue4 = value; OnPropertyChanged("DPIValue4"); }
        }

        public string dPIValue5;
        public string DPIValue5
        {
            get { return dPIValue5; }
            set { dPIValue5 = value; OnPropertyChanged("DPIValue5"); }
        }

        public string dPIValue6;
        public string DPIValue6
        {
            get { return dPIValue6; }
            set { dPIValue6 = value; OnPropertyChanged("DPIValue6"); }
        }

        public string dPIValue7;
        public string DPIValue7
        {
            get { return dPIValue7; }
            set { dPIValue7 = value; OnPropertyChanged("DPIValue7"); }
        }

        /// <summary>
        /// Level being edited, 0 to 6 for the seven buttons; slider1_ValueChanged writes into the
        /// DPIValue property it selects and ignores any other number.
        /// </summary>
        public int currentLv = 0;

        public DPIControl()
        {
            InitializeComponent();
            // All seven buttons share one handler, which tells them apart by the Index string each
            // passes.
            this.dPIButton1.DPIValue_Event += new DPIButton.DPIValue(dPIButton1_DPIValue_Event);
            this.dPIButton2.DPIValue_Event += new DPIButton.DPIValue(dPIButton1_DPIValue_Event);
            this.dPIButton3.DPIValue_Event += new DPIButton.DPIValue(dPIButton1_DPIValue_Event);
            this.dPIButton4.DPIValue_Event += new DPIButton.DPIValue(dPIButton1_DPIValue_Event);
            this.dPIButton5.DPIValue_Event += new DPIButton.DPIValue(dPIButton1_DPIValue_Event);
            this.dPIButton6.DPIValue_Event += new DPIButton.DPIValue(dPIButton1_DPIValue_Event);
            this.dPIButton7.DPIValue_Event += new DPIButton.DPIValue(dPIButton1_DPIValue_Event);
        }

        /// <summary>
        /// Convert.ToInt16 throws on an Index that is not a number; an index outside 0 to 6 matches
        /// no case, and the slider and level are then restored unchanged.
        /// </summary>
        public void dPIButton1_DPIValue_Event(string DPI, string Index)
        {
            int index = Convert.ToInt16(Index);
            // Setting slider1.Value raises slider1_ValueChanged, which writes the property for
            // currentLv, so currentLv points at index while the slider moves. Afterwards the
            // selected level and its slider position come back.
            int lv = currentLv;
            double pos = slider1.Value;
            currentLv = index;
            switch (index)
            {
                case 0:
                    // The DPIValue property is also set directly because ValueChanged fires only
                    // when the position changes, so if the slider already sits there the level
                    // would otherwise not be written; when LvValue is not in DPIArray, FindIndex
                    // returns -1 and that is what is assigned.
                    slider1.Value = Array.FindIndex(DPIArray, (int var) => var == Convert.ToInt16(dPIButton1.LvValue));
                    DPIValue1 = slider1.Value.ToString();
                    break;
                case 1:
                    slider1.Value = Array.FindIndex(DPIArray, (int var) => var == Convert.ToInt16(dPIButton2.LvValue));
                    DPIValue2 = slider1.Value.ToString();
                    break;
                case 2:
                    slider1.Value = Array.FindIndex(DPIArray, (int var) => var == Convert.ToInt16(dPIButton3.LvValue));
                    DPIValue3 = slider1.Value.ToString();
                    break;
                case 3:
                    slider1.Value = Array.FindIndex(DPIArray, (int var) => var == Convert.ToInt16(dPIButton4.LvValue));
                    DPIValue4 = slider1.Value.ToString();
                    break;
                case 4:
                    slider1.Value = Array.FindIndex(DPIArray, (int var) => var == Convert.ToInt16(dPIButton5.LvValue));
                    DPIValue5 = slider1.Value.ToString();
                    break;
                case 5:
                    slider1.Value = Array.FindIndex(DPIArray, (int var) => var == Convert.ToInt16(dPIButton6.LvValue));
                    DPIValue6 = slider1.Value.ToString();
                    break;
                case 6:
                    slider1.Value = Array.FindIndex(DPIArray, (int var) => var == Convert.ToInt16(dPIButton7.LvValue));
                    DPIValue7 = slider1.Value.ToString();
                    break;
            }
            // Example: with level 0 selected at position 14 and an event for index 3, currentLv
            // goes back to 0 before the slider returns to 14, so the resulting ValueChanged
            // rewrites DPIValue1 with 14 and DPIValue4 keeps its new value. When the event is for
            // the selected level, the slider stays at its new position.
            if (lv != index)
            {
                currentLv = lv;
                slider1.Value = pos;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged only when a handler is attached; each DPIValue setter calls it
        /// with its own property name.
        /// </summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public void aa()
        {
            dPIButton1.VisibHid();
        }

        private void MyCheckDPIXY_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is a nullable bool, so an indeterminate state counts as unchecked; Hidden
            // keeps DPIY's layout space, unlike Collapsed.
            if (MyCheckDPIXY.IsChecked == true)
            {
                DPIY.Visibility = Visibility.Visible;
            }
            else
            {
                DPIY.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Callers check one button right after this, so no more than one level shows as checked.
        /// </summary>
        public void clearCheck()
        {
            dPIButton1.SetCheck(false);
            dPIButton2.SetCheck(false);
            dPIButton3.SetCheck(false);
            dPIButton4.SetCheck(false);
            dPIButton5.SetCheck(false);
            dPIButton6.SetCheck(false);
            dPIButton7.SetCheck(false);
        }


        private void dPIButton1_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

        }

        /// <summary>
        /// The sender must be a DPIButton, because otherwise button is null and reading its Tag throws.
        /// currentLv is set before the slider moves so that ValueChanged writes into the newly
        /// chosen level. Tags are "0" to "6".
        /// </summary>
        private void dPIButton1_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            clearCheck();
            DPIButton button = sender as DPIButton;
            currentLv = Convert.ToInt16(button.Tag);
            slider1.Value = Array.FindIndex(DPIArray, (int var) => var == Convert.ToInt16(button.LvValue));
            button.SetCheck(true);
        }

        /// <summary>
        /// Unlike the click handler, the level comes from the chosen button's Tag rather than from
        /// i; an i outside 0 to 6 leaves every button unchecked and currentLv as it was.
        /// </summary>
        public void LvSwitch(int i)
        {
            clearCheck();
            switch (i)
            {
                case 0:
                    currentLv = Convert.ToInt16(dPIButton1.Tag);
                    slider1.Value = Array.FindIndex(DPIArray, (int var) => var == Convert.ToInt16(dPIButton1.LvValue));
                    dPIButton1.SetCheck(true);
                    break;
                case 1:
                    currentLv = Convert.ToInt16(dPIButton2.Tag);
                    slider1.Value = Array.FindIndex(DPIArray, (int var) => var == Convert.ToInt16(dPIButton2.LvValue));
                    dPIButton2.SetCheck(true);
                    break;
                case 2:
                    currentLv = Convert.ToInt16(dPIButton3.Tag);
                    slider1.Value = Array.FindIndex(DPIArray, (int var) => var == Convert.ToInt16(dPIButton3.LvValue));
                    dPIButton3.SetCheck(true);
                    break;
                case 3:
                    currentLv = Convert.ToInt16(dPIButton4.Tag);
                    slider1.Value = Array.FindIndex(DPIArray, (int var) => var == Convert.ToInt16(dPIButton4.LvValue));
                    dPIButton4.SetCheck(true);
                    break;
                case 4:
                    currentLv = Convert.ToInt16(dPIButton5.Tag);
                    slider1.Value = Array.FindIndex(DPIArray, (int var) => var == Convert.ToInt16(dPIButton5.LvValue));
                    dPIButton5.SetCheck(true);
                    break;
                case 5:
                    currentLv = Convert.ToInt16(dPIButton6.Tag);
                    slider1.Value = Array.FindIndex(DPIArray, (int var) => var == Convert.ToInt16(dPIButton6.LvValue));
                    dPIButton6.SetCheck(true);
                    break;
                case 6:
                    currentLv = Convert.ToInt16(dPIButton7.Tag);
                    slider1.Value = Array.FindIndex(DPIArray, (int var) => var == Convert.ToInt16(dPIButton7.LvValue));
                    dPIButton7.SetCheck(true);
                    break;
            }
        }

        /// <summary>
        /// value is a position in DPIArray, not a DPI; the ValueChanged that follows stores it in
        /// the level named by currentLv.
        /// </summary>
        public void SetSlider(int value)
        {
            slider1.Value = value;
        }

        /// <summary>
        /// Reads slider1.Value rather than the event arguments; a position of 14 is stored as the
        /// string "14".
        /// </summary>
        private void slider1_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            switch (currentLv)
            {
                case 0:
                    DPIValue1 = slider1.Value.ToString();
                    break;
                case 1:
                    DPIValue2 = slider1.Value.ToString();
                    break;
                case 2:
                    DPIValue3 = slider1.Value.ToString();
                    break;
                case 3:
                    DPIValue4 = slider1.Value.ToString();
                    break;
                case 4:
                    DPIValue5 = slider1.Value.ToString();
                    break;
                case 5:
                    DPIValue6 = slider1.Value.ToString();
                    break;
                case 6:
                    DPIValue7 = slider1.Value.ToString();
                    break;
            }
        }
    }
}
