/*
 * Drives a keyboard lighting page: a canvas of per-key lighting check boxes that the user selects
 * by dragging a rubber-band rectangle, and a color panel (MySevenColorFrom) whose events paint the
 * selection and move colors between the keys and the profile's LightByte array. A left press
 * unchecks every key and starts a gray rectangle, each move resizes it and records the normalized
 * selectionRect, and the release (or leaving the grid) checks every key whose box intersects that
 * rectangle. Each key stores a color number in ColorNumber, with 7 drawn as transparent. The
 * profile packs two keys per byte, the even-indexed key in the low nibble and the next key in the
 * high one, starting at LightByte[1]. AllLightKeyList must be filled before the profile methods
 * run, since they look keys up in it by LgihtIndex.
 */
using G90Pro.子界面;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Security.Permissions;
using System.Windows.Threading;
using G90Pro.Cmd;
using Util.Controls;

namespace G90Pro.MainTab
{
    /// <summary>
    /// KBLightMain.xaml 的交互逻辑
    /// </summary>
    public partial class KBLightMain : UserControl
    {
        /// <summary>
        /// Runs queued dispatcher work synchronously so the UI can repaint and take input before
        /// the calling handler continues.
        /// </summary>
        public static class DispatcherHelper
        {
            [SecurityPermissionAttribute(SecurityAction.Demand, UnmanagedCode = true)]
            public static void DoEvents()
            {
                DispatcherFrame frame = new DispatcherFrame();
                // The frame keeps a nested message loop running until ExitFrames clears Continue;
                // queuing that at Background priority means all pending work of higher priority,
                // such as layout, rendering and input, runs first.
                Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new DispatcherOperationCallback(ExitFrames), frame);
                // PushFrame blocks here in the nested loop; if the dispatcher refuses a nested
                // frame, for example while its processing is disabled, the exception is swallowed
                // and DoEvents returns without pumping.
                try { Dispatcher.PushFrame(frame); }
                catch (InvalidOperationException) { }
            }
            /// <summary>
            /// Called by the dispatcher with the frame passed as state; clearing Continue ends the
            /// PushFrame loop, and the return value is ignored.
            /// </summary>
            private static object ExitFrames(object frame)
            {
                ((DispatcherFrame)frame).Continue = false;
                return null;
            }
        }
        //控制所有BOOL变量  
        private bool mouseDown = false;
        /// <summary>
        /// When true, MouseUp also fills the finished shape with fBrush.
        /// </summary>
        private bool fill = false;
        //笔画宽度  
        private double thickness;
        //笔颜色和填充颜色  
        private Color sCol = new Color();
        private Color fCol = new Color();
        //笔和填充画刷  
        private SolidColorBrush sBrush = new SolidColorBrush();
        private SolidColorBrush fBrush = new SolidColorBrush();
        //预定义两静态个图形  
        private Line line = new Line();
        private Ellipse ellipse = new Ellipse();

        //预定义鼠标位移变量  
        private double x1;
        private double y1;
        private double x2;
        private double y2;
        /// <summary>
        /// Drag area in canvas coordinates with its top-left corner first and non-negative size;
        /// reset to Rect.Empty on each press, rebuilt on each move, then read by GetSelectKey on
        /// release.
        /// </summary>
        private Rect selectionRect;
        /// <summary>
        /// Pointer position saved by KBGrid_MouseLeave and used as the release point when MouseUp
        /// runs with no event args.
        /// </summary>
        private double lastX;
        private double lastY;
        //默认绘图类型为矩形  
        private DrawType type = DrawType.Rect;
        //左上角到右下角的框选
        Rectangle Showrect = new Rectangle();
        public enum RectangleMode
        {
            Mode1,
            Mode2,
            Mode3,
            Mode4,
        }
        /// <summary>
        /// Quadrant of the latest pointer position relative to StartPoint, updated on each move
        /// during a drag.
        /// </summary>
        RectangleMode myRectangleMode = RectangleMode.Mode1;
        /// <summary>
        /// Every LightCheckBoxEX on CanvasKey, filled by GetAllLightKeyInCanvas; the profile
        /// methods find keys here by LgihtIndex.
        /// </summary>
        public List<LightCheckBoxEX> AllLightKeyList = new List<LightCheckBoxEX>();
        /// <summary>
        /// Keys that were checked at the last GetSelectLightKey call; rebuilt from scratch each
        /// time.
        /// </summary>
        public List<LightCheckBoxEX> CheckKeyList = new List<LightCheckBoxEX>();
        /// <summary>
        /// Per-key color numbers unpacked from the profile, indexed by LgihtIndex, two entries per
        /// LightByte.
        /// </summary>
        public List<int> ColorNumberList = new List<int>();
        /// <summary>
        /// Press point, kept alongside x1/y1 for building selectionRect.
        /// </summary>
        Point StartPoint = new Point();
        Point MovingPoint = new Point();
        //绘图类  
        private enum DrawType
        {
            Line,
            Rect,
            Ellipse
        }
        public KBLightMain()
        {
            // Loads the XAML tree first, since CanvasKey and MySevenColorFrom exist only after it.
            this.InitializeComponent();
            MySevenColorFrom.GetColorCheckBoxList();
            // AllLightKeyList is built once here; keys added to CanvasKey later are not seen by
            // the profile methods unless this runs again.
            this.GetAllLightKeyInCanvas();
            // Each handler is removed before it is added so that running this block again never
            // leaves it attached twice; a delegate to the same method on the same instance
            // compares equal, so the remove matches.
            MySevenColorFrom.SetColor_event -= new G90Pro.子界面.KBSevenColorFrom.SetCheckColorEvent(SetColorToSeleckCheckBox);
            MySevenColorFrom.SetColor_event += new G90Pro.子界面.KBSevenColorFrom.SetCheckColorEvent(SetColorToSeleckCheckBox);
            MySevenColorFrom.SendColor_event -= new G90Pro.子界面.KBSevenColorFrom.SetProfileSendColorEvent(UpDataProfileLightByte);
            MySevenColorFrom.SendColor_event += new G90Pro.子界面.KBSevenColorFrom.SetProfileSendColorEvent(UpDataProfileLightByte);
            MySevenColorFrom.ShowProfileColor_event -= new G90Pro.子界面.KBSevenColorFrom.ShowProfileColor(GetProfileSevenColorNumberList);
            MySevenColorFrom.ShowProfileColor_event += new G90Pro.子界面.KBSevenColorFrom.ShowProfileColor(GetProfileSevenColorNumberList);
            MySevenColorFrom.ChangeSevenColor_event -= new G90Pro.子界面.KBSevenColorFrom.ChangeSevenColor(ChangeColorToFlashCheckBox);
            MySevenColorFrom.ChangeSevenColor_event += new G90Pro.子界面.KBSevenColorFrom.ChangeSevenColor(ChangeColorToFlashCheckBox);
        }
        /// <summary>
        /// 获取所有选中灯效按键
        /// </summary>
        public void GetSelectLightKey()
        {
            // Clears CheckKeyList, then adds every LightCheckBoxEX child whose IsChecked is true,
            // so unchecked keys and keys in the null state are left out.
            this.CheckKeyList.Clear();
            foreach (var child in CanvasKey.Children)
            {
                if (child is LightCheckBoxEX)
                {
                    LightCheckBoxEX myCB = child as LightCheckBoxEX;
                    if (myCB.IsChecked == true)
                    {
                        CheckKeyList.Add(myCB);
                    }
                }
            }
        }
        /// <summary>
        /// 设置所选全部按键
        /// </summary>
        /// <param name="ColorNumber"></param>
        /// <param name="ChangColor"></param>
        public void SetColorToSeleckCheckBox(int ColorNumber, Color ChangColor)
        {
            // Applies a color chosen on the panel to the keys checked right now: number 7 is drawn
            // transparent, any other number takes the given color at alpha 180 of 255. Each
            // checked key also stores the number, which UpDataProfileLightByte later packs into
            // the profile.
            GetSelectLightKey();
            Color showColor = new Color();
            if (ColorNumber == 7)
            {
                showColor = Colors.Transparent;
            }
            else
            {
                showColor = ChangColor;
            }
            for (int i = 0; i < CheckKeyList.Count; i++)
            {
                if (ColorNumber == 7)
                {
                    CheckKeyList[i].Background = new SolidColorBrush(Colors.Transparent);
                }
                else
                {
                    CheckKeyList[i].Background = new SolidColorBrush(Color.FromArgb(180, showColor.R, showColor.G, showColor.B));
                }
                CheckKeyList[i].ColorNumber = ColorNumber;
            }
        }
        /// <summary>
        /// 设置按键颜色(定时切换模式下的当前颜色)
        /// </summary>
        /// <param name="ColorNumber"></param>
        /// <param name="ChangeColor"></param>
        public void ChangeColorToFlashCheckBox(int ColorNumber, Color ChangeColor)
        {
            // Repaints, at alpha 160, every key whose stored color number equals ColorNumber, so a
            // palette entry that changes over time updates all keys that use it; keys are gathered
            // first, then painted, and the stored number is written back unchanged.
            List<LightCheckBoxEX> ColorChangelist = new List<LightCheckBoxEX>();
            for (int i = 0; i < AllLightKeyList.Count; i++)
            {
                if (AllLightKeyList[i].ColorNumber == ColorNumber)
                {
                    ColorChangelist.Add(AllLightKeyList[i]);
                }
            }
            for (int i = 0; i < ColorChangelist.Count; i++)
            {
                ColorChangelist[i].Background = new SolidColorBrush(Color.FromArgb(160, ChangeColor.R, ChangeColor.G, ChangeColor.B));
                ColorChangelist[i].ColorNumber = ColorNumber;
            }
        }
        /// <summary>
        /// 获取所有按键灯
        /// </summary>
        public void GetAllLightKeyInCanvas()
        {
            // Clears and refills AllLightKeyList from CanvasKey's direct children only; a key
            // nested inside another panel on the canvas is not found.
            AllLightKeyList.Clear();
            foreach (var child in CanvasKey.Children)
            {
                if (child is LightCheckBoxEX)
                {
                    LightCheckBoxEX myCB = child as LightCheckBoxEX;
                    AllLightKeyList.Add(myCB);
                }
            }
        }
        /// <summary>
        /// 获得监控软件界面设置的所有按键的颜色
        /// </summary>
        public void GetProfileSevenColorNumberList()
        {
            // Unpacks the profile into one color number per key: LightByte[1] through
            // LightByte[59] are read, low nibble first, giving 118 entries, and entry k belongs to
            // the key with LgihtIndex k. Example: LightByte[3] = 0x52 gives 2 for key 4 and 5 for
            // key 5.
            ColorNumberList.Clear();
            for (int i = 1; i < 60; i++)
            {
                ColorNumberList.Add(MainWindow.MainProfileEntity.Lightentity.LightByte[i] & 0x0F);
                ColorNumberList.Add(MainWindow.MainProfileEntity.Lightentity.LightByte[i] >> 4);
            }
            // Every entry is then shown on its key; indexes with no matching key are skipped
            // inside ShowColorToAllCheckBox.
            for (int i = 0; i < ColorNumberList.Count; i++)
            {
                ShowColorToAllCheckBox(ColorNumberList[i], i);
            }
        }
        /// <summary>
        /// 显示配置文件灯效颜色  阅读方便代码临时处理
        /// </summary>
        /// <param name="ColorNumber"></param>
        /// <param name="lightkeyIndex"></param>
        public void ShowColorToAllCheckBox(int ColorNumber, int lightkeyIndex)
        {
            // Number 7 means no color and is drawn transparent; any other number is looked up in
            // the profile's CheckBokColorList, so it has to be a valid index there.
            Color showColor = new Color();
            if (ColorNumber == 7)
            {
                showColor = Colors.Transparent;
            }
            else
            {
                showColor = MainWindow.MainProfileEntity.Lightentity.CheckBokColorList[ColorNumber];
            }

            // Find returns the first key with this LgihtIndex, or null when none has it; then the
            // number is dropped and nothing changes.
            LightCheckBoxEX lightKey = AllLightKeyList.Find(key => key.LgihtIndex == lightkeyIndex);
            if (lightKey != null)
            {
                if (ColorNumber == 7)
                {
                    lightKey.Background = new SolidColorBrush(Colors.Transparent);
                }
                else
                {
                    lightKey.Background = new SolidColorBrush(Color.FromArgb(180, showColor.R, showColor.G, showColor.B));
                }
                lightKey.ColorNumber = ColorNumber;
            }
        }
        /// <summary>
        /// 负责灯效数据发送  这样做方便阅读 
        /// </summary>
        public void UpDataProfileLightByte()
        {
            // Packs two keys per byte, the reverse of GetProfileSevenColorNumberList; i advances
            // by two, once in the body and once in the for header, so each pass handles keys i and
            // i+1.
            for (int i = 0; i < 116; i++)
            {
                // 0x77 puts 7 in both nibbles, the value kept when neither key exists; a single
                // missing key contributes 7 in its own nibble.
                byte ColorByte = 0x77;
                LightCheckBoxEX lowKey = AllLightKeyList.Find(key => key.LgihtIndex == i);
                LightCheckBoxEX highKey = AllLightKeyList.Find(key => key.LgihtIndex == i + 1);
                if (lowKey != null && highKey != null)
                {
                    // Example: key 4 with number 2 and key 5 with number 5 give 2 | (5 << 4) =
                    // 0x52.
                    ColorByte = (byte)(lowKey.ColorNumber | (highKey.ColorNumber << 4));
                }
                else if (lowKey == null && highKey != null)
                {
                    ColorByte = (byte)(7 | (highKey.ColorNumber << 4));
                }
                else if (lowKey != null && highKey == null)
                {
                    ColorByte = (byte)(0x70 | (lowKey.ColorNumber));
                }
                // After this increment i is odd, so i / 2 + 1 equals the pass's first key index /
                // 2 + 1: keys 0 and 1 go to LightByte[1], keys 114 and 115 to LightByte[58].
                i++;
                MainWindow.MainProfileEntity.Lightentity.LightByte[(i) / 2 + 1] = ColorByte;
            }
        }

        /// <summary>
        /// Ends a drag: takes the release point, finishes the shape for the current draw type, then
        /// checks the keys under the drag.
        /// </summary>
        private void KBGrid_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // A release, or a leave, with no drag running from a press on the grid changes
            // nothing.
            if (!mouseDown) return;
            // A null event means the call came from KBGrid_MouseLeave, which stores the leave
            // point in lastX/lastY first.
            if (e == null)
            {
                x2 = lastX;
                y2 = lastY;
            }
            else
            {
                //获得鼠标释放处X轴  
                x2 = e.GetPosition(CanvasKey).X;
                //获得鼠标释放处Y轴
                y2 = e.GetPosition(CanvasKey).Y;
            }
            switch (type)
            {
                case DrawType.Line:
                    line.Stroke = sBrush;
                    line.StrokeThickness = thickness;
                    line.X2 = x2;
                    line.Y2 = y2;
                    break;
                // Only the size is set here; the rectangle's position stays where the last
                // MouseMove put it.
                case DrawType.Rect:
                    //实现矩形四个方向的拉伸  
                    Showrect.Height = y2 >= y1 ? y2 - y1 : y1 - y2;
                    Showrect.Width = x2 >= x1 ? x2 - x1 : x1 - x2;
                    Showrect.Stroke = sBrush;
                    Showrect.StrokeThickness = thickness;
                    if (fill) Showrect.Fill = fBrush;
                    break;
                case DrawType.Ellipse:
                    //实现椭圆四个方向的拉伸  
                    ellipse.Height = y2 >= y1 ? y2 - y1 : y1 - y2;
                    ellipse.Width = x2 >= x1 ? x2 - x1 : x1 - x2;
                    ellipse.Stroke = sBrush;
                    ellipse.StrokeThickness = thickness;
                    if (fill) ellipse.Fill = fBrush;
                    break;
            }
            // mouseDown is cleared before the hit test, so a later leave or release cannot end the
            // same drag a second time.
            mouseDown = false;
            // The hit test uses selectionRect as of the last move, not the release point; a press
            // and release with no move leaves it Empty, which intersects nothing, so no key is
            // checked.
            GetSelectKey();
            // Pumps the dispatcher so the newly checked keys redraw before the handler returns.
            DispatcherHelper.DoEvents();
        }
        public void MyMain_LightSetting_event(DriverEntity en)
        {

        }

        /// <summary>
        /// Treats leaving the grid as a release at the leave point, so a drag that exits the area
        /// still ends and selects keys.
        /// </summary>
        private void KBGrid_MouseLeave(object sender, MouseEventArgs e)
        {
            lastX = e.GetPosition(CanvasKey).X;
            lastY = e.GetPosition(CanvasKey).Y;
            this.KBGrid_MouseUp(null, null);
        }

        /// <summary>
        /// Switches tabMain to its first page and gives it an opaque dark gray background.
        /// </summary>
        private void imageButton1_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.tabMain.Background = new SolidColorBrush(Color.FromArgb(0xff, 0x12, 0x12, 0x12));
            this.tabMain.SelectedIndex = 0;
        }
        /// <summary>
        /// Same as imageButton1, but selects the second page.
        /// </summary>
        private void imageButton2_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.tabMain.Background = new SolidColorBrush(Color.FromArgb(0xff, 0x12, 0x12, 0x12));
            this.tabMain.SelectedIndex = 1;
        }

        private void KBGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marks the press handled so it stops bubbling up the element tree.
            e.Handled = true;
            // Removes the rectangle left from the previous drag, which MouseUp keeps on the canvas
            // after release.
            CanvasKey.Children.Remove(Showrect);
            // Every key is unchecked first, so each drag replaces the selection instead of adding
            // to it.
            this.KeyDowdRestShowKey();
            //鼠标在画布的落点
            x1 = e.GetPosition(CanvasKey).X;
            y1 = e.GetPosition(CanvasKey).Y;
            StartPoint.X = e.GetPosition(CanvasKey).X;
            StartPoint.Y = e.GetPosition(CanvasKey).Y;
            // Until the pointer moves, the drag covers no key.
            selectionRect = Rect.Empty;
            mouseDown = true;
            type = DrawType.Rect;
            //根据绘图类型进行对象实体化  
            switch (type)
            {
                case DrawType.Rect:
                    // A new zero-size gray rectangle is placed at the press point and added to the
                    // canvas; MouseMove grows it.
                    Showrect = new Rectangle();
                    //绘图落点  
                    Canvas.SetLeft(Showrect, x1);
                    Canvas.SetTop(Showrect, y1);
                    Showrect.Height = 0;
                    Showrect.Width = 0;
                    Showrect.Stroke = Brushes.Gray;
                    Showrect.StrokeThickness = 1;
                    CanvasKey.Children.Add(Showrect);
                   
                    break;
               
            }
        }
        /// <summary>
        /// x2, y2 and MovingPoint update even with no drag, so they always hold the latest
        /// position; the rest runs only during a drag started by KBGrid_MouseLeftButtonDown.
        /// </summary>
        private void KBGrid_MouseMove(object sender, MouseEventArgs e)
        {
            double tempHeight = 0;
            double tempWidth = 0;
            //实时活动坐标  
            x2 = e.GetPosition(CanvasKey).X;
            y2 = e.GetPosition(CanvasKey).Y;
            MovingPoint = e.GetPosition(CanvasKey);
            if (!mouseDown) return;

            //绘图类状态读取  
            switch (type)
            {
                case DrawType.Line:
                    line.X2 = x2;
                    line.Y2 = y2;
                    break;
                case DrawType.Rect:
                    // The shape's corner moves to the smaller coordinate on each axis so height
                    // and width stay non-negative. Example: y1 = 50 and y2 = 80 give height 30 at
                    // top 50; y2 = 20 gives height 30 at top 20.
                    tempHeight = y2 - y1;
                    if (tempHeight >= 0)
                    {
                        Showrect.Height = tempHeight;
                        Canvas.SetTop(Showrect, y1);
                    }
                    else
                    {
                        Showrect.Height = -tempHeight;
                        Canvas.SetTop(Showrect, y2);
                    }
                    tempWidth= x2 - x1;
                    if (tempWidth>= 0)
                    {
                        Showrect.Width = tempWidth;
                        Canvas.SetLeft(Showrect, x1);
                    }
                    else
                    {
                        Showrect.Width = -tempWidth;
                        Canvas.SetLeft(Showrect, x2);
                    }
                    break;
            }
            // Normalizes the drag into selectionRect with its top-left corner, for the hit test in
            // GetSelectKey. Example: start (100,50), move (40,80) gives Mode4 and selectionRect =
            // (40,50,60,30). A zero offset counts with the positive side.
            if ((MovingPoint.X - StartPoint.X >= 0) && (MovingPoint.Y - StartPoint.Y >= 0))
            {
                myRectangleMode = RectangleMode.Mode1;
                selectionRect = new Rect(StartPoint.X, StartPoint.Y, Showrect.Width, Showrect.Height);
            }
            else if ((MovingPoint.X - StartPoint.X < 0) && (MovingPoint.Y - StartPoint.Y < 0))
            {
                myRectangleMode = RectangleMode.Mode2;
                selectionRect = new Rect(MovingPoint.X, MovingPoint.Y, Showrect.Width, Showrect.Height);
            }
            else if ((MovingPoint.X - StartPoint.X >= 0) && (MovingPoint.Y - StartPoint.Y < 0))
            {
                myRectangleMode = RectangleMode.Mode3;
                selectionRect = new Rect(StartPoint.X, MovingPoint.Y, Showrect.Width, Showrect.Height);
            }
            else if ((MovingPoint.X - StartPoint.X < 0) && (MovingPoint.Y - StartPoint.Y >= 0))
            {
                myRectangleMode = RectangleMode.Mode4;
                selectionRect = new Rect(MovingPoint.X, StartPoint.Y, Showrect.Width, Showrect.Height);
            } 
        }
        /// <summary>
        /// Checks every CheckBox child of CanvasKey whose box touches selectionRect; it only ever
        /// checks keys, and unchecking is left to KeyDowdRestShowKey on the next press.
        /// </summary>
        public void GetSelectKey()
        {
            foreach (var child in CanvasKey.Children)
            {
                if (child is CheckBox)
                {
                    CheckBox myCB = (CheckBox)child;
                    // The key's box takes the size of its descendant bounds, placed at its
                    // top-left corner translated into canvas coordinates; IntersectsWith counts
                    // shared edges, so a key touched only along its border is still checked.
                    Rect keyBounds = VisualTreeHelper.GetDescendantBounds(myCB);
                    Point keyOrigin = myCB.TranslatePoint(new Point(0, 0), CanvasKey);
                    if (selectionRect.IntersectsWith(new Rect(keyOrigin.X, keyOrigin.Y, keyBounds.Width, keyBounds.Height)))
                    {
                        myCB.IsChecked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Unchecks every key in AllLightKeyList; called at the start of each drag.
        /// </summary>
        public void KeyDowdRestShowKey()
        {
            for (int i = 0; i < AllLightKeyList.Count; i++)
            {
                AllLightKeyList[i].IsChecked = false;
            }
        }
    }
}
