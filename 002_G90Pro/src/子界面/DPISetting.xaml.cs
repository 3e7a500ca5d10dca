/*
 * Edits the X and Y resolution of five mouse levels kept in MainWindow.MyDirEntity. Each level has
 * a radio button, an X and a Y text box, and two string properties that raise PropertyChanged,
 * while two shared sliders edit whichever level currentLevelBtn names. Values come in from Bind on
 * load and from the HID SysDPI_event, change through the sliders, through typed text rounded to
 * hundreds within 100–12000 (after a 700 ms pause, on focus loss or on pointer leave) and through
 * the defaults button, and go out through the save button into the entity, the OutBuffClass
 * senders and SQLManage. A per-level flag in SwitchDPIXY decides whether Y is edited on its own or
 * follows X. Most paths go through btnDPI1_Click, which has to set currentLevelBtn before any
 * slider moves so that ValueChanged writes into the right level.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Common;
using G90Pro.Cmd;
using System.Diagnostics;
using System.Threading;
using System.Windows.Threading;
using System.Text.RegularExpressions;

namespace G90Pro.子界面
{
    /// <summary>
    /// DPISetting.xaml 的交互逻辑
    /// </summary>
    public partial class DPISetting : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Level whose values the sliders and the split checkbox act on, found by its Tag (0–4). It
        /// stays null until btnDPI1_Click or a device event sets it, and both slider handlers
        /// return early while it is null.
        /// </summary>
        private RadioButton currentLevelBtn;
        private string myDPI6_Y;
        /// <summary>
        /// Text box that last got a key press. The timers normalise this box when they fire; a box
        /// that loses focus is normalised at once and its timer stopped, so a timer never fires
        /// on a box of the other axis or of another level.
        /// </summary>
        private TextBox typedBox;

        #region INotifyPropertyChanged 成员

        /// <summary>
        /// Backing strings for the MyDPIn_X/Y properties. They hold the numbers the sliders take,
        /// not the text shown in the boxes, and DPIValueToBuff parses them with Convert.ToInt16.
        /// </summary>
        private string myDPI1_X;
        private string myDPI2_X;
        private string myDPI3_X;
        private string myDPI4_X;
        private string myDPI5_X;
        private string myDPI6_X;
        private string myDPI1_Y;
        private string myDPI2_Y;
        private string myDPI3_Y;
        private string myDPI4_Y;
        private string myDPI5_Y;

        public string MyDPI1_X
        {
            get { return myDPI1_X; }
            set
            {
                myDPI1_X = value;
                OnPropertyChanged("MyDPI1_X");
            }
        }

        public string MyDPI2_X
        {
            get { return myDPI2_X; }
            set
            {
                myDPI2_X = value;
                OnPropertyChanged("MyDPI2_X");
            }
        }

        public string MyDPI3_X
        {
            get { return myDPI3_X; }
            set
            {
                myDPI3_X = value;
                OnPropertyChanged("MyDPI3_X");
            }
        }

        public string MyDPI4_X
        {
            get { return myDPI4_X; }
            set
            {
                myDPI4_X = value;
                OnPropertyChanged("MyDPI4_X");
            }
        }

        public string MyDPI5_X
        {
            get { return myDPI5_X; }
            set
            {
                myDPI5_X = value;
                OnPropertyChanged("MyDPI5_X");
            }
        }

        public string MyDPI6_X
        {
            get { return myDPI6_X; }
            set
            {
                myDPI6_X = value;
                OnPropertyChanged("MyDPI6_X");
            }
        }



        public string MyDPI1_Y
        {
            get { return myDPI1_Y; }
            set
            {
                myDPI1_Y = value;
                OnPropertyChanged("MyDPI1_Y");
            }
        }

        public string MyDPI2_Y
        {
            get { return myDPI2_Y; }
            set
            {
                myDPI2_Y = value;
                OnPropertyChanged("MyDPI2_Y");
            }
        }

        public string MyDPI3_Y
        {
            get { return myDPI3_Y; }
            set
            {
                myDPI3_Y = value;
                OnPropertyChanged("MyDPI3_Y");
            }
        }

        public string MyDPI4_Y
        {
            get { return myDPI4_Y; }
            set
            {
                myDPI4_Y = value;
                OnPropertyChanged("MyDPI4_Y");
            }
        }

        public string MyDPI5_Y
        {
            get { return myDPI5_Y; }
            set
            {
                myDPI5_Y = value;
                OnPropertyChanged("MyDPI5_Y");
            }
        }



        public string MyDPI6_Y
        {
            get { return myDPI6_Y; }
            set
            {
                myDPI6_Y = value;
                OnPropertyChanged("MyDPI6_Y");
            }
        }

        /// <summary>
        /// PropertyChanged 事件。
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 引发 PropertyChanged 事件。
        /// </summary>
        /// <param name="propertyName">属性名称。</param>
        public virtual void OnPropertyChanged(string propertyName)
        {
            // The delegate is checked for null first so the event can be raised when nothing is
            // subscribed.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

    
        
        /// <summary>
        /// Lists where index i is level i. Each radio button's Tag must equal its index, because
        /// handlers use the Tag both as a position in these lists and as an index into SwitchDPIXY.
        /// </summary>
        List<RadioButton> DPiList = new List<RadioButton>();
        List<TextBox> txtDPIX_List = new List<TextBox>();
        List<TextBox> txtDPIY_List = new List<TextBox>();

        /// <summary>
        /// Text of the message shown after saving. FontSetting replaces it from the language table.
        /// </summary>
        public string SuccessStr = "设置成功。";
        public string LvStr = "等级";
        /// <summary>
        /// One-shot debounce timers for typing in the X and Y boxes. Each key press restarts the
        /// matching timer, and each Tick stops it again.
        /// </summary>
        public DispatcherTimer timerDPIX = new DispatcherTimer();
        public DispatcherTimer timerDPIY = new DispatcherTimer();
        public DPISetting()
        {
            InitializeComponent();
            DPiList.Add(btnDPI1);
            DPiList.Add(btnDPI2);
            DPiList.Add(btnDPI3);
            DPiList.Add(btnDPI4);
            DPiList.Add(btnDPI5);

            txtDPIX_List.Add(txtlv1_x);
            txtDPIX_List.Add(txtlv2_x);
            txtDPIX_List.Add(txtlv3_x);
            txtDPIX_List.Add(txtlv4_x);
            txtDPIX_List.Add(txtlv5_x);


            txtDPIY_List.Add(txtlv1_y);
            txtDPIY_List.Add(txtlv2_y);
            txtDPIY_List.Add(txtlv3_y);
            txtDPIY_List.Add(txtlv4_y);
            txtDPIY_List.Add(txtlv5_y);

            // Detaching before attaching means this handler is subscribed at most once from this
            // window.
            MainWindow.MyHID.SysDPI_event -= MyHID_SysDPI_event;
             MainWindow.MyHID.SysDPI_event += MyHID_SysDPI_event;


             // 700 ms after the last key press, the typed value is normalised and pushed to the
             // slider.
             timerDPIX.Interval = TimeSpan.FromMilliseconds(700);
             timerDPIX.Tick += timerDPIX_Tick;

             timerDPIY.Interval = TimeSpan.FromMilliseconds(700);
             timerDPIY.Tick += timerDPIY_Tick;  

        }
        /// <summary>
        /// Applies a level report from the device: lv selects the level (0–4 here, since it indexes
        /// DPiList), and x and y are slider values.
        /// </summary>
        private void MyHID_SysDPI_event(byte lv, byte x, byte y)
        {
      

            // Invoke runs the body on the window's UI thread and blocks the caller until the body
            // finishes. The controls used here may only be touched from that thread.
            Dispatcher.Invoke(
            new Action(delegate
            {
                // currentLevelBtn is set before the sliders move, so their ValueChanged handlers write
                // into level lv and not the previously selected one.
                currentLevelBtn = DPiList[lv];
                currentLevelBtn.IsChecked = true;

                // Moving the sliders raises ValueChanged, which stores the slider values into
                // level lv. The switch below then writes the raw byte text for the same level.
                sldDPIX.Value = x;
                sldDPIY.Value = y;
                  
                switch (lv)
                {
                    case 0:
                        MyDPI1_X = x.ToString();
                        MyDPI1_Y = y.ToString();

                        break;
                    case 1:
                        MyDPI2_X = x.ToString();
                        MyDPI2_Y = y.ToString();
                        break;
                    case 2:
                        MyDPI3_X = x.ToString();
                        MyDPI3_Y = y.ToString();
                        break;
                    case 3:
                        MyDPI4_X = x.ToString();
                        MyDPI4_Y = y.ToString();
                        break;
                    case 4:
                        MyDPI5_X = x.ToString();
                        MyDPI5_Y = y.ToString();
                        break;
                    default:
                        break;
                }
                // The checkbox state is taken from the stored flag for lv. Changing it raises
                // Checked or Unchecked, which write the same flag back and update the Y slider and
                // the box layout.
                if (MainWindow.MyDirEntity.SwitchDPIXY[lv] == 1)
                {
                    cheDaccuracy.IsChecked = true;
                }
                else
                {
                    cheDaccuracy.IsChecked = false;
                }
            }
            ));
        }
        /// <summary>
        /// Runs on Window_Loaded. It lays out the boxes for each level, fills the max-level combo
        /// box, copies the stored values into the properties, and then loads the current level.
        /// </summary>
        public void Bind()
        {
          
            // Indices past 4 fall to the no-op cases of RadXYSwitchOn/Off.
            for (int i = 0; i < MainWindow.MyDirEntity.SwitchDPIXY.Length; i++)
            {
                if (MainWindow.MyDirEntity.SwitchDPIXY[i] == 0)
                {
                      RadXYSwitchOff(i);
                }
                else
                {
                    RadXYSwitchOn(i);
                }
            }

  
            // The five combo items carry Tag 0–4. comboBox1_SelectionChanged reads that Tag as the
            // highest level to show.
            for (int i = 0; i <= 4; i++)
            {
                string levelName = MyXml.liCurrentLan[122] + " " + (i + 1);
                TextBlock levelItem = new TextBlock();
                levelItem.Tag = i;
                levelItem.Text = levelName;
                DPiList[i].Content = levelName;
                comboBox1.Items.Add(levelItem);
            }
            comboBox1.SelectedValue = MainWindow.MyDirEntity.DPIMaxLv;//提早执行可纠正界面中多显示的按钮

            // The properties must be filled before the btnDPI1_Click call below, because that call
            // moves the sliders to these stored values. A null string would convert to 0 and then
            // be written back by ValueChanged.
            MyDPI1_X = MainWindow.MyDirEntity.DPI1_X.ToString();
            MyDPI2_X = MainWindow.MyDirEntity.DPI2_X.ToString();
            MyDPI3_X = MainWindow.MyDirEntity.DPI3_X.ToString();
            MyDPI4_X = MainWindow.MyDirEntity.DPI4_X.ToString();
            MyDPI5_X = MainWindow.MyDirEntity.DPI5_X.ToString();
            MyDPI6_X = MainWindow.MyDirEntity.DPI6_X.ToString();

            MyDPI1_Y = MainWindow.MyDirEntity.DPI1_Y.ToString();
            MyDPI2_Y = MainWindow.MyDirEntity.DPI2_Y.ToString();
            MyDPI3_Y = MainWindow.MyDirEntity.DPI3_Y.ToString();
            MyDPI4_Y = MainWindow.MyDirEntity.DPI4_Y.ToString();
            MyDPI5_Y = MainWindow.MyDirEntity.DPI5_Y.ToString();
            MyDPI6_Y = MainWindow.MyDirEntity.DPI6_Y.ToString();

            // CurrentDPILv must be 0–4 because it indexes DPiList.
            btnDPI1_Click(DPiList[MainWindow.MyDirEntity.CurrentDPILv], null); //调用一次是为了设置currentLevelBtn同时设置textbox布局
            DPiList[MainWindow.MyDirEntity.CurrentDPILv].IsChecked = true;
            Debug.WriteLine("        " + MainWindow.MyDirEntity.CurrentDPILv);
        }


        /// <summary>
        /// Marks the radio button for CurrentDPILv. Unlike DPiList, this also maps 5 to btnDPI6,
        /// and any other value changes nothing.
        /// </summary>
        public void CurrentDPILvHover()
        {
            switch (MainWindow.MyDirEntity.CurrentDPILv)
            {
                case 0:
                    btnDPI1.IsChecked = true;
                    break;
                case 1:
                    btnDPI2.IsChecked = true;
                    break;
                case 2:
                    btnDPI3.IsChecked = true;
                    break;
                case 3:
                    btnDPI4.IsChecked = true;
                    break;
                case 4:
                    btnDPI5.IsChecked = true;
                    break;
                case 5:
                    btnDPI6.IsChecked = true;
                    break;
            }

        }
        public void MyHID_DPIStateSyn_Event(Byte[] OutByte)
        {

        }      

     

        #region 窗体拖动相关代码

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Moving focus to the combo box first makes a focused level text box raise LostFocus
            // and normalise its text before the drag starts.
            comboBox1.Focus();
            DragMove();
        }
  
        #endregion


        #region 关闭，删除按纽操作

        private void btnClose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the press as handled stops it from bubbling to ancestor handlers that do not
            // opt in to handled events. Only the button-up closes the window.
            e.Handled = true;
        }

        private void btnClose_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Close();
        }

        #endregion

        ///<summary>
        ///保存数据
        ///</summary>
        private void btnSave_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Same as the close button: the press is consumed and saving happens on button-up.
            e.Handled = true;
        }

        private void btnSave_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The new thread only hands the work back with Dispatcher.Invoke, so every step runs
            // on the UI thread. The thread ends when the queued work is done, while this handler
            // returns at once.
            Thread thread = new Thread(new ThreadStart(() =>
            {
                Dispatcher.Invoke(new Action(() =>
                {
                    // The edited strings are copied into the entity first, so the entity holds
                    // them before the send and save calls below.
                    DPIValueToBuff();
                    // If no button is checked, currentLevelBtn keeps its last level and CurrentDPILv is
                    // left unchanged.
                    foreach (RadioButton r in DPiList)
                    {
                        if (r.IsChecked == true)
                        {
                            // The Tag of the checked button becomes the stored current level, for
                            // example Tag 2 gives CurrentDPILv 2.
                            MainWindow.MyDirEntity.CurrentDPILv = Convert.ToInt16(r.Tag);
                            currentLevelBtn = r;
                        }
                    }
                    // The calls run in this order: the current level, then the X/Y values, then
                    // the split flags with the highest enabled level, then the message, then the
                    // database save.
                    OutBuffClass.SettingDPI(Convert.ToByte(currentLevelBtn.Tag));
                    OutBuffClass.SettingDPIXY();
                    OutBuffClass.SettingDPISwitch((Byte)MainWindow.MyDirEntity.DPIMaxLv);
                    OutBuffClass.ShowMsg(SuccessStr);
                    SQLManage.SaveAllMode();
                }));
            }));
            thread.Start();
        }



        /// <summary>
        /// Copies levels 1–5 from the property strings into the entity. Level 6 is not copied.
        /// Convert.ToInt16 turns a null string into 0 and throws FormatException on text that is
        /// not an integer.
        /// </summary>
        public void DPIValueToBuff()
        {
            MainWindow.MyDirEntity.DPI1_X = Convert.ToInt16(MyDPI1_X);
            MainWindow.MyDirEntity.DPI1_Y = Convert.ToInt16(MyDPI1_Y);
            MainWindow.MyDirEntity.DPI2_X = Convert.ToInt16(MyDPI2_X);
            MainWindow.MyDirEntity.DPI2_Y = Convert.ToInt16(MyDPI2_Y);
            MainWindow.MyDirEntity.DPI3_X = Convert.ToInt16(MyDPI3_X);
            MainWindow.MyDirEntity.DPI3_Y = Convert.ToInt16(MyDPI3_Y);
            MainWindow.MyDirEntity.DPI4_X = Convert.ToInt16(MyDPI4_X);
            MainWindow.MyDirEntity.DPI4_Y = Convert.ToInt16(MyDPI4_Y);
            MainWindow.MyDirEntity.DPI5_X = Convert.ToInt16(MyDPI5_X);
            MainWindow.MyDirEntity.DPI5_Y = Convert.ToInt16(MyDPI5_Y);
            // The zero-based combo index is stored as the highest enabled level, for example the
            // third item gives 2.
            MainWindow.MyDirEntity.DPIMaxLv = comboBox1.SelectedIndex;
        }

        ///<summary>
        ///combox事件
        ///</summary>
        private void comboBox1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The Tag of the selected item is the index of the highest level to keep visible.
            int index = Convert.ToInt16((comboBox1.SelectedItem as TextBlock).Tag);
            for (int i = 0; i < DPiList.Count; i++)
            {
                // A checked button above the new maximum is unchecked, so no hidden level stays
                // selected.
                if (DPiList[i].IsChecked == true && i > index)
                {
                    DPiList[i].IsChecked = false;
                }
                // The maximum level itself is checked and loaded into the sliders, so choosing a
                // maximum also makes it the edited level.
                if (i == index)
                {
                    DPiList[i].IsChecked = true;
                    btnDPI1_Click(DPiList[i], null);
                }
                // Levels up to the maximum are shown, and their Y box only when that level's split
                // flag is set. Levels above it have all three controls collapsed.
                if (i <= index)
                {
                    DPiList[i].Visibility = Visibility.Visible;
                    txtDPIX_List[i].Visibility = Visibility.Visible;
                    if (MainWindow.MyDirEntity.SwitchDPIXY[i] > 0)
                    {
                        txtDPIY_List[i].Visibility = Visibility.Visible;
                    }
                }
                else
                {
                    DPiList[i].Visibility = Visibility.Collapsed;
                    txtDPIX_List[i].Visibility = Visibility.Collapsed;
                     txtDPIY_List[i].Visibility = Visibility.Collapsed;
                }
            }
        }



        ///<summary>
        ///恢复默认
        ///</summary>
        private void btnDefault_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // These are slider values: the text-box handlers map 12000 to 119 and 800 to 7, by dpi
            // / 100 − 1.
            MyDPI1_X = "7";
            MyDPI1_Y = "7";
            MyDPI2_X = "15";
            MyDPI2_Y = "15";
            MyDPI3_X = "39";
            MyDPI3_Y = "39";
            MyDPI4_X = "63";
            MyDPI4_Y = "63";
            MyDPI5_X = "119";
            MyDPI5_Y = "119";

            // Every split flag is cleared and every level's Y box is collapsed before the combo
            // change and the level load below read those flags.
            for (int i = 0; i < MainWindow.MyDirEntity.SwitchDPIXY.Length; i++)
            {
                MainWindow.MyDirEntity.SwitchDPIXY[i] = 0;
                RadXYSwitchOff(i);
            }

            // Index 4 shows all five levels. If this changes the selection, SelectionChanged loads
            // level 5 first, and the lines after it then make level 2 current.
            comboBox1.SelectedIndex = 4;
            MainWindow.MyDirEntity.CurrentDPILv = 1;
            currentLevelBtn = DPiList[MainWindow.MyDirEntity.CurrentDPILv];
            currentLevelBtn.IsChecked = true;
            cheDaccuracy.IsChecked = false;
            // Reloads the checkbox, layout and sliders from level 2's reset strings.
            btnDPI1_Click(btnDPI2, null);
        }


        ///<summary>
        ///分辨率XY开启
        ///</summary>
        private void cheDaccuracy_Checked(object sender, RoutedEventArgs e)
        {
            // Sets the flag for the edited level, shows the Y slider and its labels, and moves
            // that level's X box up to make room for its Y box.
            MainWindow.MyDirEntity.SwitchDPIXY[Convert.ToInt16(currentLevelBtn.Tag)] = 1;
              ControlVisibility(Visibility.Visible);
            RadXYSwitchOn(Convert.ToInt16(currentLevelBtn.Tag));
        }

        private void cheDaccuracy_Unchecked(object sender, RoutedEventArgs e)
        {
            MainWindow.MyDirEntity.SwitchDPIXY[Convert.ToInt16(currentLevelBtn.Tag)] = 0;
            // Y is made equal to X before Y's controls are hidden. The Y slider's ValueChanged
            // then stores that value as the level's Y, so an unsplit level never keeps a separate
            // Y.
            sldDPIY.Value = sldDPIX.Value;
              ControlVisibility(Visibility.Hidden);
            RadXYSwitchOff(Convert.ToInt16(currentLevelBtn.Tag));
        }

        /// <summary>
        /// Visibility.Hidden keeps the Y slider's layout space, unlike Collapsed.
        /// </summary>
        public void ControlVisibility(Visibility myVisbility)
        {
            sldDPIY.Visibility = myVisbility;
            labY.Visibility = myVisbility;
            labMin.Visibility = myVisbility;
            labMax.Visibility = myVisbility;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Bind();
            FontSetting();
        }
        ///<summary>
        ///DPI滑动条修改
        ///</summary>
        private void btnDPI1_Click(object sender, RoutedEventArgs e)
        {

            currentLevelBtn = sender as RadioButton;
            int tag = Convert.ToInt16(currentLevelBtn.Tag);
            int switchTag = MainWindow.MyDirEntity.SwitchDPIXY[tag];
            // Setting this can raise Checked or Unchecked, which rewrite SwitchDPIXY for
            // currentLevelBtn. That is why currentLevelBtn is assigned first.
            cheDaccuracy.IsChecked = switchTag != 0;
            // A split level shows two boxes with the X box raised. Otherwise the X box is lowered
            // and only it is shown.
            if (switchTag > 0)
            {
                RadXYSwitchOn(tag);
                ControlVisibility(Visibility.Visible);
            }
            else
            {
                RadXYSwitchOff(tag);
                ControlVisibility(Visibility.Hidden);
            }
            // X is set before Y. While the checkbox is unchecked, the X handler copies X into the
            // Y slider, and the Y line after it then sets the stored Y. Tags above 4 leave the
            // sliders unchanged.
            switch (tag)
            {
                case 0:
                    sldDPIX.Value = Convert.ToInt16(MyDPI1_X);
                    sldDPIY.Value = Convert.ToInt16(MyDPI1_Y);
                    break;
                case 1:
                    sldDPIX.Value = Convert.ToInt16(MyDPI2_X);
                    sldDPIY.Value = Convert.ToInt16(MyDPI2_Y);
                    break;
                case 2:
                    sldDPIX.Value = Convert.ToInt16(MyDPI3_X);
                    sldDPIY.Value = Convert.ToInt16(MyDPI3_Y);
                    break;
                case 3:
                    sldDPIX.Value = Convert.ToInt16(MyDPI4_X);
                    sldDPIY.Value = Convert.ToInt16(MyDPI4_Y);
                    break;
                case 4:
                    sldDPIX.Value = Convert.ToInt16(MyDPI5_X);
                    sldDPIY.Value = Convert.ToInt16(MyDPI5_Y);
                    break;
                default: break;
            }
        }


        ///<summary>
        ///RadDPi开启X,Y轴
        ///</summary>
        public void RadXYSwitchOn(int tag)
        {
            // Top offset 27 puts the X box above a shown Y box. RadXYSwitchOff uses 37 for a lone
            // X box. Tag 5 and any other value do nothing.
            switch (tag)
            {
                case 0:
                    Canvas.SetTop(txtlv1_x, 27);
                    txtlv1_y.Visibility = Visibility.Visible;
                    break;
                case 1:
                    Canvas.SetTop(txtlv2_x, 27);
                    txtlv2_y.Visibility = Visibility.Visible;
                    break;
                case 2:
                    Canvas.SetTop(txtlv3_x, 27);
                    txtlv3_y.Visibility = Visibility.Visible;
                    break;
                case 3:
                    Canvas.SetTop(txtlv4_x, 27);
                    txtlv4_y.Visibility = Visibility.Visible;
                    break;
                case 4:
                    Canvas.SetTop(txtlv5_x, 27);
                    txtlv5_y.Visibility = Visibility.Visible;
                    break;
                case 5:
                    break;
                default: break;
            }
        }

        ///<summary>
        ///RadDPi关闭X,Y轴
        ///</summary>
        public void RadXYSwitchOff(int tag)
        {
            switch (tag)
            {
                case 0:
                    Canvas.SetTop(txtlv1_x, 37);
                    txtlv1_y.Visibility = Visibility.Collapsed;
                    break;
                case 1:
                    Canvas.SetTop(txtlv2_x, 37);
                    txtlv2_y.Visibility = Visibility.Collapsed;
                    break;
                case 2:
                    Canvas.SetTop(txtlv3_x, 37);
                    txtlv3_y.Visibility = Visibility.Collapsed;
                    break;
                case 3:
                    Canvas.SetTop(txtlv4_x, 37);
                    txtlv4_y.Visibility = Visibility.Collapsed;
                    break;
                case 4:
                    Canvas.SetTop(txtlv5_x, 37);
                    txtlv5_y.Visibility = Visibility.Collapsed;
                    break;
                case 5:
                    break;
                default: break;
            }
        }

        #region RadDPI滑动条

        private void sldDPIX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // This guard comes before any use of cheDaccuracy, so slider changes made before a
            // level is loaded are ignored.
            if (currentLevelBtn == null) return;

            if (cheDaccuracy.IsChecked == false)
            {
                sldDPIY.Value = sldDPIX.Value;//RadXYswitch为true是可以分辨率输入x,y
            }
            // Writing the slider value back as text also stores whatever value the slider coerced
            // into its range.
            switch (Convert.ToInt16(currentLevelBtn.Tag))
            {
                case 0:
                    MyDPI1_X = sldDPIX.Value.ToString();
                    break;
                case 1:
                    MyDPI2_X = sldDPIX.Value.ToString();
                    break;
                case 2:
                    MyDPI3_X = sldDPIX.Value.ToString();
                    break;
                case 3:
                    MyDPI4_X = sldDPIX.Value.ToString();
                    break;
                case 4:
                    MyDPI5_X = sldDPIX.Value.ToString();
                    break;
                default:
                    break;
            }
        }



        /// <summary>
        /// Stores Y into the current level. The X handler reaches this handler too, whenever it
        /// copies X into the Y slider.
        /// </summary>
        private void sldDPIY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (currentLevelBtn == null) return;
            switch (Convert.ToInt16(currentLevelBtn.Tag))
            {
                case 0:
                    MyDPI1_Y = sldDPIY.Value.ToString();
                    break;
                case 1:
                    MyDPI2_Y = sldDPIY.Value.ToString();
                    break;
                case 2:
                    MyDPI3_Y = sldDPIY.Value.ToString();
                    break;
                case 3:
                    MyDPI4_Y = sldDPIY.Value.ToString();
                    break;
                case 4:
                    MyDPI5_Y = sldDPIY.Value.ToString();
                    break;

                default:
                    break;
            }
        }


        /// <summary>
        /// Each key press restarts the timer, so keys at 0, 300 and 500 ms give a single Tick at
        /// about 1200 ms.
        /// </summary>
        private void txtlv1_x_KeyDown(object sender, KeyEventArgs e)  //回车后显示滑动条数
        {
            typedBox = sender as TextBox;
            timerDPIX.Stop();
            timerDPIX.Start();
        }

        /// <summary>
        /// Rounds the typed DPI down to hundreds, clamps it to 100–12000 and sets the X slider to
        /// DPI / 100 − 1. For example, "1234" becomes "1200" and slider 11, "3200" stays and gives
        /// slider 31, and "50" becomes "100" and slider 0.
        /// </summary>
        private void txtlv1_x_LostFocus(object sender, RoutedEventArgs e)
        {
            timerDPIX.Stop();
            string text = (sender as TextBox).Text;
            // The digit filter lets pasted text, spaces and numbers too long for an int through;
            // such text is treated like empty text.
            if (!int.TryParse(text, out _)) text = "";
            // Text of two characters or fewer, including empty text, is always reset to "100".
            if (text.Length > 2)
            {
                string lastTwoDigits = text.Substring(text.Length - 2, 2);
                string roundedText = text.Substring(0, text.Length - 2);
                // Text not ending in "00" is cut to its hundreds: "1234" gives "12" + "00" =
                // "1200".
                if (lastTwoDigits != "00")
                {
                    try
                    {
                        roundedText = roundedText + "00";
                        int dpi = Convert.ToInt32(roundedText);
                        if (dpi < 100)
                        {
                            roundedText = "100";
                        }
                        if (dpi > 12000)
                        {
                            roundedText = "12000";
                        }
                        (sender as TextBox).Text = roundedText;
                        // The slider is set from the rounded number: 1200 / 100 − 1 = 11.
                        sldDPIX.Value = (dpi / 100) - 1;
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
                else
                {
                    // Text that is already whole hundreds is only clamped, for example "15000"
                    // becomes "12000" and slider 119.
                    if (Convert.ToInt32(text) > 12000)
                    {
                        (sender as TextBox).Text = "12000";
                        sldDPIX.Value = 119;
                    }
                    else if (Convert.ToInt32(text) < 100)
                    {
                        (sender as TextBox).Text = "100";
                        sldDPIX.Value = 0;
                    }
                    else
                    {
                        // An in-range value such as "3200" gives slider 3200 / 100 − 1 = 31.
                        sldDPIX.Value = (Convert.ToInt32((sender as TextBox).Text) / 100) - 1;
                    }
                }
            }
            else
            {
                (sender as TextBox).Text = "100";
                sldDPIX.Value = 0;
            }
        }
        /// <summary>
        /// Loads this box's level (currentLevelBtn, split box and sliders) before IsChecked, so slider
        /// writes target this level also when the box is reached with the keyboard, which raises
        /// no PreviewMouseDown.
        /// </summary>
        private void txtlv1_x_GotFocus(object sender, RoutedEventArgs e)
        {
            // The box's Tag must parse as a level index 0–4.
            int index = int.Parse((sender as TextBox).Tag.ToString());
            btnDPI1_Click(DPiList[index], null);
            DPiList[index].IsChecked = true;
        }

        private void txtlv1_y_KeyDown(object sender, KeyEventArgs e)
        {
            typedBox = sender as TextBox;
            timerDPIY.Stop();
            timerDPIY.Start();
             
        }

        /// <summary>
        /// Same rounding and clamping as the X box, but it drives sldDPIY, which then stores Y for
        /// the current level.
        /// </summary>
        private void txtlv1_y_LostFocus(object sender, RoutedEventArgs e)
        {
            timerDPIY.Stop();
            string text = (sender as TextBox).Text;
            if (!int.TryParse(text, out _)) text = "";
            if (text.Length > 2)
            {
                string lastTwoDigits = text.Substring(text.Length - 2, 2);
                string roundedText = text.Substring(0, text.Length - 2);
                if (lastTwoDigits != "00")
                {
                    try
                    {
                        roundedText = roundedText + "00";
                        int dpi = Convert.ToInt32(roundedText);
                        if (dpi < 100)
                        {
                            roundedText = "100";
                        }
                        if (dpi > 12000)
                        {
                            roundedText = "12000";
                        }
                        (sender as TextBox).Text = roundedText;
                        sldDPIY.Value = (dpi / 100) - 1;
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
                else
                {
                    if (Convert.ToInt32(text) > 12000)
                    {
                        (sender as TextBox).Text = "12000";
                        sldDPIY.Value = 119;
                    }
                    else if (Convert.ToInt32(text) < 100)
                    {
                        (sender as TextBox).Text = "100";
                        sldDPIY.Value = 0;
                    }
                    else
                    {
                        sldDPIY.Value = (Convert.ToInt32((sender as TextBox).Text) / 100) - 1;
                    }
                }
            }
            else
            {
                (sender as TextBox).Text = "100";
                sldDPIY.Value = 0;
            }
        }
        private void txtlv1_y_GotFocus(object sender, RoutedEventArgs e)
        {
            // The Y box's Tag must parse as a level index 0–4 and selects the level to load.
            int index = int.Parse((sender as TextBox).Tag.ToString());
            btnDPI1_Click(DPiList[index], null);
            DPiList[index].IsChecked = true;
        }
        #endregion
        private void dpi_Closing(object sender, CancelEventArgs e)
        {
            // Detaching here keeps the shared MainWindow.MyHID event from calling into a closed
            // window.
            MainWindow.MyHID.SysDPI_event -= MyHID_SysDPI_event;
        }

        /// <summary>
        /// Applies the current language's texts and font to the labels and buttons. The save
        /// message also comes from the table, so it follows the language.
        /// </summary>
        public void FontSetting()
        {
            smallIconButton1.Text = MyXml.liCurrentLan[120];
            labSwitch.Text = MyXml.liCurrentLan[121];
            labxy.Text = MyXml.liCurrentLan[123];
            btnDefault.Text = MyXml.liCurrentLan[(int)MyXml.LanSet.恢复默认];
            btnSave.Text = MyXml.liCurrentLan[(int)MyXml.LanSet.保存];

            SuccessStr = MyXml.liCurrentLan[110];

            smallIconButton1.FontFamily = new FontFamily(MyXml.FontFamily);
            labSwitch.FontFamily = new FontFamily(MyXml.FontFamily);
            labxy.FontFamily = new FontFamily(MyXml.FontFamily);
            btnDefault.FontFamily = new FontFamily(MyXml.FontFamily);
            btnSave.FontFamily = new FontFamily(MyXml.FontFamily);
        }

        /// <summary>
        /// Normalises on pointer leave, only for a box of the selected level: the sliders write
        /// into that level. The event args are passed as null because the handler does not read
        /// them.
        /// </summary>
        private void txtlv1_x_MouseLeave(object sender, MouseEventArgs e)
        {
            if (currentLevelBtn != null && (sender as TextBox).Tag.ToString() == currentLevelBtn.Tag.ToString())
                txtlv1_x_LostFocus(sender, null);
        }

        private void txtlv1_y_MouseLeave(object sender, MouseEventArgs e)
        {
            // Same as the X box: only a box of the selected level is normalised, because the Y
            // slider writes into that level.
            if (currentLevelBtn != null && (sender as TextBox).Tag.ToString() == currentLevelBtn.Tag.ToString())
                txtlv1_y_LostFocus(sender, null);
        }

        /// <summary>
        /// Same rounding and clamping as the X LostFocus handler, applied to typedBox when the debounce
        /// ends. typedBox must be set by a key press before the timer starts.
        /// </summary>
        public void timerDPIX_Tick(object sender, EventArgs e)
        {
            // Stopping first makes each burst of typing produce exactly one normalisation.
            timerDPIX.Stop();
            string text = typedBox.Text;
            if (!int.TryParse(text, out _)) text = "";
            if (text.Length > 2)
            {
                string lastTwoDigits = text.Substring(text.Length - 2, 2);
                string roundedText = text.Substring(0, text.Length - 2);
                if (lastTwoDigits != "00")
                {
                    try
                    {
                        roundedText = roundedText + "00";
                        int dpi = Convert.ToInt32(roundedText);
                        if (dpi < 100)
                        {
                            roundedText = "100";
                        }
                        if (dpi > 12000)
                        {
                            roundedText = "12000";
                        }
                        typedBox.Text = roundedText;
                        sldDPIX.Value = (dpi / 100) - 1;
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
                else
                {
                    if (Convert.ToInt32(text) > 12000)
                    {
                        typedBox.Text = "12000";
                        sldDPIX.Value = 119;
                    }
                    else if (Convert.ToInt32(text) < 100)
                    {
                        typedBox.Text = "100";
                        sldDPIX.Value = 0;
                    }
                    else
                    {
                        sldDPIX.Value = (Convert.ToInt32(typedBox.Text) / 100) - 1;
                    }
                }
            }
            else
            {
                typedBox.Text = "100";
                sldDPIX.Value = 0;
            }
           
        }

        public void timerDPIY_Tick(object sender, EventArgs e )
        {
            // Stopping first gives one normalisation per burst. The steps below match
            // timerDPIX_Tick but drive sldDPIY.
            timerDPIY.Stop();
            string text = typedBox.Text ;
            if (!int.TryParse(text, out _)) text = "";
            if (text.Length > 2)
            {
                string lastTwoDigits = text.Substring(text.Length - 2, 2);
                string roundedText = text.Substring(0, text.Length - 2);
                if (lastTwoDigits != "00")
                {
                    try
                    {
                        roundedText = roundedText + "00";
                        int dpi = Convert.ToInt32(roundedText);
                        if (dpi < 100)
                        {
                            roundedText = "100";
                        }
                        if (dpi > 12000)
                        {
                            roundedText = "12000";
                        }
                        typedBox.Text = roundedText;
                        sldDPIY.Value = (dpi / 100) - 1;
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
                else
                {
                    if (Convert.ToInt32(text) > 12000)
                    {
                        typedBox.Text = "12000";
                        sldDPIY.Value = 119;
                    }
                    else if (Convert.ToInt32(text) < 100)
                    {
                        typedBox.Text = "100";
                        sldDPIY.Value = 0;
                    }
                    else
                    {
                        sldDPIY.Value = (Convert.ToInt32(typedBox.Text) / 100) - 1;
                    }
                }
            }
            else
            {
                typedBox.Text = "100";
                sldDPIY.Value = 0;
            }

        }

        /// <summary>
        /// Preview events tunnel before the box takes focus, so the fixed level is loaded on every
        /// press, including presses on a box that already has focus and so raise no GotFocus.
        /// </summary>
        private void txtlv1_x_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            btnDPI1_Click(btnDPI1,null );
        }

        private void txtlv2_x_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            btnDPI1_Click(btnDPI2, null);
        }

        private void txtlv3_x_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            btnDPI1_Click(btnDPI3, null);
        }

        private void txtlv4_x_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            btnDPI1_Click(btnDPI4, null);
        }

        private void txtlv5_x_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            btnDPI1_Click(btnDPI5, null);
        }

        private void tb_PreviewTextInput(object sender, TextCompositionEventArgs e)  //限制textbox只能输入数字
        {

            // The pattern matches any run of non-digit characters. Marking the input handled drops
            // any text that contains one.
            Regex re = new Regex("[^0-9]+");
            e.Handled = re.IsMatch(e.Text);
        }
    }
}
