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
            // 64 boxes, one per report byte. Box i fills report[i + 1].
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
                    SendBoxBytes();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
            else
            {
             SendTypedBytes();
            }
       }

        public void SendBoxBytes()
        {
            // report[0] always stays 0 ahead of the 64 data bytes.
            byte[] report = new byte[65];
            for (int i = 0; i < ShowPanel.Children.Count; i++)
            {
                if (ShowPanel.Children[i] is TextBox)
                {
                    TextBox txt = ShowPanel.Children[i] as TextBox;
                    // Convert.ToByte throws on empty or non-numeric text or values outside 0–255;
                    // button_Click catches it before anything is sent.
                    report[1 + i] = Convert .ToByte ( txt.Text);
                }
            }

            string sentText = string.Empty;
            // The shown bytes start at 1, leaving out report[0].
            for (int i = 1; i < report.Length; i++)
            {
                sentText += report[i] + " ";
            }
            // The checksum is taken over the whole 65-byte array, including report[0].
            textBlock.Text = "发送：" + sentText.Trim() + "  CheckSum:" + Cmd.OutBuffClass.checksum(report);
            MainWindow.MyHID.SendToDevice64(report);
        }
        public void SendTypedBytes()
        {
            try
            {
                byte[] report = new byte[65];
                string line = runInput.Text.Trim();
                // Splitting on single spaces means repeated spaces give empty entries, which
                // ToByte rejects. More than 64 values run past report. Both throw into the catch below.
                // Fewer values leave the remaining bytes 0.
                string[] values = line.Split(new char[] { ' ' });
                for (int i = 0; i < values.Length; i++)
                {
                    report[1 + i] = Convert .ToByte(values[i]);
                }

                string sentText = string.Empty;
                for (int i = 1; i < report.Length; i++)
                {
                    sentText += report[i] + " ";
                }
                textBlock.Text = "发送：" + sentText.Trim() + "  CheckSum:" + Cmd.OutBuffClass.checksum(report);
                MainWindow.MyHID.SendToDevice64(report);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
