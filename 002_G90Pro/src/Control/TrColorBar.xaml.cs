/*
 * A color channel bar with a slider and a digit-only text box for values up to 255, plus an image
 * and label text taken from its own properties. Every slider movement raises MyColor_Event so a
 * listener can read the new value. On Enter, out-of-range input is clamped onto the slider before
 * focus moves to it.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Media.Animation;
using System.ComponentModel;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Text.RegularExpressions;

namespace G90Pro.Control
{
	public partial class TrColorBar : UserControl, INotifyPropertyChanged
    {
        public delegate void ColorEvent();
        public event ColorEvent MyColor_Event;

        public static readonly DependencyProperty TempProperty =
       DependencyProperty.Register("Temp", typeof(string), typeof(DPIControl), new PropertyMetadata(""));

        private BitmapImage img;
        public BitmapImage Img
        {
            // Each read builds a new BitmapImage from the Resources pack URI named by Temp, so a
            // change to Temp shows on the next read.
            get
            {
                this.Img = new BitmapImage(new Uri("pack://application:,,,/Resources/" + this.Temp));
                return img;
            }
            set { img = value; }
        }

        private string temp;
        public string Temp
        {
            get
            {
                // A null or empty name falls back to Tick_red.png, so the URI built in Img never
                // ends at the folder.
                if (string.IsNullOrEmpty(temp))
                    temp = "Tick_red.png";
                return temp;
            }
            set { temp = value; }
        }


        public static readonly DependencyProperty TrTextProperty =
        DependencyProperty.Register("TrText", typeof(string), typeof(DPIControl), new PropertyMetadata(""));
        private string trText;
        public string TrText
        {
            get
            {
                return trText;
            }
            set { trText = value; }
        }

        public TrColorBar()
        {
            this.InitializeComponent();
            // Only the slider and the label get this control as DataContext, so their bindings
            // resolve against its properties.
            slider1.DataContext = this;
            labTrText.DataContext = this;
        }

        private void slider1_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (MyColor_Event != null)
                MyColor_Event();
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Any non-digit character marks the input handled, which stops it before it reaches
            // the text box.
            Regex re = new Regex("[^0-9]+");
            e.Handled = re.IsMatch(e.Text);
        }

        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            { 
                int rgb;
                // Text that does not parse, such as an empty box or a number too large for int,
                // becomes int.MaxValue and so sets the slider to 255; "300" also gives 255, while
                // a value from 0 to 255 leaves the slider unchanged here.
                if (!int.TryParse(txtrgb.Text, out rgb))
                    rgb = int.MaxValue;
                if(rgb > 255)
                    slider1.Value = 255;
                if(rgb < 0)
                    slider1.Value = 0;
                slider1.Focus();
            }
        }
	}
}
