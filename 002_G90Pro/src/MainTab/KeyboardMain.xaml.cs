/*
 * Drives the key-assignment panel. Radio buttons in Grid1 each stand for one key through their
 * KeyboardIndex, and checking one makes it SelectKey and shows its name and current function.
 * Function labels come from GetFunctionName, which reads the two-byte UsingByte of the shared
 * MainWindow.MainProfileEntity.Key_List entry and turns it into an entry of
 * FunctionClass.FunctionNameList, a macro name or the key's own name. The ShowCmd dialog can be
 * opened for the selected key, and keys can be reset here to the codes in
 * keyASCII.OriginalKeyCodeList; each reset sends key data through SendingDataClass and saves keys
 * and macro links with KBSQLManage. GetAllbutton must run before DeleteMacroSendDefultToKB, which
 * searches the button list it fills.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Collections;
using G90Pro.子界面;
using G90Pro.Cmd;
using G90Pro.Control;
using Util.Controls;

namespace G90Pro.MainTab
{
    /// <summary>
    /// KeyboardMain.xaml 的交互逻辑
    /// </summary>
    public partial class KeyboardMain : UserControl
    {

        /// <summary>
        /// Last checked key button, null until Key_Checked first runs. GetFunctionName reads its
        /// KeyName and MacroIndex, so every path that builds a label needs it set.
        /// </summary>
        MyRadioButton SelectKey;
        public MouseProfileEntity KeybordProfileEntity;
        /// <summary>
        /// Holds the most recent ShowCmd dialog; a new one replaces it on every menu click.
        /// </summary>
        public ShowCmd cmd;
        /// <summary>
        /// Filled by GetAllbutton and empty until it runs; DeleteMacroSendDefultToKB looks buttons
        /// up here by MacroIndex.
        /// </summary>
        List<MyRadioButton> AllButtonList = new List<MyRadioButton>();

        public KeyboardMain()
        {
            this.InitializeComponent();
        }

        private void Grid_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

        public void GetAllbutton()
        {
            // Cleared first so repeated calls don't add the same button twice.
            AllButtonList.Clear();
            // Only direct children of Grid1 are checked; buttons inside nested panels are not
            // collected.
            foreach (var child in Grid1.Children)
            {
                if (child is MyRadioButton)
                {
                    AllButtonList.Add((MyRadioButton)child);
                    MyRadioButton rb = (MyRadioButton)child;
                    // Links the key entry's IsSetting to the button's IsUsing property, so
                    // Key_List must hold an entry at rb.KeyboardIndex for every button.
                    Help.BindingDataManager.BindMouseLightData(MainWindow.MainProfileEntity.Key_List[rb.KeyboardIndex], "IsSetting", rb, MyRadioButton.IsUsingProperty);
                }
            }
        }

        /// <summary>
        /// 按键按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Key_Checked(object sender, RoutedEventArgs e)
        {
            SelectKey = sender as MyRadioButton;
            int index = SelectKey.KeyboardIndex;
            // Copies the button's name into the shared key entry before the labels are built.
            MainWindow.MainProfileEntity.Key_List[index].KeyText = SelectKey.KeyName;
            BtnKeyName.Text = SelectKey.KeyName;
            // Runs after SelectKey is assigned because the default and macro cases of
            // GetFunctionName read SelectKey.
            BtnFunctionName.Text = GetFunctionName(index);
        }

        /// <summary>
        /// Rebuilds only the function label, for example after the ShowCmd dialog closes.
        /// GetFunctionName still reads SelectKey, so a key must be selected before this is called.
        /// </summary>
        public void ShowSettingKeyFunactionName(int keyindex)
        {
            BtnFunctionName.Text = GetFunctionName(keyindex);
        }

        /// <summary>
        /// Byte 1 of UsingByte picks a group and byte 0 picks the entry inside it; any pair not
        /// matched returns an empty string. For example, byte 1 = 7 with byte 0 = 4 gives
        /// FunctionNameList[2], and byte 1 = 6 with byte 0 = 32 gives FunctionNameList[40]. The
        /// default group and the byte-1 = 7 group also write _commonType on the key entry, so this
        /// getter changes state; groups 5, 6 and 9 leave _commonType as it was.
        /// </summary>
        public string GetFunctionName(int _index)
        {
            string name = string.Empty;
            // UsingByte needs at least two elements, since both index 0 and index 1 are read.
            byte[] usingByte = MainWindow.MainProfileEntity.Key_List[_index].UsingByte;
            switch (usingByte[1])
            {
                case 0:
                case 2:
                case 4:
                case 8:
                    // Takes the selected button's name, not a name looked up from _index.
                    name = SelectKey.KeyName;
                    MainWindow.MainProfileEntity.Key_List[_index]._commonType = KeyCommon.CommonType.默认功能;
                    break;
                case 7:
                    MainWindow.MainProfileEntity.Key_List[_index]._commonType = KeyCommon.CommonType.鼠标功能;
                    // Byte 0 values 1, 2, 4, 5, 6, 7, 8 and 16 map to FunctionNameList[0] through
                    // [7] in that order.
                    switch (usingByte[0])
                    {
                        case 1:
                            name = FunctionClass.FunctionNameList[0];
                            break;
                        case 2:
                            name = FunctionClass.FunctionNameList[1];
                            break;
                        case 4:
                            name = FunctionClass.FunctionNameList[2];
                            break;
                        case 5:
                            name = FunctionClass.FunctionNameList[3];
                            break;
                        case 6:
                            name = FunctionClass.FunctionNameList[4];
                            break;
                        case 7:
                            name = FunctionClass.FunctionNameList[5];
                            break;
                        case 8:
                            name = FunctionClass.FunctionNameList[6];
                            break;
                        case 16:
                            name = FunctionClass.FunctionNameList[7];
                            break;                   
                        // Matched but given no name, so the result stays empty.
                        case 3:
                            break;
                      
                    }
                    break;
                case 5:
                    // Byte 0 values 1 to 21, skipping 13, map in order onto FunctionNameList[20]
                    // to [39]; for example 12 gives 31 and 14 gives 32. Values 35, 33 and 34 map
                    // to 42, 43 and 44, and 22 gives an empty name.
                    switch (usingByte[0])
                    {
                        case 1:
                            name = FunctionClass.FunctionNameList[20];
                            break;
                        case 2:
                            name = FunctionClass.FunctionNameList[21];
                            break;
                        case 3:
                            name = FunctionClass.FunctionNameList[22];
                            break;
                        case 4:
                            name = FunctionClass.FunctionNameList[23];
                            break;
                        case 5:
                            name = FunctionClass.FunctionNameList[24];
                            break;
                        case 6:
                            name = FunctionClass.FunctionNameList[25];
                            break;
                        case 7:
                            name = FunctionClass.FunctionNameList[26];
                            break;
                        case 8:
                            name = FunctionClass.FunctionNameList[27];
                            break;
                        case 9:
                            name = FunctionClass.FunctionNameList[28];
                            break;
                        case 10:
                            name = FunctionClass.FunctionNameList[29];
                            break;
                        case 11:
                            name = FunctionClass.FunctionNameList[30];
                            break;
                        case 12:
                            name = FunctionClass.FunctionNameList[31];
                            break;
                   
                        case 14:
                            name = FunctionClass.FunctionNameList[32];
                            break;
                        case 15:
                            name = FunctionClass.FunctionNameList[33];
                            break;
                        case 16:
                            name = FunctionClass.FunctionNameList[34];
                            break;
                        case 17:
                            name = FunctionClass.FunctionNameList[35];
                            break;
                        case 18:
                            name = FunctionClass.FunctionNameList[36];
                            break;
                        case 19:
                            name = FunctionClass.FunctionNameList[37];
                            break;
                        case 20:
                            name = FunctionClass.FunctionNameList[38];
                            break;
                        case 21:
                            name = FunctionClass.FunctionNameList[39];
                            break;                  
                        case 22:
                            break;
                        case 35:
                            name = FunctionClass.FunctionNameList[42];
                            break;                    
                        case 33:
                            name = FunctionClass.FunctionNameList[43];
                            break;
                        case 34:
                            name = FunctionClass.FunctionNameList[44];
                            break;
                    }
                    break;
                case 6:
                    // Byte 0 values 1 to 10 map to FunctionNameList[8] to [17]; 16 gives 18, 22
                    // gives 19, 11 gives 41 and 32 gives 40. Values 12 to 15 and 17 to 21 leave
                    // the name empty.
                    switch (usingByte[0])
                    {
                        case 1:
                            name = FunctionClass.FunctionNameList[8];
                            break;
                        case 2:
                            name = FunctionClass.FunctionNameList[9];
                            break;
                        case 3:
                            name = FunctionClass.FunctionNameList[10];
                            break;
                        case 4:
                            name = FunctionClass.FunctionNameList[11];
                            break;
                        case 5:
                            name = FunctionClass.FunctionNameList[12];
                            break;
                        case 6:
                            name = FunctionClass.FunctionNameList[13];
                            break;
                        case 7:
                            name = FunctionClass.FunctionNameList[14];
                            break;
                        case 8:
                            name = FunctionClass.FunctionNameList[15];
                            break;
                        case 9:
                            name = FunctionClass.FunctionNameList[16];
                            break;
                        case 10:
                            name = FunctionClass.FunctionNameList[17];
                            break;
                        case 16:
                            name = FunctionClass.FunctionNameList[18];
                            break;                 
                        case 22:
                            name = FunctionClass.FunctionNameList[19];
                            break;
                        case 11:
                            name = FunctionClass.FunctionNameList[41];
                            break;
                       
                        case 32:
                            name = FunctionClass.FunctionNameList[40];
                            break;
                        case 12:
                            break;
                        case 13:
                            break;
                        case 14:
                            break;
                        case 15:
                            break;                
                        case 17:
                            break;
                        case 18:
                            break;
                        case 19:
                            break;
                        case 20:
                            break;
                        case 21:
                            break;
                    
                    }
                    break;
                case 9:
                    // The macro ID comes from MacroRelationByte at the selected button's
                    // MacroIndex, not from _index.
                    int UsedMacroID = MainWindow.MainProfileEntity.MacroRelationByte[SelectKey.MacroIndex];
                    try
                    {
                        Macro value = MacroMain.MarcoNames.ToList().Find(macro => macro.MacroID == UsedMacroID);
                        // If no macro has this ID, Find returns null and reading MacroName throws;
                        // the catch then falls back to the fixed label "宏".
                        name = MacroMain.MarcoNames.ToList().Find(macro => macro.MacroID == UsedMacroID).MacroName;
                    }
                    catch (Exception)
                    {
                        name = "宏";
                    }



                    break;



            }
            // Empty when byte 1 is not 0, 2, 4, 5, 6, 7, 8 or 9, or when byte 0 has no entry in
            // its group.
            return name;
        }

        /// <summary>
        /// 点击菜单按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imageButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {         
            // With no key selected there is no index to pass to the dialog, so the click does
            // nothing.
            if (SelectKey != null)
            {
                // A new dialog is built on every click, for the selected key's index.
                cmd = new ShowCmd(SelectKey.KeyboardIndex);
                // Owning the dialog by the main window keeps it above that window while it is
                // open.
                cmd.Owner = Application.Current.MainWindow;
                // ShowDialog blocks until the dialog closes; the function label is refreshed
                // after it.
                cmd.ShowDialog();
                ShowSettingKeyFunactionName(SelectKey.KeyboardIndex);
            }
        }


        /// <summary>
        /// 清除宏后键值恢复为默认功能
        /// </summary>
        public void DeleteMacroSendDefultToKB(ArrayList _deleteKeyIndexList)
        {


            // Each entry must be a boxed int equal to some button's MacroIndex; the unboxing cast
            // or the KeyboardIndex read fails otherwise.
            for (int i = 0; i < _deleteKeyIndexList.Count; i++)
            {
                MyRadioButton changedRadioButton = AllButtonList.Find(button => button.MacroIndex == (int)_deleteKeyIndexList[i]);
                int keyboardIndex = changedRadioButton.KeyboardIndex; //键位值
                byte[] defaultCode = new byte[4];
                // The default code is taken from the original table at the key's KeyboardIndex
                // cast to byte.
                defaultCode = keyASCII.OriginalKeyCodeList[(byte)keyboardIndex];

                // Clearing IsSetting also reaches the button's IsUsing property through the
                // binding made in GetAllbutton.
                MainWindow.MainProfileEntity.Key_List[keyboardIndex].IsSetting = false;
                MainWindow.MainProfileEntity.Key_List[keyboardIndex].UsingByte = defaultCode;
                MainWindow.MainProfileEntity.Key_List[keyboardIndex]._commonType = KeyCommon.CommonType.默认功能;
            }

            // Sending and saving run once, after all keys are reset, and they still run when the
            // list is empty.
            SendingDataClass.SendKeyData();
            KBSQLManage.SaveKeyAndMacro(MainWindow.MainProfileEntity.Key_List, MainWindow.MainProfileEntity.MacroRelationByte, MainWindow.CurrentProfile, MainWindow.CurMouseProfileIndex);

            // Rebuilds the label in case the selected key was one of those reset.
            showSelectFunaction();
        }

        public void showSelectFunaction()
        {
            // Does nothing when no key is selected.
            if (SelectKey != null)
            {
                BtnFunctionName.Text = GetFunctionName(SelectKey.KeyboardIndex);
            }
        }

        /// <summary>
        /// 重置当前键位为默认值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imageButton_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            // Resets only the selected key; with none selected the click does nothing.
            if (SelectKey != null)
            {
                int keyboardIndex = SelectKey.KeyboardIndex; //键位值
                byte[] defaultCode = new byte[2];
                defaultCode = keyASCII.OriginalKeyCodeList[(byte)keyboardIndex];

                // Clears the flag, restores the original code and marks the entry as default, the
                // same three steps the macro-clearing path uses.
                MainWindow.MainProfileEntity.Key_List[keyboardIndex].IsSetting = false;
                MainWindow.MainProfileEntity.Key_List[keyboardIndex].UsingByte = defaultCode;
                MainWindow.MainProfileEntity.Key_List[keyboardIndex]._commonType = KeyCommon.CommonType.默认功能;
                // The device receives the reset before the label is rebuilt and the profile is
                // saved; each click sends its own update.
                SendingDataClass.SendKeyData();

                // The label is decoded from the restored default code, so it shows whatever that
                // code maps to in GetFunctionName.
                BtnFunctionName.Text = GetFunctionName(SelectKey.KeyboardIndex);

                // Saves the whole key list together with the macro links for the current profile
                // and mouse profile index.
                KBSQLManage.SaveKeyAndMacro(MainWindow.MainProfileEntity.Key_List, MainWindow.MainProfileEntity.MacroRelationByte, MainWindow.CurrentProfile, MainWindow.CurMouseProfileIndex);


            }

        }
    }
}
