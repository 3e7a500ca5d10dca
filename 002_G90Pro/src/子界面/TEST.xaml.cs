using System;
using System.Windows;
using System.Windows.Controls;

namespace G90Pro.子界面
{
    /// <summary>
    /// Interaction logic for TEST.xaml
    /// </summary>
    public partial class TEST : Window
    {
        public TEST()
        {
            InitializeComponent();
            // 64 boxes, one per report byte. Box i fills d[i + 1].
            for (int i = 0; i < 64; i++)
            {
                TextBox txt = new TextBox();
                txt.Width = 30;
                txt.Height = 20;
                txt.Margin = new Thickness(5, 0, 0, 0);
                ShowPanel.Children.Add(txt);
            }
        }

       

        private void button_Click(object sender, RoutedEventArgs e)
        {
            // Tag "0" sends the 64 boxes; any other tag sends the typed line. A box that does not
            // hold a byte is shown as the typed line's errors are, and nothing is sent.
            if ((sender as Button).Tag.ToString()=="0")
            {
                try
                {
                    txt1();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
            else
            {
             txt2();
            }
       }

        public void txt1()
        {
            // d[0] always stays 0 ahead of the 64 data bytes.
            byte[] d = new byte[65];
            for (int i = 0; i < ShowPanel.Children.Count; i++)
            {
                if (ShowPanel.Children[i] is TextBox)
                {
                    TextBox txt = ShowPanel.Children[i] as TextBox;
                    // Convert.ToByte throws on empty or non-numeric text or values outside 0–255;
                    // button_Click catches it before anything is sent.
                    d[1 + i] = Convert .ToByte ( txt.Text);
                }
            }

            string str = string.Empty;
            // The shown bytes start at 1, leaving out d[0].
            for (int i = 1; i < d.Length; i++)
            {
                str += d[i] + " ";
            }
            // The checksum is taken over the whole 65-byte array, including d[0].
            textBlock.Text = "发送：" + str.Trim() + "  CheckSum:" + Cmd.OutBuffClass.checksum(d);
            MainWindow.MyHID.SendToDevice64(d);
        }
        public void txt2()
        {
            try
            {
                byte[] d = new byte[65];
                string str = runInput.Text.Trim();
                // Splitting on single spaces means repeated spaces give empty entries, which
                // ToByte rejects. More than 64 values run past d. Both throw into the catch below.
                // Fewer values leave the remaining bytes 0.
                string[] strs = str.Split(new char[] { ' ' });
                for (int i = 0; i < strs.Length; i++)
                {
                    d[1 + i] = Convert .ToByte(strs[i]);
                }

                string str1 = string.Empty;
                for (int i = 1; i < d.Length; i++)
                {
                    str1 += d[i] + " ";
                }
                textBlock.Text = "发送：" + str1.Trim() + "  CheckSum:" + Cmd.OutBuffClass.checksum(d);
                MainWindow.MyHID.SendToDevice64(d);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
