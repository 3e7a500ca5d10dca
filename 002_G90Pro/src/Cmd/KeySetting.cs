/*
 * Holds one mouse button's mapping: a function code in KeyID, up to four parameter bytes, and the
 * display name and category worked out from them. Setting KeyID drives the rest. It looks up the
 * name with SelectFunction using the bytes already present, asks MyXml.SelectKeyType for the
 * category, then trims the bytes through SpecialID to those the code uses. For code 0xFD,
 * SelectFunction goes through GetKBHotkeyStr, which either names a fixed shortcut or calls Spalt
 * to split Byte1 into modifier bits and turn Byte2 into a key name. Because of that order, Byte1
 * to Byte4 must be set before KeyID for the name to reflect them. DefaultKey restores a factory
 * code by way of the KeyID setter.
 */
using G90Pro.MainTab;
using System.ComponentModel;
using System.Windows.Input;
using Util.Controls;

namespace G90Pro.Cmd
{
    /// <summary>
    /// xls映射按键设置
    /// 
    /// </summary>
    public class KeySetting : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for the category; setting it raises no change notification, unlike
        /// KeyName.
        /// </summary>
        private KeyType _keyType;
        public KeyType _KeyType { get { return _keyType; } set { _keyType = value; } }
        /// <summary>
        /// 当前按键默认的键位编号
        /// </summary>
        public byte DefaultID { get; set; }
        private byte keyID;
        /// <summary>
        /// Setter order matters: the name and category are computed from the Byte1 to Byte4 held
        /// before this assignment, and only afterwards are the bytes trimmed. SelectFunction may
        /// set _KeyType itself through Spalt, but SelectKeyType then overwrites it. For KeyID 0xF1
        /// with Byte1 = 3 and Byte2 = 7, the name is that of macro 3 if one exists, and the bytes
        /// end as 3, 0, 0, 0.
        /// </summary>
        public byte KeyID{get{return keyID;}set{keyID = value;KeyName = SelectFunction(keyID);_KeyType = MyXml.SelectKeyType(keyID,Byte1,Byte2,Byte3,Byte4);
            // SpecialID returns a four-byte array, so this branch always runs and every byte is
            // replaced, with the unused ones set to zero.
            byte[] keyBytes = SpecialID(keyID);if (keyBytes.Length > 0){Byte1 = keyBytes[0];Byte2 = keyBytes[1];Byte3 = keyBytes[2];Byte4 = keyBytes[3];}}}//键位编号
        /// <summary>
        /// A stored key list is read with KeyID before Byte1 to Byte4, so the KeyID setter worked
        /// the type out from zero bytes. Once the stored bytes are in, it is worked out from them.
        /// </summary>
        [System.Runtime.Serialization.OnDeserialized]
        private void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            _KeyType = MyXml.SelectKeyType(KeyID, Byte1, Byte2, Byte3, Byte4);
        }
        private string keyName;
        public string KeyName{get{return keyName;}set{keyName = value;	OnPropertyChanged("KeyName");}}//名称
        private byte keyIndex;
        /// <summary>
        /// Position of the button; DefaultKey uses it to pick the factory code.
        /// </summary>
        public byte KeyIndex { get { return keyIndex; } set { keyIndex = value; } }//排序
        private byte byte1;
        public byte Byte1 { get { return byte1; } set { byte1 = value; } }//1
        private byte byte2;
        public byte Byte2 { get { return byte2; } set { byte2 = value; } }//2
        private byte byte3;
        public byte Byte3 { get { return byte3; } set { byte3 = value; } }//3
        private byte byte4;
        public byte Byte4 { get { return byte4; } set { byte4 = value; } }//4
        /// <summary>
        /// Spalt fills this with the WPF Key value for Byte2, cast to a byte.
        /// </summary>
        private byte noraml;
        public byte Noraml { get { return noraml; } set { noraml = value; } }
        /// <summary>
        /// Spalt stores here the lowest modifier bit of Byte1, or 0 when Byte1 has none; Special2
        /// and Special3 take the next two.
        /// </summary>
        private int special1;
        public int Special1 { get { return special1; } set { special1 = value; } }
        private int special2;
        public int Special2 { get { return special2; } set { special2 = value; } }
        private bool defaultKey;
        /// <summary>
        /// Setting true maps KeyIndex 1 to 9 onto a fixed code (1 to 208, 4 to 211, 6 to 218, 8 to
        /// 213) and assigns it through KeyID, which also refreshes the name, category and bytes
        /// from the current bytes. Any other index keeps the existing KeyID, and setting false only
        /// stores the flag.
        /// </summary>
        public bool DefaultKey
        {
            get { return defaultKey; }
            set {
                defaultKey = value;  
                if (DefaultKey)
                {
                    switch (KeyIndex)
                    {
                        case 1:KeyID = 208;break;
                        case 2:KeyID = 209;break;
                        case 3:KeyID = 210;break;
                        case 5:KeyID = 212;break;
                        case 4:KeyID = 211;break;
                        case 6:KeyID = 218;break;
                        case 7:KeyID = 219;break;
                        case 8:KeyID = 213;break;
                        case 9:KeyID = 214;break;
                        default:break;
                    }
                    SelectFunction(KeyID);
                }
            }
        }
        private int special3;
        public int Special3 { get { return special3; } set { special3 = value; } }
        /// <summary>
        /// 键的类型枚举
        /// </summary>
        public enum KeyType
        {
            /// <summary>
            /// These are the six categories 0 to 5; the three aliases below share values with them,
            /// so comparisons cannot tell an alias from the category it equals.
            /// </summary>
            一键宏命令 = 0,
            鼠标功能 = 1,
            热键功能 = 2,
            附件功能 = 3,
            媒体命令 = 4,
            键盘命令 = 5,
            // MyXml.SelectKeyType's names for the 0xFD codes. They are the categories of the pages
            // that build those codes (HotSetting, AccessorySetting, KeyBoardSetting), so ShowCmd
            // opens the right page for them.
            鼠标单键 = 热键功能,
            鼠标组合键 = 附件功能,
            飞天键 = 键盘命令
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Only the KeyName setter calls this, so listeners hear only of KeyName changes.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Returns the display text for a code. Fixed codes read MyXml.liCurrentLan at set indices,
        /// and DPI+ and DPI- are literal. Codes 0xF0 to 0xF2 use the macro name whose MacroID
        /// equals Byte1, and 0xFD decodes the four bytes. Code 0, 0xC7 and any unlisted code give
        /// an empty string. The macro and 0xFD cases read the instance's bytes, so their results
        /// depend on the bytes set beforehand.
        /// </summary>
        public string SelectFunction(byte KeyID)
        {
            string Option_Name = string.Empty;
            switch (KeyID)
            {
                case 0x00://停用
                    break;
                case 0x90:
                    Option_Name = MyXml.liCurrentLan[51];//鼠标前进
                    break;
                case 0x91:
                    Option_Name = MyXml.liCurrentLan[52];//后退
                    break;
                case 0x92:
                    Option_Name = MyXml.liCurrentLan[53];//鼠标中键
                    break;
                case 0x93:
                    Option_Name =  MyXml.liCurrentLan[47] ?? "";//左键
                    break;
                case 0x94:
                    Option_Name = MyXml.liCurrentLan[48];//右键
                    break;
                case 0x95:
                    Option_Name = MyXml.liCurrentLan[49];//滚轮加
                    break;
                case 0x96:
                    Option_Name = MyXml.liCurrentLan[50];//滚轮减
                    break;
                case 0xA0:
                    Option_Name = MyXml.liCurrentLan[58];//左推
                    break;
                case 0xA1:
                    Option_Name = MyXml.liCurrentLan[55];//滚轮下滚
                    break;
                case 0xA2:
                    Option_Name =MyXml.liCurrentLan[54];//滚轮上滚
                    break;
                case 0xA3:
                    Option_Name = MyXml.liCurrentLan[56];//滚轮单击
                    break;
                case 0xA4:
                    Option_Name = MyXml.liCurrentLan[57];//右推
                    break;
                case 0xB0:
                    Option_Name = MyXml.liCurrentLan[1];
                    break;
                case 0xB1:
                    Option_Name = MyXml.liCurrentLan[2];
                    break;
                case 0xB2:
                    Option_Name = MyXml.liCurrentLan[3];
                    break;
                case 0xB3:
                    Option_Name = MyXml.liCurrentLan[6];
                    break;
                case 0xB4:
                    Option_Name = MyXml.liCurrentLan[7];
                    break;
                case 0xB5:
                    Option_Name = MyXml.liCurrentLan[4];
                    break;
                case 0xB6:
                    Option_Name = MyXml.liCurrentLan[5];
                    break;
                case 0xB7:
                    Option_Name = MyXml.liCurrentLan[16];
                    break;
                case 0xB8:
                    Option_Name = MyXml.liCurrentLan[17];
                    break;
                case 0xB9:
                    Option_Name = MyXml.liCurrentLan[18];
                    break;
                case 0xC1:
                    Option_Name = MyXml.liCurrentLan[9];//Loop
                    break;
                case 0xC4:
                    Option_Name = "DPI+";
                    break;
                case 0xC5:
                    Option_Name ="DPI-";
                    break;
                case 0xCD:
                    Option_Name = MyXml.liCurrentLan[19];//DPI+DPI gear up
                    break;
                case 0xC7:
                    break;
                case 0xCA:
                    Option_Name =MyXml.liCurrentLan[8];//Tap
                    break;
                case 0xCE:
                    Option_Name = MyXml.liCurrentLan[36];
                    break;
                case 0xCF:
                    Option_Name = MyXml.liCurrentLan[37];
                    break;
                case 0xF0://一键宏命令 轻点模式1~2~3
                case 0xF1:
                case 0xF2:
                    // If no saved macro has a MacroID equal to Byte1, the name stays empty; the
                    // first match wins.
                    foreach (var item in MacroMain.MarcoNames)//自定义名称
                    {
                        if (item.MacroID == Byte1)
                        {//找到对应按键编号
                            Option_Name = item.MacroName;
                            break;
                        }
                    }
                    break;
                case 0x00FD:
                    // Byte4 is passed as the selector: 0 means a fixed shortcut, and anything else
                    // means a key combination.
                    byte[] data = new byte[4] { this.Byte1, this.Byte2, this.Byte3,this.Byte4};
                    Option_Name = GetKBHotkeyStr(data[3],data);
                    break;
                default:
                    break;
            }
            return Option_Name;
        }

        /// <summary>
        /// mData[0] is compared as a modifier value, and mData[1] (and in two checks mData[2]) as
        /// key codes from MouseDefinedManage.getNormalData. The first matching line in this chain
        /// gives the name. For example, mId 0 with mData = {1, code of C, ...} yields index 22. An
        /// mData[0] of 206 or 207 matches whatever the other bytes hold, since no earlier check
        /// accepts those values.
        /// </summary>
        public string GetKBHotkeyStr(byte mId, byte[] mData)
        {
            if (mId == 0)
            {
                if ((mData[0] == 4) && (mData[1] == MouseDefinedManage.getNormalData("Space")) && (mData[2] == MouseDefinedManage.getNormalData("X")))//屏幕截图 Ctrl+space+X
                    return MyXml.liCurrentLan[39];
                else if ((mData[0] == 4) && (mData[1] == MouseDefinedManage.getNormalData("Space")) && (mData[2] == MouseDefinedManage.getNormalData("N")))//隐藏键盘 Ctrl+space+N
                    return MyXml.liCurrentLan[40];
                else if ((mData[0] == 8) && (mData[1] == MouseDefinedManage.getNormalData("D")))//桌面 WIN+D
                    return MyXml.liCurrentLan[35];
                else if ((mData[0] == 1) && (mData[1] == MouseDefinedManage.getNormalData("Tab")))//切换窗口 Ctrl+tab
                    return MyXml.liCurrentLan[42];
                else if ((mData[0] == 3) && (mData[1] == MouseDefinedManage.getNormalData("Tab")))//切换窗口 Shift+Ctrl+tab
                    return MyXml.liCurrentLan[41];
                else if ((mData[0] == 1) && (mData[1] == 0xB5))//放大 Ctrl+滚轮上 
                    return MyXml.liCurrentLan[36];
                else if ((mData[0] == 1) && (mData[1] == 0xB6))//缩小 Ctrl+滚轮下 
                    return MyXml.liCurrentLan[37];
                else if ((mData[0] == 1) && (mData[1] == MouseDefinedManage.getNormalData("0")))//FN锁定 
                    return MyXml.liCurrentLan[38];
                else if ((mData[0] == 1) && (mData[1] == MouseDefinedManage.getNormalData("C")))//复制 
                    return MyXml.liCurrentLan[22];
                else if ((mData[0] == 1) && (mData[1] == MouseDefinedManage.getNormalData("X")))//剪切 
                    return MyXml.liCurrentLan[21];
                else if ((mData[0] == 1) && (mData[1] == MouseDefinedManage.getNormalData("V")))//粘贴  
                    return MyXml.liCurrentLan[23];
                else if ((mData[0] == 1) && (mData[1] == MouseDefinedManage.getNormalData("Z")))//撤销  
                    return MyXml.liCurrentLan[25];
                else if ((mData[0] == 1) && (mData[1] == MouseDefinedManage.getNormalData("Y")))//重做  
                    return MyXml.liCurrentLan[25];
                else if ((mData[0] == 1) && (mData[1] == MouseDefinedManage.getNormalData("S")))//保存文档  
                    return MyXml.liCurrentLan[30];
                else if ((mData[0] == 1) && (mData[1] == MouseDefinedManage.getNormalData("P")))//打印文档  
                    return MyXml.liCurrentLan[29];
                else if ((mData[0] == 1) && (mData[1] == MouseDefinedManage.getNormalData("N")))//新建文档  
                    return MyXml.liCurrentLan[28];
                else if ((mData[0] == 1) && (mData[1] == MouseDefinedManage.getNormalData("F")))//查找  
                    return MyXml.liCurrentLan[27];
                else if ((mData[0] == 1) && (mData[1] == MouseDefinedManage.getNormalData("A")))//全选  
                    return MyXml.liCurrentLan[26];
                else if ((mData[0] == 0) && (mData[1] == MouseDefinedManage.getNormalData("Delete")))//删除  
                    return MyXml.liCurrentLan[99];
                else if ((mData[0] == 4) && (mData[1] == MouseDefinedManage.getNormalData("Tab")))//向左快速切换窗口   
                    return MyXml.liCurrentLan[32];
                else if ((mData[0] == 4) && (mData[1] == MouseDefinedManage.getNormalData("F4")))//关闭窗口   
                    return MyXml.liCurrentLan[33];

                else if ((mData[0] == 8) && (mData[1] == MouseDefinedManage.getNormalData("R")))//运行程序  
                    return MyXml.liCurrentLan[34];
                else if ((mData[0] == 8) && (mData[1] == MouseDefinedManage.getNormalData("D")))//显示桌面   
                    return MyXml.liCurrentLan[35];
                else if ((mData[0] == 8) && (mData[1] == MouseDefinedManage.getNormalData("L")))//锁屏   
                    return MyXml.liCurrentLan[43];
                else if ((mData[0] == 9) && (mData[1] == MouseDefinedManage.getNormalData("D")))//任意窗口显示桌面   
                    return MyXml.liCurrentLan[44];
                else if ((mData[0] == 9) && (mData[1] == MouseDefinedManage.getNormalData("F4")))//关机对话框   
                    return MyXml.liCurrentLan[45];


                else if ((mData[0] == 206))//左键双击
                    return MyXml.liCurrentLan[36];
                else if ((mData[0] == 207))//右键双击
                    return MyXml.liCurrentLan[37];
                
            }
            else
            {//键盘命令模式
                // Any nonzero selector is a key combination; Spalt reads Byte1 and Byte2 from the
                // instance, not from mData.
                return Spalt();
            }
            // Reached when mId is 0 and no listed combination matches, so the key gets an empty
            // name.
            return "";
        }

        /// <summary>
        /// Builds the key text followed by up to three modifier texts, each after a plus, and
        /// records the parts in Special1 to Special3 and Noraml. It also sets _KeyType to keyboard
        /// command, so calling it changes the category as a side effect.
        /// </summary>
        public string Spalt()
        {
            Special1 = 0; Special2 = 0; Special3 = 0;
            string str = string.Empty;
            // Each pass takes the lowest bit of Byte1 still in this list and removes it, so the
            // three passes collect the three lowest set bits in ascending order. Byte1 = 0x05
            // gives Special1 = 0x01, Special2 = 0x04 and Special3 = 0. Byte1 = 0x0F gives 0x01,
            // 0x02 and 0x04, and 0x08 is not kept.
            System.Collections.Generic.List<byte> modifierBits = new System.Collections.Generic.List<byte>() { 0x01, 0x02, 0x04, 0x08, 0x10, 0x20, 0x40, 0x80 };
            for (int i = 0; i < 3; i++)
            {
                byte bit = 0;
                for (int j = 0; j < modifierBits.Count; j++)
                {
                    if ((Byte1 & modifierBits[j]) == modifierBits[j])
                    {
                        bit = modifierBits[j]; break;
                    }
                }
                if (bit > 0)
                {
                    modifierBits.Remove(bit);
                    switch (i)
                    {
                        case 0: Special1 = bit; break;
                        case 1: Special2 = bit; break;
                        case 2: Special3 = bit; break;
                        default: break;

                    }
                }
            }
            // Byte2 is turned into a Windows virtual-key code by ConvertKey.Dekey and then into a
            // WPF Key. That Key's numeric value, cast to byte, is what getKeyName is asked about.
            int virtualKey = ConvertKey.Dekey(Byte2);
            Key key = KeyInterop.KeyFromVirtualKey(virtualKey);
            Noraml = (byte)key;

            string strKey = MouseDefinedManage.getKeyName((byte)key);
            // Byte2 = 0 means no main key, so only modifier texts are added.
            if (Byte2 > 0)
                str = str + strKey;

            if (Special1 > 0) str = str + "+" + ConvertKey.SettingSpecial(Special1);
            if (Special2 > 0) str = str + "+" + ConvertKey.SettingSpecial(Special2);
            if (Special3 > 0) str = str + "+" + ConvertKey.SettingSpecial(Special3);

            _KeyType = KeySetting.KeyType.键盘命令;
            return str;
        }

        /// <summary>
        /// Keeps only the parameter bytes a code uses and zeroes the rest. Macro codes 0xD9 and
        /// 0xF0 to 0xF2 keep Byte1, and 0xFD keeps all four. Other codes keep Byte1 and Byte2 only
        /// when the current category is keyboard command. The result is always a new four-byte
        /// array.
        /// </summary>
        public byte[] SpecialID(int KeyID)
        {
            byte[] id = new byte[4];
            switch (KeyID)
            {
                case 0xD9://一键宏命令
                    id[0] = Byte1;
                    break;
                case 0xF0://一键宏命令 轻点模式1~2~3
                    id[0] = Byte1;
                    break;
                case 0xF1:
                    id[0] = Byte1;
                    break;
                case 0xF2:
                    id[0] = Byte1;
                    break;
                case 0xFD:
                    id[0] = Byte1;
                    id[1] = Byte2;
                    id[2] = Byte3;
                    id[3] = Byte4;
                    break;
                // This depends on _KeyType, which the KeyID setter assigns just before calling
                // here.
                default: if (_KeyType == KeySetting.KeyType.键盘命令)
                    {
                        id[0] = Byte1;
                        id[1] = Byte2;
                    }
                    break;
            }
            return id;
        }
    }
}
