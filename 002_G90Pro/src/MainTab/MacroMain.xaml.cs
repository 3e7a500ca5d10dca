/*
 * Manages a list of mouse macros and records, edits, reorders and applies their steps. Macro
 * entries live in the static MarcoNames collection, and the steps of the macro on screen live in
 * the static MacroLayers collection, which the step list binds to. Start or Insert installs a
 * keyboard hook. Key events from the hook, and mouse button and wheel events over the input area,
 * become LayerItem steps; each step adds a fixed byte cost to the progress bar until
 * MacroLeightMax is reached, and CompDelay fills each step's delay when the next step arrives.
 * ApplyMacro loads the steps into an OutBuffClass and calls DownMacro; replies come back through
 * MessageBox_event, and myOutBuff_MessageBox_event saves to the database on the UI thread.
 * Selecting a macro already on the mouse reads its steps on a background thread, and the bytes
 * delivered to MacroDataListBend are parsed by ConvertMacroData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using G90Pro.Cmd;
using System.Threading;
using Util.Controls;
using Keys = System.Windows.Forms.Keys;

namespace G90Pro.MainTab
{
    public partial class MacroMain : UserControl
    {

        /// <summary>
        /// Static, so every MacroMain instance shares the same entries. It keeps insertion order;
        /// the name list shows a query sorted by Number. AddMacroName, CopyMacroName and CopyNumber
        /// scan it to find free names and numbers.
        /// </summary>
        public static ObservableCollection<Macro> MarcoNames = new ObservableCollection<Macro>();//macroName类型
        /// <summary>
        /// Static step list for the macro currently shown. Selecting another macro and pressing
        /// Start both clear it. The step list is bound to this collection itself, so Insert, Add,
        /// Remove and index swaps show without rebinding.
        /// </summary>
        public static ObservableCollection<LayerItem> MacroLayers = new ObservableCollection<LayerItem>();//宏按键类型
        /// <summary>
        /// While true, MyMacroNameList_SelectionChanged and MacroDataListBend do nothing, and a
        /// double click on the name list does not open the rename dialog.
        /// </summary>
        public bool IsEditMacroName;
        /// <summary>
        /// When true, the next NoMsg reply is treated as a rename of RenamedMacro instead of a
        /// change to the selected macro; the reply handler clears it.
        /// </summary>
        public bool EnterUpdateName;
        /// <summary>
        /// Fixed delay in milliseconds given to each recorded step when the real-time delay box is
        /// off. It is parsed from comDelay's text when Start or Insert is pressed, for example
        /// "30ms" gives 30.
        /// </summary>
        public int ComDelayTime = 0;
        /// <summary>
        /// The last recorded step, whose delay stays open until the next step or a stop closes it.
        /// Null means no step is pending.
        /// </summary>
        public LayerItem TempLayerItem=null;
        /// <summary>
        /// Time at which TempLayerItem was recorded; CompDelay measures the real delay from here.
        /// </summary>
        DateTime CurrentDelay;
        /// <summary>
        /// Macro chosen for renaming by a double click on the name list; the NoMsg reply uses it
        /// when EnterUpdateName is set.
        /// </summary>
        public Macro RenamedMacro;
        public imageButton TempImgbuttonEdit;
        /// <summary>
        /// While this box is visible, selection changes on the name list are ignored.
        /// </summary>
        public TextBox TempTxtEdit;
        /// <summary>
        /// Position in MacroLayers where the next inserted step goes. Each insert moves it one
        /// place further, so a run of inserted steps keeps its recorded order.
        /// </summary>
        public int InsertMacroIndex;
        /// <summary>
        /// True after Insert and false after Start. The recording handlers use it to choose between
        /// inserting at InsertMacroIndex and appending.
        /// </summary>
        public bool Is_InsertMacro = false;
        /// <summary>
        /// Running step number. Start and ConvertMacroData reset it to 0, and each recorded step
        /// takes ++Num.
        /// </summary>
        int Num = 0;
        /// <summary>
        /// Byte budget for one macro. Recording stops once the progress bar value reaches it, and
        /// MacroLeightMaxToBar replaces it with the reported capacity minus 40.
        /// </summary>
        public int MacroLeightMax = 256;
        /// <summary>
        /// These display strings are set by FontSet from the current language; recording, parsing
        /// and the edit dialog use them as step labels.
        /// </summary>
        public string WheelUp;
        public string WheelDown;
        public string BtnLeft;
        public string BtnRight;
        public string BtnMid;
        public string PointStr;
        public string MouseMacroFullStr;
        public string MacroStr;
        /// <summary>
        /// One instance per control. ApplyMacro sets its fields before sending, and the CopyMsg
        /// reply reads its MacroID back, which is the ID of the last macro applied.
        /// </summary>
        public OutBuffClass myOutBuff = new OutBuffClass();
        public ObservableCollection<string> KeysList = new ObservableCollection<string>();//实时记录按下得按键
        /// <summary>
        /// Created in the constructor, installed with OnKeyPress by Start and Insert, and
        /// uninstalled by MacroStop.
        /// </summary>
        private KeyboardHookLib _keyboardHook = null;

        /// <summary>
        /// The events, hook object and delay choices are set up here. The language strings and the
        /// name list are filled only in uc_Loaded, so MacroStr and the labels are empty until the
        /// control has loaded.
        /// </summary>
        public MacroMain()
        {
            InitializeComponent();
            RegeditEvent();
            InitHook();
            InitDelay();
        }

       

        /// <summary>
        /// 测试功能，字体设置
        /// </summary>
        private void FontSet() 
        {
            // Any language other than Chinese falls to the English strings. MacroStr must be set
            // before a macro is added, because AddMacroName and the Add handler build new names
            // from it.
            switch (MyXml.CurrentLan)
            {
                case "Chinese":
                    WheelUp = "上滚";
                    WheelDown = "下滚";
                    BtnLeft = "左键";
                    BtnRight = "右键";
                    BtnMid = "中键";
                    PointStr = "坐标";
                    MouseMacroFullStr = "鼠标内存空间不足。";
                    MacroStr="脚本_";
                    break;
                default:
                    WheelUp = "Scroll Up";
                    WheelDown = "Scroll Down";
                    BtnLeft = "Left";
                    BtnRight = "Right";
                    BtnMid = "Mid";
                    PointStr = "Point";
                    MouseMacroFullStr = "Lack of Memory Space For The Mouse";
                    MacroStr = "Macro_";
                    break;
            }
        }


        /// <summary>
        /// Fills the fixed-delay box with values from 10ms to 990ms in steps of 10. Start and
        /// Insert rely on the "Nms" text format: they drop the last two characters and parse the
        /// rest. ConvertMacroData also selects an entry by building the same text.
        /// </summary>
        public void InitDelay() 
        {
            List<string> liDelay = new List<string>();
                // i runs from 1 to 99, so the entries are 10ms, 20ms and so on up to 990ms.
                for (int i = 1; i < 100; i++)
                {
                    liDelay.Add(i * 10 + "ms");
                }
            comDelay.ItemsSource = liDelay;
            comDelay.SelectedItem = "10ms";
        }
        
        /// <summary>
        /// Only creates the hook object; nothing is hooked until Start or Insert calls InstallHook.
        /// </summary>
        public void InitHook()
        {
            _keyboardHook = new KeyboardHookLib();
        }
        /// <summary>
        /// 添加ListBox_Macro"宏名称"的数据，并设置对应相关字段
        /// </summary>
        public void AddMacroNameListData()
        {
            // The items source is a LINQ query sorted by Number. A query result does not report
            // later changes to MarcoNames, which is why AddMacro, CopyMacro and the delete handler
            // each set ItemsSource again. Selecting index 0 picks the macro with the lowest Number
            // and starts reading its steps through SelectionChanged.
            if (MarcoNames.Count > 0)
            {
                MyMacroNameList.DisplayMemberPath = "MacroName";
                MyMacroNameList.SelectedValuePath = "MacroID";
                var OrderMacro = from p in MarcoNames orderby p.Number select p;
                MyMacroNameList.ItemsSource = OrderMacro;
                MyMacroNameList.SelectedIndex=0;
            }
            else {
                MyMacroNameList.ItemsSource = null;
            }
            ButtonEnabled();
        }

        /// <summary>
        /// MacroName宏名称，为空时，修改按钮图片为默认按钮图片。不为空，设置按钮图片为可选图片。
        /// </summary>
        public void ButtonEnabled() 
        {
            // Ten buttons follow the single question of whether the name list has any entries. The
            // add button is not among them, so it stays usable on an empty list.
            bool hasMacros = false;
            if (MyMacroNameList.Items.Count > 0)
            {hasMacros = true;}
            else
            { hasMacros=false;}
            btnApplyMacro.IsEnabled = hasMacros;
            btnCopyMacro.IsEnabled = hasMacros;
            btnMacroDel.IsEnabled = hasMacros;
            btnOut.IsEnabled = hasMacros;
            btnStart.IsEnabled = hasMacros;
            btnInsert.IsEnabled = hasMacros;
            btnStop.IsEnabled = hasMacros;
            btnItemUp.IsEnabled = hasMacros;
            btnitemDown.IsEnabled = hasMacros;
            btnDel.IsEnabled = hasMacros;
        }

        /// <summary>
        /// 设定仅在当时可执行操作的按钮
        /// </summary>
        /// <param name="IsEnabled">true为可操作，false为不可操作</param>
        public void CopyEnabled(bool IsEnabled)
        {
            // Switches add, copy and delete together. The copy handler turns them off while a copy
            // is pending, and MacroDataListBend turns them back on when step data arrives. Each
            // property is written only when its value differs.
            if (IsEnabled != btnCopyMacro.IsEnabled)
                btnCopyMacro.IsEnabled = IsEnabled;
            if (IsEnabled != btnMacroAdd.IsEnabled)
                btnMacroAdd.IsEnabled = IsEnabled;
            if (IsEnabled != btnMacroDel.IsEnabled)
                btnMacroDel.IsEnabled = IsEnabled;
        }


        /// <summary>
        /// 添加一个Macro宏
        /// </summary>
        private void btnMacroAdd_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The name suffix and the Number are both the lowest free values, for example with
            // Macro_1 and Macro_3 present the new name is Macro_2. AddMacroID reserves a slot in
            // MainWindow.MyHID.myMacroID before the macro exists, so the ID check comes after the
            // object is built.
            int nameNumber = AddMacroName();
            int macroID = AddMacroID();
            Macro newMacro = new Macro()
            {
                MacroName = MacroStr + nameNumber,
                Number = CopyNumber(1),
                MacroID = macroID,
                MacroType = 0,
                IsNewMacro = true
            };
            // An ID of 0 means AddMacroID found no free slot, so nothing is added and the
            // memory-full message is shown.
            if (newMacro.MacroID > 0)
            {
                AddMacro(newMacro);
                ButtonEnabled();
            }
            else
            {
                OutBuffClass.ShowMsg(MouseMacroFullStr);
            }
        }

        /// <summary>
        /// Copies the selected macro. The copy takes its steps from MacroLayers, which holds the
        /// steps of the macro shown now. Add, copy and delete stay disabled during the copy. They
        /// are turned back on directly for a source not yet on the mouse or when no slot is free,
        /// otherwise by MacroDataListBend when data next arrives.
        /// </summary>
        private void btnCopyMacro_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (MyMacroNameList.SelectedItem != null)
            {
                // Keeps a second copy from starting while this one waits for its reply.
                CopyEnabled(false);
                Macro oldmacro = MyMacroNameList.SelectedItem as Macro;
                Macro newmacro = new Macro()
                {
                    MacroName = CopyMacroName(oldmacro.MacroName),
                    Number = CopyNumber(oldmacro.Number),
                    MacroID = AddMacroID(),
                    MacroType = 0,
                    IsNewMacro = oldmacro.IsNewMacro,
                    DelayType = oldmacro.DelayType,
                    MacroItemData=new MacroDatas(MacroLayers),
                };

                if (newmacro.MacroID > 0)
                {
                    // A source already stored on the mouse is sent under the new ID with CopyMsg;
                    // the reply handler then saves the copy and selects it. A source not yet on
                    // the mouse is not sent at all.
                    if(!oldmacro.IsNewMacro)
                     CopyMacro(newmacro,OutBuffClass.MsgType.CopyMsg);
                    else
                     CopyEnabled(true);//旧宏为新宏时，直接打开复制操作的按钮即可
                    // Runs in both branches and adds the copy to MarcoNames. It selects the copy
                    // only when IsNewMacro is true; a copy of a stored macro is selected later by
                    // MacroNameFindItem when the CopyMsg reply arrives.
                    CopyMacro(newmacro); 
                }
                else {
                    // No slot was free, so the buttons disabled above are turned back on before
                    // the message is shown.
                    CopyEnabled(true);
                    OutBuffClass.ShowMsg(MouseMacroFullStr);
                }
            }
        }
        /// <summary>
        /// 复制的宏宏名称处理
        /// </summary>
        /// <param name="MacroName"></param>
        /// <returns>返回不相同宏名称的新宏</returns>
        public string CopyMacroName(string MacroName)
        {
            // Builds the name from the part before the first "_Copy", followed by "_Copy_" and the
            // lowest free number from 1 to 100. If all 100 names are taken, the loop ends on
            // "_Copy_100" and returns it anyway.
            bool isNameFree = false;
            string copyPrefix = string.Empty;
            string copyName = string.Empty;

            //判断copy宏名称原名称是否包含相应文字
            if(MacroName.Contains("_Copy"))
            {
                // IndexOf finds the first occurrence, so "Macro_2_Copy_1" gives the prefix
                // "Macro_2_Copy_". If "Macro_2_Copy_1" already exists, the loop moves on and
                // returns "Macro_2_Copy_2".
                int copyIndex = MacroName.IndexOf("_Copy");
                copyPrefix = MacroName.Substring(0, copyIndex) + "_Copy_";
            }
            else
            {
                copyPrefix = MacroName+"_Copy_";
            }
            //判断是否宏名称被占用
            for (int i = 1; i <= 100; i++)
            {
                isNameFree = true;
                copyName = copyPrefix + i;
                foreach (Macro item in MarcoNames)
                {
                    if (copyName == item.MacroName)
                    { isNameFree = false; }
                }
                if (isNameFree)
                {
                    break;
                }
            }
            return copyName;
        }
        /// <summary>
        /// 复制宏时序号处理
        /// </summary>
        /// <param name="Number"></param>
        /// <returns>返回数字小的不重复的序号</returns>
        public int CopyNumber(int Number)
        {
            // Returns the lowest value from 1 to 100 that no macro uses as Number; the parameter
            // is not read. With Numbers 1, 2 and 4 in use it returns 3. If all 100 are taken, it
            // returns 100.
            bool isNumberFree = false;
            int TempCopyNumber = 0;
            for (int i = 1; i <= 100; i++)
            {
                isNumberFree = true;
                TempCopyNumber = i;
                foreach (var item in MarcoNames)
                {
                    if (TempCopyNumber == item.Number)
                    { isNumberFree = false; }
                }
                if (isNumberFree)
                {
                    break;
                }
            }
            return TempCopyNumber;
        }

        /// <summary>
        /// 新建宏名称，显示宏名称列表数据，选中添加的一列宏名称
        /// </summary>
        /// <param name="m"></param>
        public void AddMacro(Macro m)
        {
            // Adds the macro, sets the delay check box from the macro's DelayType, and rebinds the
            // sorted query so the new entry appears. Selecting it raises SelectionChanged, which
            // clears MacroLayers. A new macro has IsNewMacro set, so no read is started.
            MarcoNames.Add(m);
            MacroDelay.IsChecked = m.DelayType;
            MyMacroNameList.DisplayMemberPath = "MacroName";
            MyMacroNameList.SelectedValuePath = "MacroID";
            var OrderMacro = from p in MarcoNames orderby p.Number select p;
            MyMacroNameList.ItemsSource = OrderMacro;
            MyMacroNameList.SelectedItem = m;
            if ( (MyMacroNameList.SelectedItem != null)|| (MyMacroNameList.Items.Count > 0))
            {
                btnCopyMacro.IsEnabled = true;
                btnMacroDel.IsEnabled = true;
            }
            // ScrollIntoView brings the new entry into view even when its Number places it in the
            // middle of the sorted list.
            MyMacroNameList.ScrollIntoView(m);
        }

        /// <summary>
        /// 复制的宏名称显示处理，列表显示与选中行
        /// </summary>
        /// <param name="m"></param>
        public void CopyMacro(Macro m)
        {
            // Same rebinding as AddMacro, but without touching the delay box. Selecting the copy
            // here only for new macros leaves the current selection, and so the steps on screen,
            // in place while a stored copy is still being sent.
            MarcoNames.Add(m);
            MyMacroNameList.DisplayMemberPath = "MacroName";
            MyMacroNameList.SelectedValuePath = "MacroID";
            var OrderMacro = from p in MarcoNames orderby p.Number select p;
            MyMacroNameList.ItemsSource = OrderMacro;
            if (m.IsNewMacro)
                MyMacroNameList.SelectedItem = m;
            MyMacroNameList.ScrollIntoView(m);
        }

        /// <summary>
        /// 获取MacroID
        /// </summary>
        /// <returns>有MacroID返回macroID，没有MacroID返回0</returns>
        public int AddMacroID()
        {
            // Scans the slot table for the first slot with value 0, marks it 2 so no other caller
            // takes it, and returns its position plus one. For example, with slots [1, 2, 0, 0],
            // slot 2 becomes 2 and the result is 3. Slots holding 1 or 2 are skipped, and 0 is
            // returned when none is free.
            int macroID = 0;
            bool found = false;
            //判断哪位宏ID空闲，返回这个MacroID
            for (int i = 0; i < MainWindow.MyHID.myMacroID.Count; i++)
            {
                // The slot value goes through ToString and Convert.ToInt16, so any numeric element
                // type in myMacroID gives the same result.
                switch (Convert.ToInt16(MainWindow.MyHID.myMacroID[i].ToString()))
                {
                    case 0://空闲状态
                        found = true;
                        macroID = i+1;
                        MainWindow.MyHID.myMacroID[i] = 2;
                        break;
                    case 1://播放状态
                        break;
                    case 2://选中占用状态
                        break;
                }
                if (found){break;}//跳出for循环
            }
            return macroID;
        }

        /// <summary>
        /// 添加新宏名称数量处理
        /// </summary>
        /// <returns>返回没有的数量</returns>
        public int AddMacroName()
        {
            // Returns only the number N, from 1 to 100, for which MacroStr followed by N is not
            // yet a name; the caller builds the string again from MacroStr. If all 100 are taken,
            // it returns 100.
            int nameNumber = 0;
            bool isNameFree = true;
            string namePrefix = MacroStr;
            string candidateName = string.Empty;
            for (int i = 1; i <= 100; i++)
            {
                isNameFree = true;
                candidateName = namePrefix + i;
                nameNumber = i;
                foreach (var item in MarcoNames)
                {
                    if (candidateName == item.MacroName)
                    { isNameFree = false; }
                }
                if (isNameFree) { break; }
            }
            return nameNumber;
        }

        /// <summary>
        /// 删除一个Macro那
        /// </summary>
        private void btnMacroDel_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Removes the macro from the list, resets every key assignment that points at its ID,
            // deletes it from the database and asks myOutBuff to delete it on the mouse. The ID is
            // read from delMacro after removal, so the object stays usable.
            if (MyMacroNameList.Items.Count == 0 || MyMacroNameList.SelectedItem == null)
                return;
            int selectedIndex = MyMacroNameList.SelectedIndex;
            Macro delMacro = (Macro)MyMacroNameList.SelectedItem;
            MarcoNames.Remove(delMacro);
            DefaultKeyEntityID(delMacro.MacroID);
            SQLManage.SaveMacroData(delMacro,null,SQLManage.SaveMacroType.DelMacro, MainWindow.CurrentProfile);
            // The new source is a plain copy in MarcoNames order, not the query sorted by Number
            // used elsewhere, so after a delete the list shows insertion order until it is
            // rebound.
            MyMacroNameList.ItemsSource = MarcoNames.ToList();
            myOutBuff.DeleteMacro(delMacro.MacroID);
            // After deleting the first entry, the new first entry is selected; otherwise the entry
            // before the deleted one is. For example, deleting index 2 of three leaves two, and
            // index 1 is selected. If the list becomes empty from index 0, the second branch sets
            // SelectedIndex to -1, which means no selection.
            if (selectedIndex == 0 && MyMacroNameList.Items.Count > 0)
            {
                MyMacroNameList.SelectedIndex = 0;
            }
            else if (selectedIndex <= (MyMacroNameList.Items.Count))
            {
                MyMacroNameList.SelectedIndex = selectedIndex - 1;
            }
            
            // With no macros left, no steps are shown.
            if (MyMacroNameList.Items.Count == 0)
                MyMacroDataList.ItemsSource = null;
            ButtonEnabled();
        }

        /// <summary>
        /// 默认按键赋值
        /// </summary>
        /// <param name="MacroID">MacroID</param>
        public void DefaultKeyEntityID(int MacroID) 
        {
            // Only settings whose KeyID is 0xF0, 0xF1 or 0xF2 are checked, and for those Byte1 is
            // compared with the macro ID. A match gets back the default action of its button
            // position, 0 to 8, and Byte1 to Byte4 are zeroed. A position outside 0 to 8 is left
            // as it is.
            foreach (KeySetting item in MainWindow.MyDirEntity.Key_List)
            {
                if (item.KeyID == 0xF0 || item.KeyID == 0xF1 || item.KeyID == 0xF2)
                {
                    if (item.Byte1 == MacroID)
                    {
                        switch (item.KeyIndex)
                        {
                            case 0:
                                item.KeyID = Entity_MouseProfile.LeftBtnDefault;
                                item.Byte1 = 0x00;
                                item.Byte2 = 0x00;
                                item.Byte3 = 0x00;
                                item.Byte4 = 0x00;
                                break;
                            case 1:
                                item.KeyID = Entity_MouseProfile.RightBtnDefault;
                                item.Byte1 = 0x00;
                                item.Byte2 = 0x00;
                                item.Byte3 = 0x00;
                                item.Byte4 = 0x00;
                                break;
                            case 2:
                                item.KeyID = Entity_MouseProfile.MiddleBtnDefault;
                                item.Byte1 = 0x00;
                                item.Byte2 = 0x00;
                                item.Byte3 = 0x00;
                                item.Byte4 = 0x00;
                                break;
                            case 3:
                                item.KeyID = Entity_MouseProfile.WheelFrontDefault;
                                item.Byte1 = 0x00;
                                item.Byte2 = 0x00;
                                item.Byte3 = 0x00;
                                item.Byte4 = 0x00;
                                break;
                            case 4:
                                item.KeyID = Entity_MouseProfile.WheelBehindDefault;
                                item.Byte1 = 0x00;
                                item.Byte2 = 0x00;
                                item.Byte3 = 0x00;
                                item.Byte4 = 0x00;
                                break;
                            case 5:
                                item.KeyID = Entity_MouseProfile.K4BtnDefault;
                                item.Byte1 = 0x00;
                                item.Byte2 = 0x00;
                                item.Byte3 = 0x00;
                                item.Byte4 = 0x00;
                                break;
                            case 6:
                                item.KeyID = Entity_MouseProfile.K5BtnDefault;
                                item.Byte1 = 0x00;
                                item.Byte2 = 0x00;
                                item.Byte3 = 0x00;
                                item.Byte4 = 0x00;
                                break;
                            case 7:
                                item.KeyID = Entity_MouseProfile.DPIBtnDefault;
                                item.Byte1 = 0x00;
                                item.Byte2 = 0x00;
                                item.Byte3 = 0x00;
                                item.Byte4 = 0x00;
                                break;
                            case 8:
                                item.KeyID = Entity_MouseProfile.ProfileBtnDefault;
                                item.Byte1 = 0x00;
                                item.Byte2 = 0x00;
                                item.Byte3 = 0x00;
                                item.Byte4 = 0x00;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hook callback for every key event while recording. handle is always set to false. The
        /// event goes to both KeyBoradDown and KeyBoradUp, and each acts only on its own KeyAction.
        /// Once the budget is reached, the event is not recorded and MacroStop runs.
        /// </summary>
        public void OnKeyPress(KeyboardHookLib.HookStruct hookStruct, out bool handle, KeyboardHookLib.KeyAction MyKey)
        {

            handle = false;
            Keys keydata = (Keys)hookStruct.vkCode;
            // The check comes before a step is added, so the last step can pass the limit. At 255
            // of 256, a key step is still recorded and brings the count to 260, and the next event
            // then stops recording.
            if (progressBarCount.Value < MacroLeightMax)
            {
                KeyBoradDown(keydata, MyKey);
                KeyBoradUp(keydata, MyKey);
            }
            else
            {
                MacroStop();
            }
        }
        /// <summary>
        /// 延时计算赋值
        /// </summary>
        /// <param name="item"></param>
        public void CompDelay(LayerItem item) 
        {
            // A step's delay is the time until the next step, not the time since the previous one.
            // The first call only starts the clock. For example, with the real-time box ticked, a
            // key down at 0 ms followed by its key up at 120 ms gives the down step 120. A null
            // argument closes the pending step and leaves nothing pending.
            if (TempLayerItem == null)
            {
                CurrentDelay = DateTime.Now;
                TempLayerItem = item;
            }
            else
            {
                // DateTime ticks are 100 ns, so dividing the difference by 10000 gives
                // milliseconds. IsChecked is a nullable bool, hence the comparison with true.
                if (MacroDelay.IsChecked == true)
                    TempLayerItem.Delay = (int)((DateTime.Now.Ticks - CurrentDelay.Ticks) / 10000);
                else
                    TempLayerItem.Delay = ComDelayTime;
                // Stop passes null: the last step's delay is then final, and a later Stop or
                // Apply does not overwrite it.
                TempLayerItem = item;
                CurrentDelay = DateTime.Now;
            }
        }

        /// <summary>
        /// 按键值转成软件下体显示按键
        /// </summary>
        /// <param name="KeyValue"></param>
        /// <returns>返回下体按键信息</returns>
        public static string KeyConventKeyStr(Keys KeyValue)
        {
            // The cast to byte keeps only the low byte of the Keys value, which drops any modifier
            // bits. It is written as two upper-case hex digits to pick a column of the first row
            // of MyKeyData; for example, Keys.A (65) reads column "CODE_41". A column that is not
            // in the table makes the DataRow indexer throw.
            int code = (byte)KeyValue;
            return MainWindow.MyKeyData.Rows[0]["CODE_" + code.ToString("X2")].ToString();//code16进制的文本格式。从Key表中获取按键信息
        }
        /// <summary>
        /// 键盘按钮按下记录执行事件
        /// </summary>
        /// <param name="DownKey"></param>
        /// <param name="MyKey"></param>
        public void KeyBoradDown(Keys DownKey, KeyboardHookLib.KeyAction MyKey)
        {
            // Acts only on key-down events. In insert mode the step goes in at InsertMacroIndex
            // and the whole list is renumbered; otherwise it is appended and keeps the number from
            // ++Num.
            if (MyKey == KeyboardHookLib.KeyAction.KeyDown)
            {
                LayerItem item;
                if (Is_InsertMacro)
                {
                    item = new LayerItem()
                    {
                        KeyValue = (byte)DownKey,
                        Content = DownKey.ToString(),
                        MyContent = KeyConventKeyStr(DownKey),
                        EventType = 2,
                        Num = ++Num,
                        Delay = 0
                    };
                    MacroLayers.Insert(InsertMacroIndex, item);
                    CompDelay(item);
                    MyMacroDataList.SelectedIndex = InsertMacroIndex;
                    InsertMacroIndex++;
                    // Renumbering is needed because ++Num counts events, not positions, so an
                    // inserted step would otherwise carry a number from the end of the list.
                    orderBy();
                }
                else
                {
                    item = new LayerItem()
                    {
                        KeyValue = (byte)DownKey,
                        Content = DownKey.ToString(),
                        MyContent = KeyConventKeyStr(DownKey),
                        EventType = 2,
                        Num = ++Num,
                        Delay = 0
                    };
                    MacroLayers.Add(item);
                    CompDelay(item);
                    MyMacroDataList.SelectedIndex = MacroLayers.Count - 1;
                }
                // A key step costs 5 bytes; SetNumber and the edit dialog use the same cost.
                progressBarCount.Value += 5;
                // ItemBend scrolls to the last step even in insert mode, while the selection stays
                // on the inserted step.
                ItemBend();
            }
        }


        /// <summary>
        /// 重构ListBoxMacroItemData中的序号
        /// </summary>
        private void orderBy()
        {
            // Sets each step's Num to its position plus one, reading the steps through the list's
            // Items, which show MacroLayers.
            for (int i = 0; i < MyMacroDataList.Items.Count; i++)
            {
                (MyMacroDataList.Items[i] as LayerItem).Num = i+1;
            }
        }

        /// <summary>
        /// 键盘按键抬起记录事件
        /// </summary>
        /// <param name="UpKey">抬起按钮</param>
        /// <param name="MyKey">按钮按下和抬起</param>
        public void KeyBoradUp(Keys UpKey, KeyboardHookLib.KeyAction MyKey)
        {
            // Mirrors KeyBoradDown for key-up events, with EventType 3 and the same 5-byte cost.
            if (MyKey == KeyboardHookLib.KeyAction.KeyUp)
            {
                int TempUpKey = (byte)UpKey;
                LayerItem item;
                if (Is_InsertMacro)
                {
                    item = new LayerItem()
                    {
                        KeyValue = (byte)UpKey,
                        Content =UpKey.ToString(),
                        MyContent = KeyConventKeyStr(UpKey),
                        EventType = 3,//按钮抬起为3
                        Num = ++Num,
                        Delay = 0
                    };
                    MacroLayers.Insert(InsertMacroIndex, item);
                    CompDelay(item);
                    MyMacroDataList.SelectedIndex = InsertMacroIndex;
                    InsertMacroIndex++;
                    orderBy();
                }
                else
                {
                    item = new LayerItem()
                    {
                        KeyValue = (byte)UpKey,
                        Content = UpKey.ToString(),
                        MyContent = KeyConventKeyStr(UpKey),
                        EventType = 3,//按钮抬起为3
                        Num = ++Num,
                        Delay = 0
                    };
                    MacroLayers.Add(item);
                    CompDelay(item);
                    MyMacroDataList.SelectedIndex = MacroLayers.Count - 1;
                }
                progressBarCount.Value += 5;
                ItemBend();
            }
        }
        /// <summary>
        /// 鼠标按下按钮状态：左键、中键、右键
        /// </summary>
        private void ButtonMacro(string action, MouseButtonEventArgs e)
        {
            
            // Records mouse button presses and releases over the input area, but only while Start
            // or Insert is active. The button codes 1 for left, 2 for right and 3 for middle match
            // those ConvertMacroData reads back and those the edit dialog indexes with.
            if (progressBarCount.Value < MacroLeightMax)
            {
                switch (e.ChangedButton)
                {
                    case MouseButton.Left:
                    case MouseButton.Middle:
                    case MouseButton.Right:
                        if (btnStart.StartButton || btnInsert.StartButton)
                        {
                            int buttonCode = 0;
                            int eventType = 0;
                            string content = string.Empty;
                            switch (e.ChangedButton)
                            {
                                case MouseButton.Left:
                                    content = BtnLeft;
                                    buttonCode = 1;
                                    break;
                                case MouseButton.Middle:
                                    content = BtnMid;
                                    buttonCode = 3;
                                    break;
                                case MouseButton.Right:
                                    content = BtnRight;
                                    buttonCode = 2;
                                    break;
                            }
                            // The action text comes from btnMouseInput_MouseDown or
                            // btnMouseInput_MouseUp. "按下:" makes a press, type 4; any other text
                            // makes a release, type 5.
                            if (action.Contains("按下:"))
                                eventType = 4;
                            else
                                eventType = 5;
                            LayerItem item;
                            if (Is_InsertMacro)
                            {
                                item = new LayerItem()
                                {
                                    KeyValue = (Byte)buttonCode,
                                    Content = e.ChangedButton.ToString(),
                                    MyContent = content,
                                    EventType = eventType,
                                    Num = ++Num,
                                    Delay = 10,
                                };
                                CompDelay(item);
                                MacroLayers.Insert(InsertMacroIndex, item);
                                MyMacroDataList.SelectedIndex = InsertMacroIndex;
                                InsertMacroIndex++;
                                orderBy();
                            }
                            else
                            {
                                item = new LayerItem()
                                {
                                    KeyValue = (Byte)buttonCode,
                                    Content = e.ChangedButton.ToString(),
                                    MyContent = content,
                                    EventType = eventType,
                                    Num = ++Num,
                                    Delay = 10,
                                };
                                CompDelay(item);
                                MacroLayers.Add(item);
                                MyMacroDataList.SelectedIndex = MacroLayers.Count - 1;
                            }
                           progressBarCount.Value += 5;
                            ItemBend();
                        }
                        break;
                }
                // Every button event within the budget is marked handled, including those when no
                // recording runs and buttons other than the three above.
                e.Handled = true;
            }
            else
            {
                MacroStop();
            }

        }

        /// <summary>
        /// 设置宏内容窗口添加项时的定位
        /// </summary>
        public void ItemBend()
        {
            // Rebinds to MacroLayers and scrolls to its last step. Callers run this only after
            // adding a step, so the list is not empty here.
            MyMacroDataList.ItemsSource = MacroLayers;
            MyMacroDataList.ScrollIntoView(MacroLayers[MacroLayers.Count - 1]);
        }

        /// <summary>
        /// 开始执行宏录制
        /// </summary>
        private void btnStart_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Handling the press keeps it from the main window's DragMove, which would swallow the
            // release. Every button here that acts on release shares this handler.
            e.Handled = true;
        }

        /// <summary>
        /// 开始键按下状态
        /// </summary>
        private void btnStart_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Begins a fresh recording: the step numbers, byte count, step list and pending delay
            // are all reset before the hook is installed. MacroStop is what uninstalls the hook
            // again.
            Num = 0;
            txtime.Focus();
            txtime.IsReadOnly=true;//设置不能修改脚本录制时间
            progressBarCount.Value=0;
            btnStart.StartButton = true;
            btnStop.StartButton = false;
            btnDel.IsEnable = false;
            btnitemDown.IsEnable = false;
            btnItemUp.IsEnable = false;
            btnInsert.IsEnable = false;
            Is_InsertMacro = false;//断定是否是插入状态下
            MacroLayers.Clear();//清空宏列表数据
            TempLayerItem = null;
            comDelay.IsEnabled = false;
            // For example, "30ms" loses its last two characters and becomes 30. This fixed value
            // is used only while the real-time delay box is off.
            ComDelayTime = Convert.ToInt16(comDelay.Text.Substring(0, comDelay.Text.Length - 2));
            MyMacroDataList.ItemsSource = MacroLayers;
            // Key events now reach OnKeyPress until MacroStop uninstalls the hook.
            _keyboardHook.InstallHook(OnKeyPress);

        }

        /// <summary>
        /// Runs on Stop, before Apply and when the size limit is reached. Apply is turned on only
        /// when steps exist and a macro is selected. The last step's delay is closed here, also
        /// when the size limit stops the recording.
        /// </summary>
        public void MacroStop() 
        {
            CompDelay(null);
            comDelay.IsEnabled = true;
            btnStart.StartButton = false;
            // Both Start and Insert states are cleared because either mode may be the one running.
            btnInsert.StartButton = false;
            btnStop.StartButton = true;
            btnInsert.IsEnable = true;
            btnDel.IsEnable = true;
            btnItemUp.IsEnable = true;
            btnitemDown.IsEnable = true;
            btnClear.IsEnable = true;
            // Recording may never have started, so this guards the hook object before
            // uninstalling.
            if (_keyboardHook != null)
                _keyboardHook.UninstallHook();
            if (MyMacroDataList.Items.Count > 0 && MyMacroNameList.SelectedItem != null)
                btnApplyMacro.IsEnabled = true;
        }

        /// <summary>
        /// 新建ListItem需要的Number编号。进度条根据每个不同的值加载不同度(MacroItemData容量的多少和脚本的插入，删除等操作设定进度条需求)
        /// </summary>
        /// <param name="eventtype"></param>
        public void SetNumber(int eventtype) 
        {
            // Renumbers all steps, then subtracts the byte cost of the removed step's type: 5 for
            // a key or button, 8 for a point and 4 for the wheel. Any other type leaves the count
            // as it is. These are the same costs that recording and the edit dialog add.
            for (int i = 0; i < MyMacroDataList.Items.Count; i++)
            {
                (MyMacroDataList.Items[i] as LayerItem).Num = i + 1;
            }
            switch (eventtype)
            {
                case 2://Key键盘
                case 3://Key键盘
                case 4://鼠标按键
                case 5://鼠标按键
                    progressBarCount.Value -= 5;
                    break;
                case 6://鼠标坐标
                    progressBarCount.Value -= 8;
                    break;
                case 8://上下滚动
                case 9://上下滚动
                    progressBarCount.Value -= 4;
                    break;
            }
        }  
        /// <summary>
        /// 停止记录脚本
        /// </summary>
        private void btnStop_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // MacroStop calls CompDelay(null) again. The second call finds nothing pending and
            // only restarts the clock.
            CompDelay(null);//停止时计算延时时间
            MacroStop();//停止后被击
        }

        /// <summary>
        /// 清空脚本内容
        /// </summary>
        private void btnClear_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Only the list on screen and the byte count are reset; the macro on the mouse keeps
            // its steps until Apply sends the change.
            MacroLayers.Clear();//清空脚本内容
            progressBarCount.Value = 0;
            MyMacroDataList.ItemsSource = MacroLayers;
        }

        /// <summary>
        /// 删除宏中的脚本，并对进度条数值修减
        /// </summary>
        private void btnDel_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Removes the selected step, selects the one before it and lowers the count by that
            // step's cost; deleting a point step, for example, takes off 8. Deleting the first
            // step sets the selection to -1, which means no selection.
            if (MyMacroDataList.SelectedItem != null)
            {
                int TempIndex = MyMacroDataList.SelectedIndex;
                int EventType = (MyMacroDataList.SelectedItem as LayerItem).EventType;
                MacroLayers.Remove(MyMacroDataList.SelectedItem as LayerItem);
                MyMacroDataList.ItemsSource = MacroLayers;
                MyMacroDataList.SelectedIndex=TempIndex-1;
                SetNumber(EventType);//置回新脚本列表中的编号，并对进度条参数值的设定
                if (TempIndex > 0)
                { MyMacroDataList.ScrollIntoView(MyMacroDataList.Items[TempIndex - 1]); }
            }
        }

        /// <summary>
        /// 选中一条动作，向上移一条
        /// </summary>
        private void imageButton_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Swaps the selected step with the one above it. Index assignment on an
            // ObservableCollection raises a replace notice, so the list updates. Num values move
            // with their steps and are renumbered on the next insert or delete.
            if (MyMacroDataList.SelectedItem != null && MyMacroDataList.SelectedIndex > 0)
            {
                int index = MyMacroDataList.SelectedIndex - 1;
                int TempIndex = MyMacroDataList.SelectedIndex;
                LayerItem TempRow = MacroLayers[index];
                MacroLayers[index] = MacroLayers[TempIndex];
                MacroLayers[TempIndex] = TempRow;
                MyMacroDataList.ItemsSource = MacroLayers;
                MyMacroDataList.SelectedItem = MacroLayers[index];
                MyMacroDataList.ScrollIntoView(MyMacroDataList.SelectedItem);
            }
        }
        /// <summary>
        /// 选中一条动作，向下移一条
        /// </summary>
        private void btnitemDown_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Mirror of the move up: the selected step swaps with the one below it, and the
            // selection follows it.
            if (MyMacroDataList.SelectedItem != null && MyMacroDataList.SelectedIndex < MyMacroDataList.Items.Count - 1)
            {
                int TempIndex = MyMacroDataList.SelectedIndex;
                int index = MyMacroDataList.SelectedIndex + 1;
                LayerItem TempRow = MacroLayers[index];
                MacroLayers[index] = MacroLayers[TempIndex];
                MacroLayers[TempIndex] = TempRow;
                MyMacroDataList.ItemsSource = MacroLayers;
                MyMacroDataList.SelectedItem = MacroLayers[index];
                MyMacroDataList.ScrollIntoView(MyMacroDataList.SelectedItem);
            }
        }

        /// <summary>
        /// 插入宏脚本状态
        /// </summary>
        private void imageButton_PreviewMouseLeftButtonUp_1(object sender, MouseButtonEventArgs e)
        {
            // A step still pending from a recording gets its delay now, so the first inserted step
            // only starts the delay clock.
            CompDelay(null);
            //判断插入的位置
            if (MyMacroDataList.SelectedItem == null || MyMacroDataList.Items.Count == 0)
            {
                // New steps go in before the selected step, or at the top when nothing is
                // selected. For example, with index 2 selected, the first inserted step takes
                // index 2 and the old step moves to 3.
                InsertMacroIndex = 0;
            }
            else
            {
                InsertMacroIndex = MyMacroDataList.SelectedIndex;
            }
            // txtime is made read-only, as in Start, so the recording time cannot be changed while
            // steps are inserted.
            txtime.Focus();
            txtime.IsReadOnly = true;
            btnStart.IsEnable = false;
            btnDel.IsEnable = false;
            btnitemDown.IsEnable = false;
            btnItemUp.IsEnable = false;
            btnInsert.StartButton = true;
            btnStop.StartButton = false;
            btnClear.IsEnable = false;
            Is_InsertMacro = true;
            comDelay.IsEnabled = false;
            // Parsed the same way as in Start; for example, "40ms" gives 40.
            ComDelayTime = Convert.ToInt16(comDelay.Text.Substring(0, comDelay.Text.Length - 2));
            _keyboardHook.InstallHook(OnKeyPress);
        }

        /// <summary>
        /// 进度条数值改变给进度条上的文字赋值，如 0/256 .当数值为0的时候记录脚本时，下体按键为键盘调用试的录制状态
        /// </summary>
        private void progressBarCount_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The text reads, for example, "45/216 Byte", using the current budget.
            txtMacroCount.Text = progressBarCount.Value + "/" + MacroLeightMax + " Byte";
        }
        private void btnMouseInput_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Passes the press marker so ButtonMacro records a type 4 step; MouseUp below passes a
            // release marker for type 5.
            ButtonMacro("按下:", e);
        }

        private void btnMouseInput_MouseUp(object sender, MouseButtonEventArgs e)
        {
            ButtonMacro("抬起:", e);
        }
        /// <summary>
        /// 编辑动作的窗口录制方式
        /// </summary>
        private void MyMacroDataList_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Opens the step editor. On confirm, the step takes the dialog's delay, type and key
            // value, its label is rebuilt, and the byte count is adjusted. If the result is within
            // the budget and the macro is already on the mouse, it is sent at once with NoMsg.
            if (MyMacroDataList.SelectedItem != null)
            {
                LayerItem item = MyMacroDataList.SelectedItem as LayerItem;
                G90Pro.子界面.MacroEdit win = new G90Pro.子界面.MacroEdit(item);
                win.Owner = (MainWindow)App.Current.MainWindow;
                if (win.ShowDialog() == true)
                {
                    // Once the dialog is confirmed, the old size of the step is taken off, so the
                    // size of the type chosen there can be added. A cancelled edit changes nothing.
                    switch (item.EventType)
                    {
                        case 2://Key键盘
                        case 3://Key键盘
                        case 4://鼠标按键
                        case 5://鼠标按键
                            progressBarCount.Value -= 5;
                            break;
                        case 6://鼠标坐标
                            progressBarCount.Value -= 8;
                            break;
                        case 8://上下滚动
                        case 9://上下滚动
                            progressBarCount.Value -= 4;
                            break;
                    }
                    item.Delay = win.Delay;                  
                    item.EventType = win.EventType;
                    item.KeyValue = win.KeyValue;
                    // The list order makes KeyValue - 1 an index, so 1 is left, 2 is right and 3
                    // is middle, matching the recorded button codes.
                    List<string> ListKeyName = new List<string>() { BtnLeft, BtnRight, BtnMid };
                    switch (item.EventType)
                    {
                        case 2://Key down
                            item.MyContent = KeyConventKeyStr((Keys)item.KeyValue);
                            progressBarCount.Value += 5;
                            break;
                        case 3://Key up
                            item.MyContent = KeyConventKeyStr((Keys)item.KeyValue);
                            progressBarCount.Value += 5;
                            break;
                        case 4://鼠标按键 down
                            item.MyContent = ListKeyName[item.KeyValue - 1];
                            progressBarCount.Value += 5;
                            break;
                        case 5://鼠标按键 up
                            item.MyContent = ListKeyName[item.KeyValue - 1];
                            progressBarCount.Value += 5;
                            break;
                        case 6://鼠标坐标
                            item.PointX = win.PointX;
                            item.PointY = win.PointY;
                            item.MyContent = PointStr + " , X:" + item.PointX + " , Y:" + item.PointY;
                            progressBarCount.Value += 8;
                            break;
                        case 8://滚轮上滚
                            item.MyContent = WheelUp;
                            progressBarCount.Value += 4;
                            break;
                        case 9://滚轮下滚
                            item.MyContent = WheelDown;
                            progressBarCount.Value += 4;
                            break;
                    }
                    // The comparison uses <, as recording does, so reaching exactly MacroLeightMax
                    // already counts as full.
                    bool withinLimit = false;
                    if (progressBarCount.Value < MacroLeightMax)
                        withinLimit = true;
                    else
                        withinLimit = false;

                    if (!withinLimit)
                    {
                        OutBuffClass.ShowMsg(MouseMacroFullStr);
                        // Returns before sending; the edited values stay in the step and in the
                        // byte count.
                        return;
                    }
                    // A macro not yet on the mouse is not sent here; its steps go out when Apply
                    // is pressed.
                    Macro m = MyMacroNameList.SelectedItem as Macro;
                    if (!m.IsNewMacro)
                    {
                        ApplyMacro(m, OutBuffClass.MsgType.NoMsg);
                    }
                }
            }
        }
        /// <summary>
        /// 直接应用脚本
        /// </summary>
        private void btnApplyMacro_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Stopping first closes the last step's delay and removes the hook. Success makes the
            // reply handler save the steps to the database.
            btnStop_PreviewMouseLeftButtonUp(null, null);
            ApplyMacro(MyMacroNameList.SelectedItem as Macro, OutBuffClass.MsgType.Success);
        }
        /// <summary>
        /// 或新宏，更改宏编辑内容
        /// </summary>
        /// <param name="m"></param>
        /// <param name="myMsg"></param>
        public void ApplyMacro(Macro m,OutBuffClass.MsgType myMsg)
        {
            // MacroCmdType is 1 for a macro not yet on the mouse and 2 for one already there. The
            // steps are read from the list on screen, not from m.MacroItemData, so a copy of a
            // stored macro sends the source's steps that are showing at that moment. The message
            // type decides what myOutBuff_MessageBox_event does with the reply.
            myOutBuff.CurrentMsgType = myMsg;
            myOutBuff.MacroCmdType = m.IsNewMacro ? 1 : 2;
            myOutBuff.Number = m.Number;//缓存的序号.
            myOutBuff.MacroID = m.MacroID;
            myOutBuff.MacroName = m.MacroName;
            myOutBuff.MacroItemToBuff(MyMacroDataList);
            myOutBuff.DownMacro(1);
        }
        /// <summary>
        /// 新建宏的值发生改变
        /// </summary>
        /// <param name="m"></param>
        /// <param name="myMsg"></param>
        public void CopyMacro(Macro m , OutBuffClass.MsgType myMsg) 
        { 
           // Only forwards to ApplyMacro; the copy differs only through the CopyMsg type it
           // passes.
           ApplyMacro(m,myMsg);
        }
        /// <summary>
        /// MedroMain的窗口初始化
        /// </summary>
        private void uc_Loaded(object sender, RoutedEventArgs e)
        {
            // FontSet sets the strings that recording and naming use, FontSetting sets the labels,
            // and binding the list then selects the first macro.
            FontSet();
            FontSetting();
            AddMacroNameListData();
        }

        /// <summary>
        /// 页面事件注册
        /// </summary>
        public void RegeditEvent()
        {
            // Removing the handler before adding it keeps a single subscription if this runs more
            // than once.
            myOutBuff.MessageBox_event -= new OutBuffClass.MessageBox(myOutBuff_MessageBox_event);
            myOutBuff.MessageBox_event += new OutBuffClass.MessageBox(myOutBuff_MessageBox_event);
        }

        /// <summary>
        /// 信息提示
        /// </summary>
        /// <param name="msg"></param>
        public void myOutBuff_MessageBox_event(OutBuffClass.MsgType msg)
        {
            // Invoke runs the body on the UI thread and blocks the caller until it finishes, so
            // the reply can touch controls and the static collections.
            this.Dispatcher.Invoke(new Action(() =>
            {
                switch (msg) 
                {
                    case OutBuffClass.MsgType.Error:
                        OutBuffClass.ShowMsg(MyXml.liCurrentLan[150]);
                        break;
                    case OutBuffClass.MsgType.Success:
                        Macro m = MyMacroNameList.SelectedItem as Macro;
                        m.IsNewMacro = false;
                        // The update is tried first. Any result other than 1 is taken to mean the
                        // macro has no stored steps yet, so they are inserted as new step data.
                        if(1!=SQLManage.SaveMacroData(m, MacroLayers, SQLManage.SaveMacroType.UpMacroItemData, MainWindow.CurrentProfile))
                          SQLManage.SaveMacroData(m, MacroLayers, SQLManage.SaveMacroType.MacroItemData,MainWindow.CurrentProfile);
                        OutBuffClass.ShowMsg(MyXml.liCurrentLan[110]);
                        break;
                    case OutBuffClass.MsgType.NoMsg:
                        // NoMsg comes from renames and step edits. The first key setting whose
                        // Byte1 equals the macro ID takes the new name, and the name is then
                        // saved.
                        Macro changedMacro = null;
                        // After a rename confirmed with Enter, the renamed macro is RenamedMacro,
                        // not the selection. The flag is cleared once it has been used.
                        if (!EnterUpdateName)
                        {
                            changedMacro = MyMacroNameList.SelectedItem as Macro;
                        }
                        else
                        {
                            changedMacro = RenamedMacro;
                            EnterUpdateName = false;
                        }
                        foreach (KeySetting item in MainWindow.MyDirEntity.Key_List)
                        {
                            // Unlike DefaultKeyEntityID, KeyID is not checked here; only Byte1 is
                            // compared.
                            if (item.Byte1 == changedMacro.MacroID)
                            {
                                item.KeyName = changedMacro.MacroName;
                                break;
                            }
                        }
                        SQLManage.SaveMacroData(changedMacro,null,SQLManage.SaveMacroType.UpMacroNameData, MainWindow.CurrentProfile);//宏刷新完成之后，修改数据
                        break;
                    case OutBuffClass.MsgType.CopyMsg:
                        // The copy is found by myOutBuff.MacroID, the ID of the last macro
                        // applied. Its own step snapshot from MacroItemData is saved. Selecting it
                        // then starts a read from the mouse, whose data arrives in
                        // MacroDataListBend and turns the copy buttons back on.
                        List<Macro> LiMarco = MarcoNames.ToList();
                        Macro copiedMacro = LiMarco.Find(macro => macro.MacroID == myOutBuff.MacroID);
                        copiedMacro.IsNewMacro = false;
                        SQLManage.SaveMacroData(copiedMacro, copiedMacro.MacroItemData.MacroLayers,SQLManage.SaveMacroType.MacroItemData, MainWindow.CurrentProfile);
                        MacroNameFindItem(myOutBuff.MacroID);
                        break;
                    case OutBuffClass.MsgType.InputNoMsg:
                        // An import only marks the selected macro as stored on the mouse; nothing
                        // is saved to the database here.
                        Macro importedMacro = MyMacroNameList.SelectedItem as Macro;
                        importedMacro.IsNewMacro = false;
                        break;
                }        
            })); 
        }
        /// <summary>
        /// 判断Macro的值是否选中
        /// </summary>
        /// <param name="ID">MacroID</param>
        public void MacroNameFindItem(int ID) 
        {
            // Selects every macro with this ID; IDs are unique when they come from AddMacroID. If
            // setting the selection throws, the list is rebound to MarcoNames itself and the
            // selection is set again.
            foreach (Macro item in MarcoNames)
            {
                if (item.MacroID == ID)
                {
                    try
                    {
                        MyMacroNameList.SelectedItem = item;
                    }
                    catch (Exception)
                    {
                        MyMacroNameList.ItemsSource = MarcoNames;
                        MyMacroNameList.SelectedItem = item;
                    }
                }
            }
        }
        /// <summary>
        /// 宏内容，显示处理
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void MyMacroNameList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clears the steps at once. For a macro already on the mouse, a thread requests its
            // data, which comes back later through MacroDataListBend. A macro not yet on the mouse
            // shows an empty step list.
            if (TempTxtEdit != null && TempTxtEdit.Visibility == Visibility.Visible)
                return;
            if (IsEditMacroName)
                return;
            if (e.AddedItems.Count > 0)
            {
                MacroLayers.Clear();
                Macro m = e.AddedItems[0] as Macro;//获取MacroID确定脚本，SelectionChanged方式为控件值改为另一个值。
                Debug.WriteLine("MacroID:" + m.MacroID);
                if (!m.IsNewMacro)
                {
                    // The read runs off the UI thread; every UI change that follows from it goes
                    // through Dispatcher.Invoke in the Bend methods.
                    Thread readThread = new Thread(new ThreadStart(delegate
                    {
                        OutBuffClass.GetMacroData(m.MacroID);//根据MacroID获取相关宏名称数据
                        
                    }));
                    readThread.Start();
                }

            }
        }
        /// <summary>
        /// 添加Marco显示内容数据类型
        /// </summary>
        /// <param name="myMouseMacroData"></param>
        public void MacroDataListBend(ArrayList myMouseMacroData)
        {
            
            // Empty data, or data arriving during a name edit, is dropped and the copy buttons
            // stay as they are. Otherwise the steps are parsed and appended to MacroLayers, which
            // SelectionChanged has just cleared, and the last step is selected. Re-enabling add,
            // copy and delete ends any copy still waiting.
            this.Dispatcher.Invoke(new Action(() =>
            {
                if (myMouseMacroData.Count > 0 && !IsEditMacroName)
                {
                    ConvertMacroData(myMouseMacroData);//转换
                    MyMacroDataList.ItemsSource = MacroLayers;
                    MyMacroDataList.SelectedIndex = MacroLayers.Count - 1;
                    MyMacroDataList.ScrollIntoView(MacroLayers[MacroLayers.Count - 1]);//列表数据跳转至底部加载项
                    CopyEnabled(true);
                }
            }));
        }
        /// <summary>
        /// A macro stored on the mouse, read back by name (0xFC 02). It is listed as one already on
        /// the mouse, so selecting it reads its steps from there.
        /// </summary>
        public void MacroNameBend(int MacroID, string MacroName)
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                // Runs on the UI thread, so each call sees the entries added by earlier calls, and
                // CopyNumber gives every entry a different Number.
                MarcoNames.Add(new Macro() { MacroID = MacroID, MacroName = MacroName, Number = CopyNumber(1), IsNewMacro = false });
            }));
        }
        /// <summary>
        /// 进度条参数赋值
        /// </summary>
        /// <param name="MacroLeight">脚本容量</param>
        public void MacroLeightMaxToBar(int MacroLeight) 
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                // 40 is taken off the reported capacity; for example, 296 gives a budget of 256.
                MacroLeightMax = MacroLeight - 40;//容量大小
                if (MyMacroNameList.Items.Count > 0)
                {
                    // This text has no " Byte" suffix; progressBarCount_ValueChanged adds it on
                    // the next change of value.
                    txtMacroCount.Text = progressBarCount.Value + "/" + MacroLeightMax;
                }
                else
                {
                    progressBarCount.Value = 0;
                    txtMacroCount.Text = "0/" + MacroLeightMax;
                }
                progressBarCount.Maximum=MacroLeightMax;
            })); 
        }
        /// <summary>
        /// 列表加载小加载方式，当添加脚本完成时默认加载最后一个
        /// </summary>
        public void MacroDataListBendXml() 
        {
            // Shows steps already placed in MacroLayers without going through ConvertMacroData,
            // then selects and scrolls to the last step and turns Apply on.
            this.Dispatcher.Invoke(new Action(() => 
            {
                MyMacroDataList.ItemsSource = MacroLayers;
                MyMacroDataList.SelectedIndex=MacroLayers.Count -1;
                MyMacroDataList.ScrollIntoView(MacroLayers[MacroLayers.Count-1]);//列表数据跳转至底部加载项
                btnApplyMacro.IsEnabled = true;
            }));
        }

        /// <summary>
        /// 添加一条记录执行方式的动作事件
        /// </summary>
        /// <param name="myMouseMacroData">数据集</param>
        public void ConvertMacroData(ArrayList myMouseMacroData)
        {
            // Parses a packed byte list into steps. Key records (0x02, 0x03) and button records
            // (0x04, 0x05) are 5 bytes: type, code, one byte not read, delay high, delay low. A
            // point record (0x06) is 8 bytes: type, X low, X high, Y low, Y high, one byte not
            // read, delay high, delay low. Wheel records (0x08, 0x09) are 4 bytes: type, one byte
            // not read, delay high, delay low. Any other byte is skipped alone.
            if (myMouseMacroData.Count > 0)
            {                
                bool Hasdelay = false;
                int stepDelay = 0;
                Num = 0;
                int keyCode = 0;
                int HighDelay = 0;
                int LowDelay = 0;
                int sharedDelay = 0;
                int i = 0;
                LayerItem item = null;
                for (; i < myMouseMacroData.Count;)
                {
                    // The first byte of every record gives its type, and each case advances i past
                    // the whole record.
                    int recordType = Convert.ToInt16(myMouseMacroData[i]);
                    item = null;
                    switch (recordType)
                    {
                        case 0x02://Key键盘
                            Num += 1;
                            HighDelay = Convert.ToInt16(myMouseMacroData[i + 3]);
                            LowDelay = Convert.ToInt16(myMouseMacroData[i + 4]);
                            // Delays are big-endian; for example, bytes 0x01 and 0x2C give 256 +
                            // 44 = 300 ms.
                            stepDelay = (HighDelay << 8) + LowDelay;
                            keyCode = Convert.ToInt16(myMouseMacroData[i + 1]);
                            // ConvertKey.Dekey maps the stored key code to the Keys value that the
                            // labels and KeyValue use.
                            Keys keydown = (Keys)ConvertKey.Dekey(keyCode);
                            item = new LayerItem()
                            {
                                KeyValue = (byte)keydown,
                                Content = keydown.ToString(),
                                MyContent = KeyConventKeyStr(keydown),
                                EventType = 2,
                                Num = Num,
                                Delay = stepDelay
                            };
                            i = i + 5;
                            break;
                        case 0x03://Key键盘
                            Num += 1;
                            HighDelay = Convert.ToInt16(myMouseMacroData[i + 3]);
                            LowDelay = Convert.ToInt16(myMouseMacroData[i + 4]);
                            stepDelay = (HighDelay << 8) + LowDelay;
                            keyCode = Convert.ToInt16(myMouseMacroData[i + 1]);
                            Keys keyup = (Keys)ConvertKey.Dekey(keyCode);
                            item = new LayerItem()
                            {
                                KeyValue = (byte)keyup,
                                Content = keyup.ToString(),
                                MyContent = KeyConventKeyStr(keyup),
                                EventType = 3,
                                Num = Num,
                                Delay = stepDelay
                            };
                            i = i + 5;
                            break;
                        case 0x04://鼠标按键
                            Num += 1;
                            HighDelay = Convert.ToInt16(myMouseMacroData[i + 3]);
                            LowDelay = Convert.ToInt16(myMouseMacroData[i + 4]);
                            stepDelay = (HighDelay << 8) + LowDelay;
                            keyCode = Convert.ToInt16(myMouseMacroData[i + 1]);
                            // Button codes other than 1, 2 and 3 leave item null, so no step is
                            // added, although the 5 bytes are still skipped.
                            switch (keyCode)
                            {
                                case 1://左键
                                    item = new LayerItem()
                                    {
                                        KeyValue = (byte)keyCode,
                                        Content = BtnLeft,
                                        MyContent = BtnLeft,
                                        EventType = 4,
                                        Num = Num,
                                        Delay = stepDelay
                                    };
                                    break;
                                case 2://右键
                                    item = new LayerItem()
                                    {
                                        KeyValue = (byte)keyCode,
                                        Content = BtnRight,
                                        MyContent = BtnRight,
                                        EventType = 4,
                                        Num = Num,
                                        Delay = stepDelay
                                    };
                                    break;
                                case 3://中键
                                    item = new LayerItem()
                                    {
                                        KeyValue = (byte)keyCode,
                                        Content = BtnMid,
                                        MyContent = BtnMid,
                                        EventType = 4,
                                        Num = Num,
                                        Delay = stepDelay
                                    };
                                    break;
                            }
                            i = i + 5;
                            break;
                        case 0x05://鼠标按键
                            Num += 1;
                            HighDelay = Convert.ToInt16(myMouseMacroData[i + 3]);
                            LowDelay = Convert.ToInt16(myMouseMacroData[i + 4]);
                            stepDelay = (HighDelay << 8) + LowDelay;
                            keyCode = Convert.ToInt16(myMouseMacroData[i + 1]);
                            switch (keyCode)
                            {
                                case 1:
                                    item = new LayerItem()
                                     {
                                         KeyValue = (byte)keyCode,
                                         Content = BtnLeft,
                                         MyContent = BtnLeft,
                                         EventType = 5,
                                         Num = Num,
                                         Delay = stepDelay
                                     };
                                    break;
                                case 2:
                                    item = new LayerItem()
                                    {
                                        KeyValue = (byte)keyCode,
                                        Content = BtnRight,
                                        MyContent = BtnRight,
                                        EventType = 5,
                                        Num = Num,
                                        Delay = stepDelay
                                    };
                                    break;
                                case 3:
                                    item = new LayerItem()
                                     {
                                         KeyValue = (byte)keyCode,
                                         Content = BtnMid,
                                         MyContent = BtnMid,
                                         EventType = 5,
                                         Num = Num,
                                         Delay = stepDelay
                                     };
                                    break;
                            }
                            i = i + 5;
                            break;
                        case 0x06://鼠标坐标
                            Num += 1;
                            int signByte = 0;
                            int LowPointX = Convert.ToInt16(myMouseMacroData[i + 1]);
                            int HighPointX = Convert.ToInt16(myMouseMacroData[i + 2]);
                            int LowPointY = Convert.ToInt16(myMouseMacroData[i + 3]);
                            int HighPointY = Convert.ToInt16(myMouseMacroData[i + 4]);
                            int TempDelayHigh = Convert.ToInt16(myMouseMacroData[i + 6]);
                            int TempDelayLow = Convert.ToInt16(myMouseMacroData[i + 7]);
                            int TempDelay = (TempDelayHigh << 8) + TempDelayLow;
                            // Coordinates are little-endian 16-bit values with the sign in bit 7
                            // of the high byte.
                            int PointX = (HighPointX << 8) + LowPointX;
                            signByte = Convert.ToByte(myMouseMacroData[i + 2]);
                            if ((signByte & 0x80) != 0)//负数 高位补一
                            {
                                // For example, low 0x38 and high 0xFF give 0xFF38 = 65336, and
                                // 65336 - 65536 = -200.
                                PointX = -1 * (0x10000 - PointX);
                            }
                            int PointY = (HighPointY << 8) + LowPointY;
                            signByte = Convert.ToByte(myMouseMacroData[i + 4]);
                            if ((signByte & 0x80) != 0)//负数 高位补一
                            {
                                PointY = -1 * (0x10000 - PointY);
                            }
                            string pointText = PointStr + " , X:" + PointX + " , Y:" + PointY;
                            item = new LayerItem()
                            {
                                KeyValue = 0,
                                Content = pointText,
                                MyContent = pointText,
                                EventType = 6,
                                Num = Num,
                                Delay = TempDelay,
                                PointX = PointX,
                                PointY = PointY
                            };
                            // The point record takes 8 bytes, matching the 8-byte cost that
                            // SetNumber and the edit dialog use for type 6.
                            i = i + 8;
                            break;
                        case 0x08://上下滚动
                            Num += 1;
                            HighDelay = Convert.ToInt16(myMouseMacroData[i + 2]);
                            LowDelay = Convert.ToInt16(myMouseMacroData[i + 3]);
                            stepDelay = (HighDelay << 8) + LowDelay;

                            item = new LayerItem()
                            {
                                KeyValue = 0,
                                Content = WheelUp,
                                MyContent = WheelUp,
                                EventType = 8,
                                Num = Num,
                                Delay = stepDelay
                            };
                            i = i + 4;
                            break;
                        case 0x09://上下滚动
                            Num += 1;
                            HighDelay = Convert.ToInt16(myMouseMacroData[i + 2]);
                            LowDelay = Convert.ToInt16(myMouseMacroData[i + 3]);
                            stepDelay = (HighDelay << 8) + LowDelay;

                            item = new LayerItem()
                            {
                                KeyValue = 0,
                                Content = WheelDown,
                                MyContent = WheelDown,
                                EventType = 9,
                                Num = Num,
                                Delay = stepDelay
                            };
                            i = i + 4;
                            break;
                        default:
                            i++;
                            break;
                    }
                    // An unknown type or button code gives no step.
                    if (item == null)
                    {
                        // Resetting Num to the number of steps so far keeps the numbering free of
                        // gaps when a record gives no step.
                        Num = MacroLayers.Count;
                        continue;
                    }
                    // sharedDelay keeps the first nonzero delay; any later step whose delay
                    // differs from it, including a 0, sets Hasdelay. For example, delays 0, 0, 40,
                    // 40 keep the box off with 40 ms, while 50 and 80 turn it on.
                    if (sharedDelay == 0)
                    {
                        sharedDelay = item.Delay;
                    }
                    else if (item.Delay != sharedDelay)
                        Hasdelay = true;
                    else
                        sharedDelay = item.Delay;
                    MacroLayers.Add(item);
                }
                // Setting IsChecked raises Checked or Unchecked, and CheckDelay then copies the
                // value to the selected macro's DelayType.
                MacroDelay.IsChecked = Hasdelay;
                // i is the total number of bytes read, which matches the per-step costs; for
                // example, two key records and one point record give 5 + 5 + 8 = 18.
                progressBarCount.Value = i;
                if(MacroLayers.Count>0)
                    btnOut.IsEnabled=true;
                // With equal delays, the fixed box shows the shared value, for example "50ms".
                // Only values from 10 to 990 in steps of 10 match an entry in the box.
                if(MacroDelay.IsChecked == false)
                    comDelay.SelectedItem=sharedDelay+"ms";
            }
        }
        /// <summary>
        /// 鼠标的滚轮事件
        /// </summary>
        private void btnMouseInput_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // A positive Delta records wheel up (type 8), and anything else records wheel down
            // (type 9); each costs 4 bytes. Nothing is recorded unless Start or Insert is active.
            if (progressBarCount.Value < MacroLeightMax)
            {
                if (btnStart.StartButton || btnInsert.StartButton)
                {
                    LayerItem item = null;
                    string content = string.Empty;
                    int eventType = 0;
                    if (e.Delta > 0)
                    {
                        eventType = 8;
                        content = WheelUp;
                    }
                    else
                    {
                        eventType = 9;
                        content = WheelDown;
                    }
                    if (Is_InsertMacro)
                    {
                        item = new LayerItem()
                        {
                            KeyValue = 0,
                            Content = content,
                            MyContent = content,
                            EventType = eventType,
                            Num = ++Num,
                            Delay = 10
                        };
                        // As with mouse buttons, the delay of 10 is replaced when the next step or
                        // a stop closes this one.
                        CompDelay(item);
                        MacroLayers.Insert(InsertMacroIndex, item);
                        MyMacroDataList.SelectedIndex = InsertMacroIndex;
                        InsertMacroIndex++;
                        orderBy();
                    }
                    else
                    {
                        item = new LayerItem()
                        {
                            KeyValue = 0,
                            Content = content,
                            MyContent = content,
                            EventType = eventType,
                            Num = ++Num,
                            Delay = 10
                        };
                        CompDelay(item);
                        MacroLayers.Add(item);
                        MyMacroDataList.SelectedIndex = MacroLayers.Count - 1;
                    }
                    progressBarCount.Value += 4;
                    ItemBend();
                }
            }
            else
            {
                MacroStop();
            }
        }
        /// <summary>
        /// 宏名称编辑事件
        /// </summary>
        private void MyMacroNameList_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Acts only when the double click lands on a Grid and no name edit is running.
            // Recording is stopped before the dialog opens. A macro already on the mouse is sent
            // with NoMsg, and the reply then saves the name and updates key names. A macro not yet
            // on the mouse keeps the new name only in memory until Apply.
            if (e.Device.Target is Grid && !IsEditMacroName)
            {
                RenamedMacro = MyMacroNameList.SelectedItem as Macro;
                imageButton btnEdit = (imageButton)(e.Device.Target as Grid).FindName("btnMacroNameEdit");
                if (RenamedMacro != null)
                {
                    btnStop_PreviewMouseLeftButtonUp(null, null);
                    //修改界面
                    G90Pro.子界面.MacroNameEdit win = new G90Pro.子界面.MacroNameEdit(RenamedMacro.MacroName);
                    win.Owner = (MainWindow)App.Current.MainWindow;
                    if (win.ShowDialog() == true)
                    {
                        if (RenamedMacro != null)
                        {
                            if (RenamedMacro.MacroName != win.NewMacroName)
                                RenamedMacro.MacroName = win.NewMacroName;
                            if (!RenamedMacro.IsNewMacro)
                                ApplyMacro(RenamedMacro, OutBuffClass.MsgType.NoMsg);//新建Marco刷新
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 宏脚本数据导出
        /// </summary>
        private void btnOut_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Export needs a selected macro with at least one step. ".xml" is always appended, so
            // typing "a.xml" writes "a.xml.xml".
            if (MyMacroNameList.SelectedItem == null || MyMacroDataList.Items.Count == 0)
                return;
            MainWindow win = (MainWindow)App.Current.MainWindow;
            System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (win.Myxml.OutputMacro((dialog.FileName + ".xml"), MyMacroNameList.SelectedItem as Macro, MyMacroDataList))
                    OutBuffClass.ShowMsg(MyXml.liCurrentLan[152]);
            }
        }

        /// <summary>
        /// 宏脚本数据导入
        /// </summary>
        private void btnInput_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // InputMacro receives this control so it can fill it. On success, the selected macro
            // is sent with InputNoMsg; a false result and an exception both show the same failure
            // message.
            MainWindow win = (MainWindow)App.Current.MainWindow;
            System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
            dialog.Filter = "Xml files (*.Xml)|*.Xml";
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    if (win.Myxml.InputMacro(dialog.FileName, this))
                        ApplyMacro(MyMacroNameList.SelectedItem as Macro, OutBuffClass.MsgType.InputNoMsg);
                    else
                        OutBuffClass.ShowMsg(MyXml.liCurrentLan[154]);
                }
                catch (Exception)
                {
                    OutBuffClass.ShowMsg(MyXml.liCurrentLan[154]);
                }
            }
        }

        /// <summary>
        /// Checking and unchecking both go through CheckDelay, so the selected macro's DelayType
        /// always follows the box.
        /// </summary>
        private void MacroDelay_Checked(object sender, RoutedEventArgs e)
        {
            CheckDelay();
        }

        private void MacroDelay_Unchecked(object sender, RoutedEventArgs e)
        {
            CheckDelay();
        }
        /// <summary>
        /// The value goes to whichever macro is selected when the box changes; with nothing
        /// selected, it is not stored.
        /// </summary>
        public void CheckDelay()
        {
            if (MyMacroNameList.SelectedItem != null)
            {
                (MyMacroNameList.SelectedItem as Macro).DelayType = (bool)MacroDelay.IsChecked;
            }
        }
        /// <summary>
        /// 字体大小类型
        /// </summary>
        public void FontSetting()
        {
            // Texts are read by fixed index from the current language list, and the same font
            // family is applied to every label and button. Font size is set only on the four
            // column headers.
            labMacrManage.Text = MyXml.liCurrentLan[89];//宏管理
            textBlock.Text = MyXml.liCurrentLan[91];//宏按键设定
            labDelay.Text= MyXml.liCurrentLan[102];//宏延时
            labNumber.Text= MyXml.liCurrentLan[92];//序号
            labCmd.Text= MyXml.liCurrentLan[93];//指令
            labCmdDelay.Text= MyXml.liCurrentLan[94];//指令延时
            labSettingDelay.Text = MyXml.liCurrentLan[103];//设置延时
            btnMouseInput.Text = MyXml.liCurrentLan[104];//鼠标输入
            btnStart.Text= MyXml.liCurrentLan[95];//开始
            btnInsert.Text = MyXml.liCurrentLan[96];//插入
            btnStop.Text = MyXml.liCurrentLan[97];//停止
            btnClear.Text = MyXml.liCurrentLan[98];//清除
            btnDel.Text = MyXml.liCurrentLan[99];//删除
            btnItemUp.Text= MyXml.liCurrentLan[100];//向上
            btnitemDown.Text= MyXml.liCurrentLan[101];//向下
            btnInput.Text= MyXml.liCurrentLan[105];//导入
            btnOut.Text= MyXml.liCurrentLan[106];//导出
            btnCancel.Text= MyXml.liCurrentLan[107];//撤消
            btnApplyMacro.Text= MyXml.liCurrentLan[108];//应用

            labMacrManage.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            textBlock.FontFamily= new System.Windows.Media.FontFamily(MyXml.FontFamily);
            labDelay.FontFamily= new System.Windows.Media.FontFamily(MyXml.FontFamily);
            labNumber.FontFamily=new System.Windows.Media.FontFamily(MyXml.FontFamily);
            labCmd.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            labCmdDelay.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            labSettingDelay.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            btnMouseInput.FontFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            btnStart.TextFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            btnInsert.TextFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            btnStop.TextFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            btnClear.TextFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            btnDel.TextFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            btnItemUp.TextFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            btnitemDown.TextFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            btnInput.TextFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            btnOut.TextFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            btnCancel.TextFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);
            btnApplyMacro.TextFamily = new System.Windows.Media.FontFamily(MyXml.FontFamily);


            labDelay.FontSize = MyXml.FontSize;
            labNumber.FontSize = MyXml.FontSize;
            labCmd.FontSize = MyXml.FontSize;
            labCmdDelay.FontSize = MyXml.FontSize;

        }

        private void button_Click(object sender, RoutedEventArgs e)
        {
            
        }

        private void MyMacroNameList_PreviewKeyDown(object sender, KeyEventArgs e)
        {
 
        }

    }
}
