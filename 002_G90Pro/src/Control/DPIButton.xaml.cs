/*
 * Provides a DPI entry control whose typed value is committed after a one-second pause. Each key
 * press stores the text box and restarts the timer. When the timer fires, ConventNumber parses the
 * text and rounds it up to the next DPIArray step, or caps it at 5000. It then writes the result
 * to LvValue and raises DPIValue_Event with the control's Tag. Text input containing non-digit
 * characters is rejected before it reaches the box.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace G90Pro.Control
{
    /// <summary>
    /// DPIButton.xaml 的交互逻辑
    /// </summary>
    public partial class DPIButton : UserControl,INotifyPropertyChanged
    {
        /// <summary>
        /// Allowed DPI steps, ascending from 200 to 5000 in steps of 100; ConventNumber relies on
        /// this ascending order to pick the first step that is not below the typed value.
        /// </summary>
        public int[] DPIArray = { 200,300,400,500,600,700,800,900,1000,1100,1200,1300,1400,1500,1600
        ,1700,1800,1900,2000,2100,2200,2300,2400,2500,2600,2700,2800,2900,3000,3100,3200,3300,3400
        ,3500,3600,3700,3800,3900,4000,4100,4200,4300,4400,4500,4600,4700,4800,4900,5000};
        /// <summary>
        /// Debounce timer: each key press starts it and its first tick stops it, so conversion runs
        /// once, one second after the last key.
        /// </summary>
        public DispatcherTimer timer = new DispatcherTimer();
        public delegate void DPIValue(string LVDpi, string Index);
        public event DPIValue DPIValue_Event;
        public static DependencyProperty selectedProperty = DependencyProperty.Register("selected", typeof(Boolean), typeof(DPIButton),
            new PropertyMetadata(false));
        public static DependencyProperty LvProperty = DependencyProperty.Register("Lv", typeof(String), typeof(DPIButton),
            new PropertyMetadata("等级"));
        public static DependencyProperty LvValueProperty = DependencyProperty.Register("LvValue", typeof(String), typeof(DPIButton),
            new PropertyMetadata("100"));
        public static DependencyProperty SwitchXYProperty = DependencyProperty.Register("SwitchXY", typeof(Boolean), typeof(DPIButton),
            new PropertyMetadata(false));
        public bool selected
        {
            get { return (bool)GetValue(selectedProperty); }
            set
            {
                SetValue(selectedProperty, value);
                // PropertyChanged is raised only from this wrapper, so values set on the
                // dependency property by other means do not raise it.
                this.OnPropertyChanged("selected");
            }
        }
        public string Lv
        {
            get { return (string)GetValue(LvProperty); }
            set { SetValue(LvProperty, value); }
        }
        public bool SwitchXY
        {
            get { return (bool)GetValue(SwitchXYProperty); }
            set { SetValue(SwitchXYProperty, value); }
        }
        public string LvValue
        {
            get { return (string)GetValue(LvValueProperty); }
            set { SetValue(LvValueProperty, value); }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        public virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        public DPIButton()
        {
            InitializeComponent();
            timer.Interval = TimeSpan.FromMilliseconds(1000);
            timer.Tick += new EventHandler(timer_Tick);
        }
        public void SetCheck(Boolean isCheck)
        {
            ck.IsChecked = isCheck;
        }
        TextBox txt;
        //状态1：输入
        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            txt = sender as TextBox;
            // Stop then Start resets the interval, so every key press pushes the conversion back a
            // full second.
            timer.Stop();
            timer.Start();
        }
        //状态2：转换
        public void ConventNumber()
        {
            //过滤字母和小数点
            int result;
            if(int.TryParse(txt.Text, out result))
            {
                // Values above the last step are capped. Otherwise the loop rounds up: 1234
                // becomes 1300, 150 becomes 200, and 1300 stays 1300.
                if (result > 5000)
                    result = 5000;
                else
                {
                    for (int i = 0; i < DPIArray.Length; i++)
                    {
                        if(DPIArray[i]>=result)
                        { result = DPIArray[i];break; }
                    }
                }
                LvValue = result.ToString();
                // Listeners receive the final DPI and this control's Tag as strings; text that
                // does not parse as an int raises nothing and leaves LvValue unchanged.
                if (DPIValue_Event != null) DPIValue_Event(result.ToString(), this.Tag.ToString());
            }
        }
        public void VisibHid()
        {
        }

        //状态触发
        public void timer_Tick(object sender, EventArgs e)
        {
            // DispatcherTimer ticks on the UI thread, so the text box and dependency properties
            // can be read and set here directly.
            ConventNumber();
            timer.Stop();
        }

        //off防止输入非整数
        private void tb_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            Regex re = new Regex("[^0-9]+");
            // Marking the event handled cancels any input containing a non-digit character, such
            // as a letter, a minus sign or a decimal point.
            e.Handled = re.IsMatch(e.Text);
        }
    }
}
