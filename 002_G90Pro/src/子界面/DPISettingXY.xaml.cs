/*
 * Edits six mouse sensitivity levels, each with an X value, an optional separate Y value, and a
 * count of how many levels are enabled. The shared state lives in
 * MainWindow.MainProfileEntity.MouseParameterEntity. Bind copies it into twelve string properties,
 * and Save copies them back, records the checked level, then calls SendingDataClass.SetDPIData and
 * KBSQLManage.SaveDPIAndRP. The two sliders always edit the level that currentLevelBtn points to:
 * btnDPI1_Click loads a level into them, and each slider change writes back into that level's
 * property. Typed box values reach a slider after a 700 ms pause or when the box is left, with
 * slider position = box value / 100 - 1.
 */
using G90Pro.Cmd;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
namespace G90Pro.子界面
{
	public partial class DPISettingXY : Window, INotifyPropertyChanged
	{
		/// <summary>
		/// The selected level's radio button. Its Tag is the level index 0 to 5, and the slider,
		/// checkbox and save code all use it as an index. It is null until btnDPI1_Click first
		/// runs.
		/// </summary>
		private RadioButton currentLevelBtn;
		private string myDPI6_Y;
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
		/// <summary>
		/// The box that last received a key in either the X or the Y column. Both timer ticks read
		/// and rewrite it.
		/// </summary>
		private TextBox typedBox;
		/// <summary>
		/// Each of the twelve MyDPI properties holds one level's X or Y value as slider-position
		/// text, not as a box value. For example, "11" stands for box value 1200. Every set raises
		/// PropertyChanged with the property's own name, even when the value is unchanged.
		/// </summary>
		public string MyDPI1_X
		{
			get
			{
				return myDPI1_X;
			}
			set
			{
				myDPI1_X = value;
				OnPropertyChanged("MyDPI1_X");
			}
		}
		public string MyDPI2_X
		{
			get
			{
				return myDPI2_X;
			}
			set
			{
				myDPI2_X = value;
				OnPropertyChanged("MyDPI2_X");
			}
		}
		public string MyDPI3_X
		{
			get
			{
				return myDPI3_X;
			}
			set
			{
				myDPI3_X = value;
				OnPropertyChanged("MyDPI3_X");
			}
		}
		public string MyDPI4_X
		{
			get
			{
				return myDPI4_X;
			}
			set
			{
				myDPI4_X = value;
				OnPropertyChanged("MyDPI4_X");
			}
		}
		public string MyDPI5_X
		{
			get
			{
				return myDPI5_X;
			}
			set
			{
				myDPI5_X = value;
				OnPropertyChanged("MyDPI5_X");
			}
		}
		public string MyDPI6_X
		{
			get
			{
				return myDPI6_X;
			}
			set
			{
				myDPI6_X = value;
				OnPropertyChanged("MyDPI6_X");
			}
		}
		public string MyDPI1_Y
		{
			get
			{
				return myDPI1_Y;
			}
			set
			{
				myDPI1_Y = value;
				OnPropertyChanged("MyDPI1_Y");
			}
		}
		public string MyDPI2_Y
		{
			get
			{
				return myDPI2_Y;
			}
			set
			{
				myDPI2_Y = value;
				OnPropertyChanged("MyDPI2_Y");
			}
		}
		public string MyDPI3_Y
		{
			get
			{
				return myDPI3_Y;
			}
			set
			{
				myDPI3_Y = value;
				OnPropertyChanged("MyDPI3_Y");
			}
		}
		public string MyDPI4_Y
		{
			get
			{
				return myDPI4_Y;
			}
			set
			{
				myDPI4_Y = value;
				OnPropertyChanged("MyDPI4_Y");
			}
		}
		public string MyDPI5_Y
		{
			get
			{
				return myDPI5_Y;
			}
			set
			{
				myDPI5_Y = value;
				OnPropertyChanged("MyDPI5_Y");
			}
		}
		public string MyDPI6_Y
		{
			get
			{
				return myDPI6_Y;
			}
			set
			{
				myDPI6_Y = value;
				OnPropertyChanged("MyDPI6_Y");
			}
		}
		/// <summary>
		/// In all three lists, index i belongs to level i + 1, matching the radio buttons' Tag
		/// values. The constructor fills them in that order.
		/// </summary>
		List<RadioButton> DPiList = new List<RadioButton>();
		List<TextBox> txtDPIX_List = new List<TextBox>();
		List<TextBox> txtDPIY_List = new List<TextBox>();
		public string SuccessStr = "设置成功。";
		/// <summary>
		/// Prefix for the radio button captions and combo box items, which Bind turns into text
		/// such as "等级 3".
		/// </summary>
		public string LvStr = "等级";
		/// <summary>
		/// Both timers get a 700 ms interval here but are not started. Only the KeyDown handlers
		/// start them.
		/// </summary>
		public DPISettingXY()
		{
			this.InitializeComponent();
			this.DPiList.Add(this.btnDPI1);
			this.DPiList.Add(this.btnDPI2);
			this.DPiList.Add(this.btnDPI3);
			this.DPiList.Add(this.btnDPI4);
			this.DPiList.Add(this.btnDPI5);
			this.DPiList.Add(this.btnDPI6);
			this.txtDPIX_List.Add(this.txtlv1_x);
			this.txtDPIX_List.Add(this.txtlv2_x);
			this.txtDPIX_List.Add(this.txtlv3_x);
			this.txtDPIX_List.Add(this.txtlv4_x);
			this.txtDPIX_List.Add(this.txtlv5_x);
			this.txtDPIX_List.Add(this.txtlv6_x);
			this.txtDPIY_List.Add(this.txtlv1_y);
			this.txtDPIY_List.Add(this.txtlv2_y);
			this.txtDPIY_List.Add(this.txtlv3_y);
			this.txtDPIY_List.Add(this.txtlv4_y);
			this.txtDPIY_List.Add(this.txtlv5_y);
			this.txtDPIY_List.Add(this.txtlv6_y);
			this.timerDPIX.Interval = TimeSpan.FromMilliseconds(700.0);
			this.timerDPIX.Tick += new EventHandler(this.timerDPIX_Tick);
			this.timerDPIY.Interval = TimeSpan.FromMilliseconds(700.0);
			this.timerDPIY.Tick += new EventHandler(this.timerDPIY_Tick);
		}
		public void MyHID_SysDPI_event()
		{
			// Dispatcher.Invoke runs the block synchronously on the window's thread, so this
			// method can be called from a non-UI thread. It selects level DPILv and loads it into
			// the sliders. A DPILv outside 0 to 5 throws inside the try, and the error is shown in
			// a message box.
			base.Dispatcher.Invoke(delegate
			{
				try
				{
					this.btnDPI1_Click(this.DPiList[MainWindow.MainProfileEntity.MouseParameterEntity.DPILv], null);
					this.DPiList[MainWindow.MainProfileEntity.MouseParameterEntity.DPILv].IsChecked = true;
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.ToString());
				}
			});
		}
		public void Bind()
		{
			try
			{
				// For each level, the flag sets that level's box layout. A nonzero flag moves the
				// X box up and shows the Y box. A zero flag moves the X box down and hides the Y
				// box.
				for (int i = 0; i < MainWindow.MainProfileEntity.MouseParameterEntity.X_Y_FLAG.Length; i++)
				{
					if (MainWindow.MainProfileEntity.MouseParameterEntity.X_Y_FLAG[i] == 0)
					{
						this.RadXYSwitchOff(i);
					}
					else
					{
						this.RadXYSwitchOn(i);
					}
				}
				// Bind runs on load and again after Default, so the combo box is cleared first to
				// avoid duplicate items.
				this.comboBox1.Items.Clear();
				for (int j = 1; j <= 6; j++)
				{
					string text = this.LvStr + " " + j;
					TextBlock textBlock = new TextBlock();
					// The Tag is the level count j, from 1 to 6, not an index.
					// comboBox1_SelectionChanged subtracts 1 from it.
					textBlock.Tag = j;
					textBlock.Text = text;
					this.DPiList[j - 1].Content = text;
					this.comboBox1.Items.Add(textBlock);
				}
				// Setting SelectedValue can raise comboBox1_SelectionChanged, which calls
				// btnDPI1_Click. The slider handlers then write into a level's property before
				// that property is refreshed. The assignments below overwrite whatever was written
				// there.
				this.comboBox1.SelectedValue = MainWindow.MainProfileEntity.MouseParameterEntity.DPIMaxLv;
				this.MyDPI1_X = MainWindow.MainProfileEntity.MouseParameterEntity.DPIData1_X.ToString();
				this.MyDPI2_X = MainWindow.MainProfileEntity.MouseParameterEntity.DPIData2_X.ToString();
				this.MyDPI3_X = MainWindow.MainProfileEntity.MouseParameterEntity.DPIData3_X.ToString();
				this.MyDPI4_X = MainWindow.MainProfileEntity.MouseParameterEntity.DPIData4_X.ToString();
				this.MyDPI5_X = MainWindow.MainProfileEntity.MouseParameterEntity.DPIData5_X.ToString();
				this.MyDPI6_X = MainWindow.MainProfileEntity.MouseParameterEntity.DPIData6_X.ToString();
				this.MyDPI1_Y = MainWindow.MainProfileEntity.MouseParameterEntity.DPIData1_Y.ToString();
				this.MyDPI2_Y = MainWindow.MainProfileEntity.MouseParameterEntity.DPIData2_Y.ToString();
				this.MyDPI3_Y = MainWindow.MainProfileEntity.MouseParameterEntity.DPIData3_Y.ToString();
				this.MyDPI4_Y = MainWindow.MainProfileEntity.MouseParameterEntity.DPIData4_Y.ToString();
				this.MyDPI5_Y = MainWindow.MainProfileEntity.MouseParameterEntity.DPIData5_Y.ToString();
				this.MyDPI6_Y = MainWindow.MainProfileEntity.MouseParameterEntity.DPIData6_Y.ToString();
			    // The level is reloaded after the properties are refreshed, so the sliders show
			    // the entity's values for DPILv and not whatever the selection-change handler
			    // loaded.
			    btnDPI1_Click(this.DPiList[MainWindow.MainProfileEntity.MouseParameterEntity.DPILv], null);
			    this.DPiList[MainWindow.MainProfileEntity.MouseParameterEntity.DPILv].IsChecked = true;
				Debug.WriteLine("        " + MainWindow.MainProfileEntity.MouseParameterEntity.DPILv);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}
		/// <summary>
		/// Checks the radio button for DPILv 0 to 5. Any other value changes nothing. Unlike
		/// MyHID_SysDPI_event, this method does not reload the sliders.
		/// </summary>
		public void CurrentDPILvHover()
		{
			switch (MainWindow.MainProfileEntity.MouseParameterEntity.DPILv)
			{
			case 0:
				this.btnDPI1.IsChecked = true;
				break;
			case 1:
				this.btnDPI2.IsChecked = true;
				break;
			case 2:
				this.btnDPI3.IsChecked = true;
				break;
			case 3:
				this.btnDPI4.IsChecked = true;
				break;
			case 4:
				this.btnDPI5.IsChecked = true;
				break;
			case 5:
				this.btnDPI6.IsChecked = true;
				break;
			}
		}
		public void MyHID_DPIStateSyn_Event(byte[] OutByte)
		{
		}
		private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			// Focus moves to the combo box first, so an edited text box loses focus and gets
			// normalised before DragMove starts.
			this.comboBox1.Focus();
			base.DragMove();
		}
		private void btnClose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			// Marking the press as handled stops it from bubbling to a window-level handler such
			// as Window_MouseLeftButtonDown, which would start a drag.
			e.Handled = true;
		}
		private void btnClose_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			base.Close();
		}
		/// <summary>
		/// Handled for the same reason as the close button's press, so the release below can act as
		/// the click.
		/// </summary>
		private void btnSave_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			e.Handled = true;
		}
		private void btnSave_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			// The new thread only calls Dispatcher.Invoke, so every step below still runs on the
			// UI thread, in order.
			new System.Threading.Thread(delegate ()
			{
				base.Dispatcher.Invoke(delegate
				{
					// The entity must hold the box values and the checked level before SetDPIData
					// and SaveDPIAndRP read it.
					this.DPIValueToBuff();
					this.GetCurrnetDPI();
					SendingDataClass.SetDPIData();
					KBSQLManage.SaveDPIAndRP(MainWindow.MainProfileEntity.MouseParameterEntity, MainWindow.CurrentProfile, MainWindow.CurMouseProfileIndex);
					OutBuffClass.ShowMsg("设置成功");
				});
			}).Start();
		}
		/// <summary>
		/// Copies the checked radio button's Tag into DPILv and currentLevelBtn. If no button is
		/// checked, both keep their previous values.
		/// </summary>
		private void GetCurrnetDPI()
		{
			foreach (RadioButton current in this.DPiList)
			{
				if (current.IsChecked == true)
				{
					MainWindow.MainProfileEntity.MouseParameterEntity.DPILv = Convert.ToInt16(current.Tag);
					this.currentLevelBtn = current;
				}
			}
		}
		public void DPIValueToBuff()
		{
			// Convert.ToInt16 turns a null property into 0. It throws FormatException for text
			// that is not a whole number and OverflowException outside the range of a short.
			MainWindow.MainProfileEntity.MouseParameterEntity.DPIData1_X = Convert.ToInt16(this.MyDPI1_X);
			MainWindow.MainProfileEntity.MouseParameterEntity.DPIData1_Y = Convert.ToInt16(this.MyDPI1_Y);
			MainWindow.MainProfileEntity.MouseParameterEntity.DPIData2_X = Convert.ToInt16(this.MyDPI2_X);
			MainWindow.MainProfileEntity.MouseParameterEntity.DPIData2_Y = Convert.ToInt16(this.MyDPI2_Y);
			MainWindow.MainProfileEntity.MouseParameterEntity.DPIData3_X = Convert.ToInt16(this.MyDPI3_X);
			MainWindow.MainProfileEntity.MouseParameterEntity.DPIData3_Y = Convert.ToInt16(this.MyDPI3_Y);
			MainWindow.MainProfileEntity.MouseParameterEntity.DPIData4_X = Convert.ToInt16(this.MyDPI4_X);
			MainWindow.MainProfileEntity.MouseParameterEntity.DPIData4_Y = Convert.ToInt16(this.MyDPI4_Y);
			MainWindow.MainProfileEntity.MouseParameterEntity.DPIData5_X = Convert.ToInt16(this.MyDPI5_X);
			MainWindow.MainProfileEntity.MouseParameterEntity.DPIData5_Y = Convert.ToInt16(this.MyDPI5_Y);
			MainWindow.MainProfileEntity.MouseParameterEntity.DPIData6_X = Convert.ToInt16(this.MyDPI6_X);
			MainWindow.MainProfileEntity.MouseParameterEntity.DPIData6_Y = Convert.ToInt16(this.MyDPI6_Y);
			// The unboxing cast needs SelectedValue to be a boxed int, such as the Tag that Bind
			// sets. Anything else throws InvalidCastException.
			MainWindow.MainProfileEntity.MouseParameterEntity.DPIMaxLv = (int)this.comboBox1.SelectedValue;
		}
		/// <summary>
		/// The item's Tag is a count, so lastLevelIndex is the zero-based index of the last enabled level.
		/// That level becomes checked and active. Levels above it are unchecked and hidden,
		/// together with their text boxes.
		/// </summary>
		private void comboBox1_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (this.comboBox1.SelectedItem != null)
			{
				// Example: for the item tagged 3, lastLevelIndex is 2. Levels 1 to 3 are shown and
				// level 3 becomes checked. Levels 4 to 6 are hidden.
				int lastLevelIndex = Convert.ToInt16((this.comboBox1.SelectedItem as TextBlock).Tag) - 1;
				for (int i = 0; i < this.DPiList.Count; i++)
				{
					if (this.DPiList[i].IsChecked == true && i > lastLevelIndex)
					{
						this.DPiList[i].IsChecked = false;
					}
					if (i == lastLevelIndex)
					{
						this.DPiList[i].IsChecked = true;
						this.btnDPI1_Click(this.DPiList[i], null);
					}
					if (i <= lastLevelIndex)
					{
						this.DPiList[i].Visibility = Visibility.Visible;
						this.txtDPIX_List[i].Visibility = Visibility.Visible;
						// A Y box appears only for levels whose flag is set. The hidden branch
						// hides the Y box whatever the flag is.
						if (MainWindow.MainProfileEntity.MouseParameterEntity.X_Y_FLAG[i] > 0)
						{
							this.txtDPIY_List[i].Visibility = Visibility.Visible;
						}
					}
					else
					{
						this.DPiList[i].Visibility = Visibility.Hidden;
						this.txtDPIX_List[i].Visibility = Visibility.Hidden;
						this.txtDPIY_List[i].Visibility = Visibility.Hidden;
					}
				}
			}
		}
		private void btnDefault_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			// These are slider positions. Through value = (position + 1) × 100 they give box
			// values of 400, 800, 1600, 3200, 6400 and 12000. The same values are set for both
			// axes.
			MainWindow.MainProfileEntity.MouseParameterEntity.DPIData1_X = 3;
			MainWindow.MainProfileEntity.MouseParameterEntity.DPIData2_X = 7;
			MainWindow.MainProfileEntity.MouseParameterEntity.DPIData3_X = 15;
			MainWindow.MainProfileEntity.MouseParameterEntity.DPIData4_X = 31;
			MainWindow.MainProfileEntity.MouseParameterEntity.DPIData5_X = 63;
			MainWindow.MainProfileEntity.MouseParameterEntity.DPIData6_X = 119;
			MainWindow.MainProfileEntity.MouseParameterEntity.DPIData1_Y = 3;
			MainWindow.MainProfileEntity.MouseParameterEntity.DPIData2_Y = 7;
			MainWindow.MainProfileEntity.MouseParameterEntity.DPIData3_Y = 15;
			MainWindow.MainProfileEntity.MouseParameterEntity.DPIData4_Y = 31;
			MainWindow.MainProfileEntity.MouseParameterEntity.DPIData5_Y = 63;
			MainWindow.MainProfileEntity.MouseParameterEntity.DPIData6_Y = 119;
			for (int i = 0; i < MainWindow.MainProfileEntity.MouseParameterEntity.X_Y_FLAG.Length; i++)
			{
				MainWindow.MainProfileEntity.MouseParameterEntity.X_Y_FLAG[i] = 0;
				this.RadXYSwitchOff(i);
			}
			MainWindow.MainProfileEntity.MouseParameterEntity.DPIMaxLv = 6;
			// Level index 1 is the second button. currentLevelBtn is set before cheDaccuracy is
			// unchecked because cheDaccuracy_Unchecked reads its Tag.
			MainWindow.MainProfileEntity.MouseParameterEntity.DPILv = 1;
			this.currentLevelBtn = this.DPiList[MainWindow.MainProfileEntity.MouseParameterEntity.DPILv];
			this.currentLevelBtn.IsChecked = true;
			// Unchecked is raised only if the checkbox was checked before.
			this.cheDaccuracy.IsChecked = false;
			this.btnDPI1_Click(this.btnDPI2, null);
			// Bind copies the defaults from the entity into the properties, the combo box and the
			// layout. Nothing reaches SetDPIData or SaveDPIAndRP until Save is pressed.
			this.Bind();
		}
		private void cheDaccuracy_Checked(object sender, RoutedEventArgs e)
		{
			// Marks the current level as split and shows the Y slider and the Y box for that
			// level.
			MainWindow.MainProfileEntity.MouseParameterEntity.X_Y_FLAG[Convert.ToInt16(this.currentLevelBtn.Tag)] = 1;
			this.ControlVisibility(Visibility.Visible);
			this.RadXYSwitchOn(Convert.ToInt16(this.currentLevelBtn.Tag));
		}
		private void cheDaccuracy_Unchecked(object sender, RoutedEventArgs e)
		{
			MainWindow.MainProfileEntity.MouseParameterEntity.X_Y_FLAG[Convert.ToInt16(this.currentLevelBtn.Tag)] = 0;
			// Copying X into Y runs sldDPIY_ValueChanged, so the current level's Y property equals
			// its X value while the split is off.
			this.sldDPIY.Value = this.sldDPIX.Value;
			this.ControlVisibility(Visibility.Hidden);
			this.RadXYSwitchOff(Convert.ToInt16(this.currentLevelBtn.Tag));
		}
		/// <summary>
		/// Shows or hides the Y slider together with its three labels.
		/// </summary>
		public void ControlVisibility(Visibility myVisbility)
		{
			this.sldDPIY.Visibility = myVisbility;
			this.labY.Visibility = myVisbility;
			this.labMin.Visibility = myVisbility;
			this.labMax.Visibility = myVisbility;
		}
		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			this.Bind();
			this.FontSetting();
		}
		/// <summary>
		/// This is the shared handler for all level buttons. It is also called directly with a null
		/// event to switch the sliders to a level. currentLevelBtn is assigned first because the
		/// checkbox and slider handlers below write into the level it points to.
		/// </summary>
		private void btnDPI1_Click(object sender, RoutedEventArgs e)
		{
			// A value still waiting on its 700 ms timer belongs to the level being left (a click or
			// focus on a box lands here first), so it is applied before the level changes.
			if (this.timerDPIX.IsEnabled) this.timerDPIX_Tick(null, null);
			if (this.timerDPIY.IsEnabled) this.timerDPIY_Tick(null, null);
            this.currentLevelBtn = (sender as RadioButton);
			int levelIndex = Convert.ToInt16(this.currentLevelBtn.Tag);
			// The flag is read before the checkbox changes. The checkbox handlers write this
			// level's flag again with the same value.
			int xyFlag = MainWindow.MainProfileEntity.MouseParameterEntity.X_Y_FLAG[levelIndex];
			this.cheDaccuracy.IsChecked = xyFlag != 0;
			if (xyFlag > 0)
			{
				this.RadXYSwitchOn(levelIndex);
				this.ControlVisibility(Visibility.Visible);
			}
			else
			{
				this.RadXYSwitchOff(levelIndex);
				this.ControlVisibility(Visibility.Hidden);
			}
			// Each slider assignment raises its ValueChanged handler, which writes the value back
			// into the same level's property. When the split is off, setting X also moves Y before
			// Y is set from its property.
			switch (levelIndex)
			{
			case 0:
				this.sldDPIX.Value = Convert.ToInt16(this.MyDPI1_X);
				this.sldDPIY.Value = Convert.ToInt16(this.MyDPI1_Y);
				return;
			case 1:
				this.sldDPIX.Value = Convert.ToInt16(this.MyDPI2_X);
				this.sldDPIY.Value = Convert.ToInt16(this.MyDPI2_Y);
				return;
			case 2:
				this.sldDPIX.Value = Convert.ToInt16(this.MyDPI3_X);
				this.sldDPIY.Value = Convert.ToInt16(this.MyDPI3_Y);
				return;
			case 3:
				this.sldDPIX.Value = Convert.ToInt16(this.MyDPI4_X);
				this.sldDPIY.Value = Convert.ToInt16(this.MyDPI4_Y);
				return;
			case 4:
				this.sldDPIX.Value = Convert.ToInt16(this.MyDPI5_X);
				this.sldDPIY.Value = Convert.ToInt16(this.MyDPI5_Y);
				return;
			case 5:
				this.sldDPIX.Value = Convert.ToInt16(this.MyDPI6_X);
				this.sldDPIY.Value = Convert.ToInt16(this.MyDPI6_Y);
				return;
			default:
				return;
			}
		}
		/// <summary>
		/// Shows the level's Y box and moves its X box to top 27 on the canvas. A tag outside 0 to
		/// 5 does nothing.
		/// </summary>
		public void RadXYSwitchOn(int tag)
		{
			switch (tag)
			{
			case 0:
				Canvas.SetTop(this.txtlv1_x, 27.0);
				this.txtlv1_y.Visibility = Visibility.Visible;
				return;
			case 1:
				Canvas.SetTop(this.txtlv2_x, 27.0);
				this.txtlv2_y.Visibility = Visibility.Visible;
				return;
			case 2:
				Canvas.SetTop(this.txtlv3_x, 27.0);
				this.txtlv3_y.Visibility = Visibility.Visible;
				return;
			case 3:
				Canvas.SetTop(this.txtlv4_x, 27.0);
				this.txtlv4_y.Visibility = Visibility.Visible;
				return;
			case 4:
				Canvas.SetTop(this.txtlv5_x, 27.0);
				this.txtlv5_y.Visibility = Visibility.Visible;
				return;
			case 5:
				Canvas.SetTop(this.txtlv6_x, 27.0);
				this.txtlv6_y.Visibility = Visibility.Visible;
				return;
			default:
				return;
			}
		}
		/// <summary>
		/// Hides the level's Y box and moves its X box back to top 37. A tag outside 0 to 5 does
		/// nothing.
		/// </summary>
		public void RadXYSwitchOff(int tag)
		{
			switch (tag)
			{
			case 0:
				Canvas.SetTop(this.txtlv1_x, 37.0);
				this.txtlv1_y.Visibility = Visibility.Hidden;
				return;
			case 1:
				Canvas.SetTop(this.txtlv2_x, 37.0);
				this.txtlv2_y.Visibility = Visibility.Hidden;
				return;
			case 2:
				Canvas.SetTop(this.txtlv3_x, 37.0);
				this.txtlv3_y.Visibility = Visibility.Hidden;
				return;
			case 3:
				Canvas.SetTop(this.txtlv4_x, 37.0);
				this.txtlv4_y.Visibility = Visibility.Hidden;
				return;
			case 4:
				Canvas.SetTop(this.txtlv5_x, 37.0);
				this.txtlv5_y.Visibility = Visibility.Hidden;
				return;
			case 5:
				Canvas.SetTop(this.txtlv6_x, 37.0);
				this.txtlv6_y.Visibility = Visibility.Hidden;
				return;
			default:
				return;
			}
		}
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raised by every MyDPI setter. It does nothing when no handler is attached.
		/// </summary>
		public virtual void OnPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		private void sldDPIX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
		    // currentLevelBtn stays null until a level has been selected. Without this check, reading
		    // its Tag would throw.
		    if (this.currentLevelBtn == null) return;
			// While the split is off, Y follows X. The test is == false, so a null IsChecked
			// leaves Y alone.
			if (this.cheDaccuracy.IsChecked == false)
			{
				this.sldDPIY.Value = this.sldDPIX.Value;
			}
			// The slider position is stored as text. btnDPI1_Click and DPIValueToBuff read it back
			// with Convert.ToInt16.
			switch (Convert.ToInt16(this.currentLevelBtn.Tag))
			{
			case 0:
				this.MyDPI1_X = this.sldDPIX.Value.ToString();
				return;
			case 1:
				this.MyDPI2_X = this.sldDPIX.Value.ToString();
				return;
			case 2:
				this.MyDPI3_X = this.sldDPIX.Value.ToString();
				return;
			case 3:
				this.MyDPI4_X = this.sldDPIX.Value.ToString();
				return;
			case 4:
				this.MyDPI5_X = this.sldDPIX.Value.ToString();
				return;
			case 5:
				this.MyDPI6_X = this.sldDPIX.Value.ToString();
				return;
			default:
				return;
			}
		}
		/// <summary>
		/// This is the Y counterpart of sldDPIX_ValueChanged, with the same null guard. It never
		/// changes X.
		/// </summary>
		private void sldDPIY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
            if (this.currentLevelBtn == null) return;
            switch (Convert.ToInt16(this.currentLevelBtn.Tag))
			{
			case 0:
				this.MyDPI1_Y = this.sldDPIY.Value.ToString();
				return;
			case 1:
				this.MyDPI2_Y = this.sldDPIY.Value.ToString();
				return;
			case 2:
				this.MyDPI3_Y = this.sldDPIY.Value.ToString();
				return;
			case 3:
				this.MyDPI4_Y = this.sldDPIY.Value.ToString();
				return;
			case 4:
				this.MyDPI5_Y = this.sldDPIY.Value.ToString();
				return;
			case 5:
				this.MyDPI6_Y = this.sldDPIY.Value.ToString();
				return;
			default:
				return;
			}
		}
		/// <summary>
		/// Each key restarts the timer, so the value is applied only 700 ms after the last key in
		/// the burst.
		/// </summary>
		private void txtlv1_x_KeyDown(object sender, KeyEventArgs e)
		{
			this.typedBox = (sender as TextBox);
			this.timerDPIX.Stop();
			this.timerDPIX.Start();
		}
		private void txtlv1_x_LostFocus(object sender, RoutedEventArgs e)
		{
			// The box is normalised here, so its timer must not fire later on whatever box typedBox
			// then holds.
			this.timerDPIX.Stop();
			string text = (sender as TextBox).Text;
			// The digit filter lets pasted text, spaces and numbers too long for an int through;
			// such text is treated like empty text.
			if (!int.TryParse(text, out _)) text = "";
			// Text of two characters or fewer, which includes empty and unparsable text, goes to
			// the last branch. That branch sets the text to "100" and the slider to 0.
			if (text.Length > 2)
			{
				string lastTwoDigits = text.Substring(text.Length - 2, 2);
				string roundedText = text.Substring(0, text.Length - 2);
				// A value that does not end in 00 is rounded down to hundreds. Example: "1250"
				// becomes "1200", and the slider goes to 1200 / 100 - 1 = 11.
				if (lastTwoDigits != "00")
				{
					try
					{
						roundedText += "00";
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
						// The slider position comes from dpi, the rounded value as computed before
						// the "100" or "12000" substitution.
						this.sldDPIX.Value = dpi / 100 - 1;
					}
					catch (Exception)
					{
						throw;
					}
				}
				else
				{
					// A value already ending in 00 is only clamped. "13000" becomes "12000" with
					// slider 119. "000" becomes "100" with slider 0. "5000" stays and gives slider
					// 49.
					if (Convert.ToInt32(text) > 12000)
					{
						(sender as TextBox).Text = "12000";
						this.sldDPIX.Value = 119.0;
					}
					else
					{
						if (Convert.ToInt32(text) < 100)
						{
							(sender as TextBox).Text = "100";
							this.sldDPIX.Value = 0.0;
						}
						else
						{
							this.sldDPIX.Value = Convert.ToInt32((sender as TextBox).Text) / 100 - 1;
						}
					}
				}
			}
			else
			{
				(sender as TextBox).Text = "100";
				this.sldDPIX.Value = 0.0;
			}
		}
		/// <summary>
		/// Focusing a level's X or Y box makes that level the selected and active one and loads it
		/// into the sliders, also when the box is reached with the keyboard, which raises no
		/// PreviewMouseDown.
		/// </summary>
		private void txtlv1_x_GotFocus(object sender, RoutedEventArgs e)
		{
			// A box's Tag holds its level index as text, and here it is used to pick the radio
			// button.
			int index = int.Parse((sender as TextBox).Tag.ToString());
			this.btnDPI1_Click(this.DPiList[index], null);
			// btnDPI1_Click runs first, so a pending typed value is applied and the sliders are
			// switched before the radio button shows the level.
			this.DPiList[index].IsChecked = true;
		}
		private void txtlv1_y_KeyDown(object sender, KeyEventArgs e)
		{
			this.typedBox = (sender as TextBox);
			this.timerDPIY.Stop();
			this.timerDPIY.Start();
		}
		/// <summary>
		/// This is the Y-box twin of txtlv1_x_LostFocus. It uses the same rounding and clamping,
		/// but moves sldDPIY and stops timerDPIY.
		/// </summary>
		private void txtlv1_y_LostFocus(object sender, RoutedEventArgs e)
		{
			this.timerDPIY.Stop();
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
						roundedText += "00";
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
						this.sldDPIY.Value = dpi / 100 - 1;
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
						this.sldDPIY.Value = 119.0;
					}
					else
					{
						if (Convert.ToInt32(text) < 100)
						{
							(sender as TextBox).Text = "100";
							this.sldDPIY.Value = 0.0;
						}
						else
						{
							this.sldDPIY.Value = Convert.ToInt32((sender as TextBox).Text) / 100 - 1;
						}
					}
				}
			}
			else
			{
				(sender as TextBox).Text = "100";
				this.sldDPIY.Value = 0.0;
			}
		}
		/// <summary>
		/// This is the Y-box twin of txtlv1_x_GotFocus.
		/// </summary>
		private void txtlv1_y_GotFocus(object sender, RoutedEventArgs e)
		{
			int index = int.Parse((sender as TextBox).Tag.ToString());
			this.btnDPI1_Click(this.DPiList[index], null);
			this.DPiList[index].IsChecked = true;
		}
		private void dpi_Closing(object sender, CancelEventArgs e)
		{
		}
		public void FontSetting()
		{
		}
		/// <summary>
		/// Only a box of the selected level is normalised on leave, because the sliders write into
		/// that level.
		/// </summary>
		private void txtlv1_x_MouseLeave(object sender, MouseEventArgs e)
		{
			if (this.currentLevelBtn != null && (sender as TextBox).Tag.ToString() == this.currentLevelBtn.Tag.ToString())
				this.txtlv1_x_LostFocus(sender, null);
		}
		private void txtlv1_y_MouseLeave(object sender, MouseEventArgs e)
		{
			if (this.currentLevelBtn != null && (sender as TextBox).Tag.ToString() == this.currentLevelBtn.Tag.ToString())
				this.txtlv1_y_LostFocus(sender, null);
		}
		/// <summary>
		/// These are the per-axis delay timers. The constructor sets their 700 ms interval and Tick
		/// handler, and the KeyDown handlers restart them.
		/// </summary>
		public DispatcherTimer timerDPIX = new DispatcherTimer();
		public DispatcherTimer timerDPIY = new DispatcherTimer();
		/// <summary>
		/// Runs 700 ms after the last keystroke in an X box. The timer is stopped first, so one
		/// burst of typing is handled only once. It acts on typedBox, which is the box that last
		/// received a key; LostFocus stops it once focus leaves that box.
		/// </summary>
		public void timerDPIX_Tick(object sender, EventArgs e)
		{
			this.timerDPIX.Stop();
			// The timers are started only in the KeyDown handlers, which set typedBox first, so
			// typedBox is not null here.
			string text = this.typedBox.Text;
			if (!int.TryParse(text, out _)) text = "";
			// The rounding, clamping and slider mapping match txtlv1_x_LostFocus. Only the target
			// is different: typedBox instead of the sender.
			if (text.Length > 2)
			{
				string lastTwoDigits = text.Substring(text.Length - 2, 2);
				string roundedText = text.Substring(0, text.Length - 2);
				if (lastTwoDigits != "00")
				{
					try
					{
						roundedText += "00";
						int dpi = Convert.ToInt32(roundedText);
						if (dpi < 100)
						{
							roundedText = "100";
						}
						if (dpi > 12000)
						{
							roundedText = "12000";
						}
						this.typedBox.Text = roundedText;
						this.sldDPIX.Value = dpi / 100 - 1;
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
						this.typedBox.Text = "12000";
						this.sldDPIX.Value = 119.0;
					}
					else
					{
						if (Convert.ToInt32(text) < 100)
						{
							this.typedBox.Text = "100";
							this.sldDPIX.Value = 0.0;
						}
						else
						{
							this.sldDPIX.Value = Convert.ToInt32(this.typedBox.Text) / 100 - 1;
						}
					}
				}
			}
			else
			{
				this.typedBox.Text = "100";
				this.sldDPIX.Value = 0.0;
			}
		}
		/// <summary>
		/// This is the Y-box version of timerDPIX_Tick. It shares the typedBox field with the X
		/// handler, so typedBox always holds whichever box was typed in last; moving to another box
		/// runs btnDPI1_Click, which applies a pending value first, so neither fires on the other
		/// axis's box.
		/// </summary>
		public void timerDPIY_Tick(object sender, EventArgs e)
		{
			// The same steps as timerDPIX_Tick, applied to typedBox and sldDPIY.
			this.timerDPIY.Stop();
			string text = this.typedBox.Text;
			if (!int.TryParse(text, out _)) text = "";
			if (text.Length > 2)
			{
				string lastTwoDigits = text.Substring(text.Length - 2, 2);
				string roundedText = text.Substring(0, text.Length - 2);
				if (lastTwoDigits != "00")
				{
					try
					{
						roundedText += "00";
						int dpi = Convert.ToInt32(roundedText);
						if (dpi < 100)
						{
							roundedText = "100";
						}
						if (dpi > 12000)
						{
							roundedText = "12000";
						}
						this.typedBox.Text = roundedText;
						this.sldDPIY.Value = dpi / 100 - 1;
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
						this.typedBox.Text = "12000";
						this.sldDPIY.Value = 119.0;
					}
					else
					{
						if (Convert.ToInt32(text) < 100)
						{
							this.typedBox.Text = "100";
							this.sldDPIY.Value = 0.0;
						}
						else
						{
							this.sldDPIY.Value = Convert.ToInt32(this.typedBox.Text) / 100 - 1;
						}
					}
				}
			}
			else
			{
				this.typedBox.Text = "100";
				this.sldDPIY.Value = 0.0;
			}
		}
		private void txtlv1_x_PreviewMouseDown(object sender, MouseButtonEventArgs e)
		{
			// Pressing level 1's X box switches the sliders to level 1 before the box takes focus.
			// Each of the other PreviewMouseDown handlers does the same for its own level.
			this.btnDPI1_Click(this.btnDPI1, null);
		}
		private void txtlv2_x_PreviewMouseDown(object sender, MouseButtonEventArgs e)
		{
			this.btnDPI1_Click(this.btnDPI2, null);
		}
		private void txtlv3_x_PreviewMouseDown(object sender, MouseButtonEventArgs e)
		{
			this.btnDPI1_Click(this.btnDPI3, null);
		}
		private void txtlv4_x_PreviewMouseDown(object sender, MouseButtonEventArgs e)
		{
			this.btnDPI1_Click(this.btnDPI4, null);
		}
		private void txtlv5_x_PreviewMouseDown(object sender, MouseButtonEventArgs e)
		{
			this.btnDPI1_Click(this.btnDPI5, null);
		}
		private void tb_PreviewTextInput(object sender, TextCompositionEventArgs e)
		{
			// Any input chunk containing a non-digit is blocked by marking it handled. For
			// example, "7" passes and "a" or "-" is dropped.
			System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("[^0-9]+");
			e.Handled = regex.IsMatch(e.Text);
		}
		private void txtlv6_x_PreviewMouseDown(object sender, MouseButtonEventArgs e)
		{
			this.btnDPI1_Click(this.btnDPI6, null);
		}
	}
}
