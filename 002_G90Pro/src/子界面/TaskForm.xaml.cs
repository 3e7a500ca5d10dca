/*
 * Shows a notice pop-up that slides up from below the screen into the bottom-right corner of the
 * work area, with a task's title and contents and, unless the task type is 1, its image. Showtimer
 * raises the window 5 pixels every 15 ms until it reaches StopTop, then starts timer2. timer2 is a
 * 5-second one-shot that starts the hide only if the cursor is outside the window. Hidtimer lowers
 * the window 5 pixels per tick and closes it one full height below StopTop. Leaving the window
 * restarts the 5-second check, and clicking the link opens it and hides the window at once.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using G90Pro.Cmd;

namespace G90Pro.子界面
{
    /// <summary>
    /// Interaction logic for TaskForm.xaml
    /// </summary>
    public partial class TaskForm : Window
    {
        public TaskEntity taskEntity;
       
        public TaskForm(TaskEntity _taskEntity)
        {
            this.InitializeComponent();
            this.taskEntity = _taskEntity;
            Help.BindingDataManager.BindMouseLightData(taskEntity, "TackTitle", txtNewsTitle, TextBlock.TextProperty);
            Help.BindingDataManager.BindMouseLightData(taskEntity, "Contents", txtNews, TextBlock.TextProperty);
            // Type 1 is text only: the image is collapsed and the text takes its place at width
            // 257.
            if (Convert.ToInt16 (taskEntity.TaskType)==1)
            {
                imgNews.Visibility = Visibility.Collapsed;
                txtNews.Width = 257;
                txtNews.Margin = new Thickness(5, 0, 0, 0);
            }
            else
            {
                imgNews.Visibility = Visibility.Visible;
                // The System.Drawing bitmap goes through a GDI handle so that WPF can display it.
                imgNews.Source = TaskForm.ChangeBitmapToImageSource(new System.Drawing.Bitmap(taskEntity.img));
            }
            Start();
        }


        [System.Runtime.InteropServices.DllImport("user32.dll")]
       public static extern bool GetCursorPos(out POINT pt);//取鼠标位置

        public struct POINT
        {
            public int X;
            public int Y;
            public POINT(int x, int y)
            {
                this.X = x;
                this.Y = y;
            }
        }

        public DispatcherTimer Showtimer = new DispatcherTimer();
        public DispatcherTimer Hidtimer = new DispatcherTimer();
        public DispatcherTimer timer2 = new DispatcherTimer();

        private double stopTop;
        public double StopTop
        {
            get { return stopTop; }
            set { stopTop = value; }
        }

        public void Start()
        {
            Showtimer.Interval = TimeSpan.FromMilliseconds(15);
            Showtimer.Tick += new EventHandler(dispatcherTimer_Tick);
            Hidtimer.Interval = TimeSpan.FromMilliseconds(15);
            Hidtimer.Tick += new EventHandler(HiddispatcherTimer_Tick);
            timer2.Interval = TimeSpan.FromMilliseconds(5000);
            timer2.Tick += new EventHandler(dispatcherTimer_Tick2);
            // Left puts the right edge at the work area's right edge, Top starts just below the
            // primary screen, and StopTop is where the bottom edge meets the bottom of the work
            // area. For example, screen height 1080, work area height 1040 and Height 150 give
            // StopTop 890, reached after 38 ticks of 5 pixels, about 0.57 s.
            this.Left = SystemParameters.WorkArea.Width - this.Width;
            this.Top = SystemParameters.PrimaryScreenHeight;
            this.StopTop = SystemParameters.WorkArea.Height - this.Height;
            Showtimer.Start();

        }

        public static ImageSource ChangeBitmapToImageSource(System.Drawing.Bitmap bitmap)
        {
            // GetHbitmap creates a GDI bitmap handle, and the WPF source is built from it. The
            // handle is deleted afterwards, and a failed delete throws a Win32Exception carrying
            // the last error.
            IntPtr hBitmap = bitmap.GetHbitmap();
            ImageSource wpfBitmap = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());

            if (!DeleteObject(hBitmap))
            {
                throw new System.ComponentModel.Win32Exception();
            }

            return wpfBitmap;
        }

        [System.Runtime.InteropServices.DllImport("gdi32.dll", SetLastError = true)]
        private static extern bool DeleteObject(IntPtr hObject); 

        /// <summary>
        /// Moves the window up one step per tick until it reaches StopTop, then hands over to the
        /// 5-second timer that decides when to hide.
        /// </summary>
        private void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            if (Showtimer.IsEnabled == true)
            {
                // The test is "greater than", so when the distance is not a multiple of 5 the
                // window stops up to 4 pixels above StopTop.
                if (this.Top > StopTop)
                { this.Top -= 5; }
                else
                {
                    Showtimer.Stop();
                    timer2.Start();
                    return;
                }
            }


        }

        private void HiddispatcherTimer_Tick(object sender, EventArgs e)
        {

            // One step down per tick; a slide-in still running (link clicked early) stops here.
            // The target is one full height below StopTop. For example, StopTop 890 with Height
            // 150 closes at 1040.
            Showtimer.Stop();
            double hiddenTop = StopTop + this.Height;
            if (Hidtimer.IsEnabled == true)
            {
                if (this.Top < hiddenTop)
                { this.Top += 5; }
                else
                {
                    // A hide check started by leaving the sliding popup must not run on the
                    // closed window.
                    Hidtimer.Stop();
                    timer2.Stop();
                    this.Close();
                }
            }
        }

        private void dispatcherTimer_Tick2(object sender, EventArgs e)
        {
            // Stopping first makes the 5-second timer fire once per start.
            timer2.Stop();
            IfPoint();

        }
        public void IfPoint()
        {
            POINT pt;
            GetCursorPos(out pt);
            System.Windows.Point point = new System.Windows.Point();
            point.X = pt.X;
            point.Y = pt.Y;
            // If the cursor is inside the window, the window stays shown, and only a later mouse
            // leave restarts the check.
            if (!this.RestoreBounds.Contains(point))
            {
                Hidtimer.Start();
            }
        }
        private void imageButton_click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(taskEntity.linkUrl);
            Hidtimer.Start();
        }
        private void uc_MouseLeave(object sender, MouseEventArgs e)
        {
            timer2.Start();
        }
    }
}
