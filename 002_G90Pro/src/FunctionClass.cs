/*
 * Holds shared static tables for a device settings screen. It has lists and dictionaries that pair
 * 4-byte function codes with display names, factories for 33-byte default lighting buffers and a
 * colour list, and a two-way map between slider bar positions and the values MG635UAChangeDpiData
 * returns. The four fill methods (GetOriginalKeyCodeList, GetFunctionNameListMouse,
 * GetFunctionNameList, GetMG635UADpiDictionary) append to static collections with Add, so each
 * must run once before any reader looks up its table. A second call throws on the dictionaries and
 * doubles the entries of the list. The byte and colour factories build a new object on every call,
 * so a caller can change what it gets without affecting later results.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media;

namespace G90Pro
{
    /// <summary>
    /// 自定义通用静态类
    /// </summary>
    public class FunctionClass
    {
        /// <summary>
        /// 原始按键列表
        /// </summary>
        public static List<Function> OriginalKeyCodeList = new List<Function>();


        /// <summary>
        /// Empty until GetMG635UADpiDictionary runs; afterwards key 4 gives bar 0 and key 144 gives
        /// bar 61. A key not in the table, such as 5, makes the indexer throw KeyNotFoundException,
        /// so TryGetValue is needed for any value that did not come from MG635UAChangeDpiData.
        /// </summary>
        public static Dictionary<int, int> MG635UADPIDictionary = new Dictionary<int, int>();


        /// <summary>
        /// A value type, so copying a Function copies the reference to its code array rather than
        /// the bytes; writing into code through one copy is seen by every copy and by the table
        /// entry it came from.
        /// </summary>
        public struct Function
        {
            /// <summary>
            /// Four bytes in every entry built here; each table entry gets its own array, so two
            /// codes must be compared element by element, because == on arrays compares references.
            /// </summary>
            public byte[] code;
            public string Name;
        };
        /// <summary>
        /// 获取原始键码列表
        /// </summary>
        public static void GetOriginalKeyCodeList()
        {
            // Seven entries whose codes equal, byte for byte, the codes at keys 0, 1, 2, 3, 4, 8
            // and 9 of FunctionNameListMouse, in that order. List.Add does not reject duplicates,
            // so calling this method twice leaves fourteen entries.
            OriginalKeyCodeList.Add(new Function { code = new byte[] { 1, 0, 0xF0, 0 }, Name = "左键" });
            OriginalKeyCodeList.Add(new Function { code = new byte[] { 1, 0, 0xF1, 0 }, Name = "右键" });
            OriginalKeyCodeList.Add(new Function { code = new byte[] { 1, 0, 0xF2, 0 }, Name = "中键" });
            OriginalKeyCodeList.Add(new Function { code = new byte[] { 1, 0, 0xF4, 0 }, Name = "前进" });
            OriginalKeyCodeList.Add(new Function { code = new byte[] { 1, 0, 0xF3, 0 }, Name = "后退" });
            OriginalKeyCodeList.Add(new Function { code = new byte[] { 7, 0, 1, 0 }, Name = "DPI+" });
            OriginalKeyCodeList.Add(new Function { code = new byte[] { 7, 0, 2, 0 }, Name = "DPI-" });
        }
        public static List<byte[]> FunctionList = new List<byte[]>();

        /// <summary>
        /// Filled by GetFunctionNameList with keys 0 to 44, names only; its keys do not line up
        /// with FunctionNameListMouse, for example the name at key 3 here sits at key 7 there.
        /// </summary>
        public static Dictionary<int, string> FunctionNameList = new Dictionary<int, string>();


        /// <summary>
        /// Filled by GetFunctionNameListMouse with keys 0 to 40, each pairing a display name with
        /// its code; keys are positions a caller looks up, so inserting an entry in the middle
        /// means renumbering every later key.
        /// </summary>
        public static Dictionary<int, Function> FunctionNameListMouse = new Dictionary<int, Function>();
        /// <summary>
        /// 获取鼠标功能键列表
        /// </summary>
        public static void GetFunctionNameListMouse()
        {

            // Dictionary.Add throws ArgumentException on a key already present, so this method
            // succeeds only on the first call unless FunctionNameListMouse is cleared before it
            // runs again.
            FunctionNameListMouse.Add(0, new Function { code = new byte[] { 1, 0, 0xF0, 0 }, Name = "左键" });
            FunctionNameListMouse.Add(1, new Function { code = new byte[] { 1, 0, 0xF1, 0 }, Name = "右键" });
            FunctionNameListMouse.Add(2, new Function { code = new byte[] { 1, 0, 0xF2, 0 }, Name = "中键" });
            FunctionNameListMouse.Add(3, new Function { code = new byte[] { 1, 0, 0xF4, 0 }, Name = "前进" });
            FunctionNameListMouse.Add(4, new Function { code = new byte[] { 1, 0, 0xF3, 0 }, Name = "后退" });
            FunctionNameListMouse.Add(5, new Function { code = new byte[] { 4, 0, 1, 0 }, Name = "上滚" });
            FunctionNameListMouse.Add(6, new Function { code = new byte[] { 4, 0, 2, 0 }, Name = "下滚" });
            FunctionNameListMouse.Add(7, new Function { code = new byte[] { 10, 0xF0, 25, 5 }, Name = "双击" });
            FunctionNameListMouse.Add(8, new Function { code = new byte[] { 7, 0, 1, 0 }, Name = "DPI+" });
            FunctionNameListMouse.Add(9, new Function { code = new byte[] { 7, 0, 2, 0 }, Name = "DPI-" });
            FunctionNameListMouse.Add(10, new Function { code = new byte[] { 7, 0, 3, 0 }, Name = "DPI循环" });
            FunctionNameListMouse.Add(11, new Function { code = new byte[] { 0, 0xe2, 0x09, 61 }, Name = "关闭窗口" });
            FunctionNameListMouse.Add(12, new Function { code = new byte[] { 0, 0xe2, 0x2c, 0x1b }, Name = "窗口最大化" });
            FunctionNameListMouse.Add(13, new Function { code = new byte[] { 0, 0xe2, 0x2c, 0x11 }, Name = "窗口最小化" });
            FunctionNameListMouse.Add(14, new Function { code = new byte[] { 0, 0xe3, 0x07, 0 }, Name = "显示桌面" });
            FunctionNameListMouse.Add(15, new Function { code = new byte[] { 0, 0xe0, 0x2b, 0 }, Name = "浏览器中的下一个标签" });
            FunctionNameListMouse.Add(16, new Function { code = new byte[] { 0, 0xe0, 0xe1, 0x2b }, Name = "浏览器中的上一个标签" });
            FunctionNameListMouse.Add(17, new Function { code = new byte[] { 5, 0xe0, 1, 0 }, Name = "放大" });
            FunctionNameListMouse.Add(18, new Function { code = new byte[] { 5, 0xe0, 2, 0 }, Name = "缩小" });
            FunctionNameListMouse.Add(19, new Function { code = new byte[] { 0, 0xe0, 0x27, 0 }, Name = "默认缩放比例" });
            FunctionNameListMouse.Add(20, new Function { code = new byte[] { 0, 0xe0, 0x06, 0 }, Name = "复制" });
            FunctionNameListMouse.Add(21, new Function { code = new byte[] { 0, 0xe0, 0x1b, 0 }, Name = "剪切" });
            FunctionNameListMouse.Add(22, new Function { code = new byte[] { 0, 0xe0, 0x19, 0 }, Name = "粘贴" });
            FunctionNameListMouse.Add(23, new Function { code = new byte[] { 0, 0xe0, 0x1d, 0 }, Name = "撤消" });
            FunctionNameListMouse.Add(24, new Function { code = new byte[] { 3, 0, 0xb6, 0 }, Name = "上一曲" });
            FunctionNameListMouse.Add(25, new Function { code = new byte[] { 3, 0, 0xb5, 0 }, Name = "下一曲" });
            FunctionNameListMouse.Add(26, new Function { code = new byte[] { 3, 0, 0xcd, 0 }, Name = "播放/暂停" });
            FunctionNameListMouse.Add(27, new Function { code = new byte[] { 3, 0, 0xb7, 0 }, Name = "停止播放" });
            FunctionNameListMouse.Add(28, new Function { code = new byte[] { 3, 0, 0xe2, 0 }, Name = "静音" });
            FunctionNameListMouse.Add(29, new Function { code = new byte[] { 3, 0, 0xe9, 0 }, Name = "音量加大" });
            FunctionNameListMouse.Add(30, new Function { code = new byte[] { 3, 0, 0xea, 0 }, Name = "音量减小" });
            FunctionNameListMouse.Add(31, new Function { code = new byte[] { 3, 0, 0x83, 1 }, Name = "多媒体播放器" });
            FunctionNameListMouse.Add(32, new Function { code = new byte[] { 3, 0, 0x92, 1 }, Name = "计算器" });
            FunctionNameListMouse.Add(33, new Function { code = new byte[] { 3, 0, 0x94, 1 }, Name = "我的电脑" });
            FunctionNameListMouse.Add(34, new Function { code = new byte[] { 0, 0xe3, 0x0f, 0 }, Name = "锁屏" });
            FunctionNameListMouse.Add(35, new Function { code = new byte[] { 0, 0xe3, 0x04, 0 }, Name = "开启操作中心" });
            FunctionNameListMouse.Add(36, new Function { code = new byte[] { 0, 0xe3, 0x0e, 0 }, Name = "连接" });
            FunctionNameListMouse.Add(37, new Function { code = new byte[] { 0, 0xe3, 0x06, 0 }, Name = "Share Charm" });
            FunctionNameListMouse.Add(38, new Function { code = new byte[] { 0, 0xe0, 0x1c, 0 }, Name = "重做" });
            FunctionNameListMouse.Add(39, new Function { code = new byte[] { 0, 0xe3, 0, 0 }, Name = "开始" });
            FunctionNameListMouse.Add(40, new Function { code = new byte[] { 3, 0, 0x8a, 1 }, Name = "邮件" });

        }

        /// <summary>
        /// 获取功能键名列表
        /// </summary>
        public static void GetFunctionNameList()
        {
            // Like the other dictionary fill methods, a second call throws at once, because Add
            // rejects the repeated key 0 before any later entry is reached.
            FunctionNameList.Add(0, "左键");
            FunctionNameList.Add(1, "右键");
            FunctionNameList.Add(2, "中键");
            FunctionNameList.Add(3, "双击");
            FunctionNameList.Add(4, "上滚");
            FunctionNameList.Add(5, "下滚");
            FunctionNameList.Add(6, "后退");
            FunctionNameList.Add(7, "前进");
            FunctionNameList.Add(8, "媒体播放器");
            FunctionNameList.Add(9, "播放/暂停 ");
            FunctionNameList.Add(10, "下一曲");
            FunctionNameList.Add(11, "上一曲");
            FunctionNameList.Add(12, "停止");
            FunctionNameList.Add(13, "静音");
            FunctionNameList.Add(14, "音量加大");
            FunctionNameList.Add(15, "音量减小");
            FunctionNameList.Add(16, "邮件");
            FunctionNameList.Add(17, "计算器");
            FunctionNameList.Add(18, "我的电脑");
            FunctionNameList.Add(19, "主页");
            FunctionNameList.Add(20, "复制");
            FunctionNameList.Add(21, "粘贴");
            FunctionNameList.Add(22, "剪切");
            FunctionNameList.Add(23, "删除");
            FunctionNameList.Add(24, "重做");
            FunctionNameList.Add(25, "撤销");
            FunctionNameList.Add(26, "放大");
            FunctionNameList.Add(27, "缩小");
            FunctionNameList.Add(28, "默认缩放");
            FunctionNameList.Add(29, "退出");
            FunctionNameList.Add(30, "最大化窗口");
            FunctionNameList.Add(31, "最小化窗口");
            FunctionNameList.Add(32, "开始");
            FunctionNameList.Add(33, "运行程序");
            FunctionNameList.Add(34, "锁定屏幕");
            FunctionNameList.Add(35, "添加虚拟桌面");
            FunctionNameList.Add(36, "关闭虚拟桌面");
            FunctionNameList.Add(37, "开启操作中心");
            FunctionNameList.Add(38, "连接");
            FunctionNameList.Add(39, "Share Charm");
            FunctionNameList.Add(40, "网络浏览器");
            FunctionNameList.Add(41, "用户文件夹");
            FunctionNameList.Add(42, "新窗口");
            FunctionNameList.Add(43, "IE前进键");
            FunctionNameList.Add(44, "IE后退键");
        }
        /// <summary>
        /// 获取7色灯
        /// </summary>
        /// <returns></returns>
        public static byte[] GetDefault7Color()
        {
            // Only the bytes set below can differ from the array's zero default. Indexes 1 to 3, 5
            // to 7, 9 to 11, 13 to 15, 17 to 19, 21 to 23 and 25 to 27 form seven triples of 0 or
            // 63. Indexes 4, 8, 12, 16, 20, 24 and 28 to 32 are never written and stay 0. Lines
            // that write 0 only make that default explicit.
            byte[] Default7Color = new byte[33];
            Default7Color[0] = 0;
            Default7Color[1] = 63;
            Default7Color[2] = 63;
            Default7Color[3] = 63;
            Default7Color[5] = 63;
            Default7Color[6] = 0;
            Default7Color[7] = 0;
            Default7Color[9] = 0;
            Default7Color[10] = 63;
            Default7Color[11] = 0;
            Default7Color[13] = 0;
            Default7Color[14] = 0;
            Default7Color[15] = 63;
            Default7Color[17] = 63;
            Default7Color[18] = 0;
            Default7Color[19] = 63;
            Default7Color[21] = 63;
            Default7Color[22] = 63;
            Default7Color[23] = 0;
            Default7Color[25] = 0;
            Default7Color[26] = 63;
            Default7Color[27] = 63;
            return Default7Color;
        }
        /// <summary>
        /// 获取7色灯复选框颜色
        /// </summary>
        /// <returns></returns>
        public static ObservableCollection<Color> GetCheckBoxDefaultColor()
        {
            // A new collection on every call, seven entries with Purple at both index 1 and index
            // 6; editing the returned collection leaves later calls unaffected.
            return new ObservableCollection<Color>
            {
                 Colors.Cyan,
                Colors.Purple,
                Colors.Blue,
                Colors.Green,
                Colors.Red,
                Colors.White,
                Colors.Purple,
            };
        }

        /// <summary>
        /// 获取亮灭灯
        /// </summary>
        /// <returns></returns>
        public static byte[] GetDefaultLightByte()
        {
            // Only indexes 0 to 26 are written below; indexes 27 to 32 keep the zero default of a
            // new byte array.
            byte[] lightByte = new byte[33];
            //灯效
            lightByte[0] = 0;

            //亮度
            lightByte[1] = 1;
            lightByte[2] = 1;
            lightByte[3] = 1;
            //工作呼吸灯颜色
            lightByte[4] = 0;
            lightByte[5] = 0;
            lightByte[6] = 63;
            lightByte[7] = 63;
            //呼吸灯时间
            lightByte[8] = 31;
            //常亮颜色
            lightByte[9] = 0;
            lightByte[10] = 63;
            lightByte[11] = 0;
            //常亮颜色
            lightByte[12] = 0;
            lightByte[13] = 63;
            lightByte[14] = 0;

            //循环时间
            lightByte[15] = 63;
            //循环 
            lightByte[16] = 0;
            // Indexes 16 to 26 carry no further labels; like the rest, they are fixed values
            // rebuilt on every call.
            lightByte[17] = 63;
            lightByte[18] = 0;
            lightByte[19] = 0;
            lightByte[20] = 63;
            lightByte[21] = 63;
            lightByte[22] = 63;
            lightByte[23] = 31;

            lightByte[24] = 0;
            lightByte[25] = 63;
            lightByte[26] = 5;
            return lightByte;
        }

        /// <summary>
        /// 获取MG35633+10UADPI字典
        /// </summary>
        public static void GetMG635UADpiDictionary()
        {
            // Keys are the values MG635UAChangeDpiData returns for bars 0 to 61, and each value is
            // that bar position. For example, bar 10 gives 27, and looking up 27 gives 10. Editing
            // either table means editing the other. Add throws on a repeated key, so this can run
            // only once unless the dictionary is cleared first.
            MG635UADPIDictionary.Add(4, 0);
            // The order of the Add calls does not affect lookups; what must hold is that each key
            // equals dpiAtt at the index given as its value.
            MG635UADPIDictionary.Add(6, 1);
            MG635UADPIDictionary.Add(9, 2);
            MG635UADPIDictionary.Add(11, 3);
            MG635UADPIDictionary.Add(13, 4);
            MG635UADPIDictionary.Add(15, 5);
            MG635UADPIDictionary.Add(18, 6);
            MG635UADPIDictionary.Add(20, 7);
            MG635UADPIDictionary.Add(22, 8);
            MG635UADPIDictionary.Add(24, 9);
            MG635UADPIDictionary.Add(27, 10);
            MG635UADPIDictionary.Add(29, 11);
            MG635UADPIDictionary.Add(31, 12);
            MG635UADPIDictionary.Add(33, 13);
            MG635UADPIDictionary.Add(36, 14);
            MG635UADPIDictionary.Add(38, 15);
            MG635UADPIDictionary.Add(40, 16);
            MG635UADPIDictionary.Add(43, 17);
            MG635UADPIDictionary.Add(45, 18);
            MG635UADPIDictionary.Add(47, 19);
            MG635UADPIDictionary.Add(49, 20);
            MG635UADPIDictionary.Add(52, 21);
            MG635UADPIDictionary.Add(54, 22);
            MG635UADPIDictionary.Add(56, 23);
            MG635UADPIDictionary.Add(58, 24);
            MG635UADPIDictionary.Add(61, 25);
            MG635UADPIDictionary.Add(63, 26);
            MG635UADPIDictionary.Add(65, 27);
            MG635UADPIDictionary.Add(67, 28);
            MG635UADPIDictionary.Add(70, 29);
            MG635UADPIDictionary.Add(72, 30);
            MG635UADPIDictionary.Add(74, 31);
            MG635UADPIDictionary.Add(77, 32);
            MG635UADPIDictionary.Add(79, 33);
            MG635UADPIDictionary.Add(81, 34);
            MG635UADPIDictionary.Add(83, 35);
            MG635UADPIDictionary.Add(86, 36);
            MG635UADPIDictionary.Add(88, 37);
            MG635UADPIDictionary.Add(90, 38);
            MG635UADPIDictionary.Add(92, 39);
            MG635UADPIDictionary.Add(95, 40);
            MG635UADPIDictionary.Add(97, 41);
            MG635UADPIDictionary.Add(99, 42);
            MG635UADPIDictionary.Add(102, 43);
            MG635UADPIDictionary.Add(104, 44);
            MG635UADPIDictionary.Add(106, 45);
            MG635UADPIDictionary.Add(108, 46);
            MG635UADPIDictionary.Add(111, 47);
            MG635UADPIDictionary.Add(113, 48);
            MG635UADPIDictionary.Add(115, 49);
            MG635UADPIDictionary.Add(117, 50);
            MG635UADPIDictionary.Add(120, 51);
            MG635UADPIDictionary.Add(122, 52);
            MG635UADPIDictionary.Add(124, 53);
            MG635UADPIDictionary.Add(127, 54);
            MG635UADPIDictionary.Add(129, 55);
            MG635UADPIDictionary.Add(131, 56);
            MG635UADPIDictionary.Add(133, 57);
            MG635UADPIDictionary.Add(135, 58);
            MG635UADPIDictionary.Add(138, 59);
            MG635UADPIDictionary.Add(140, 60);
            // The last pair: 144 is the largest value MG635UAChangeDpiData can return, so any
            // larger key is absent.
            MG635UADPIDictionary.Add(144, 61);

        }

        /// <summary>
        /// 将Bar转化为Dpi
        /// </summary>
        /// <param name="barValue"></param>
        /// <returns></returns>
        public static int MG635UAChangeDpiData(int barValue)
        {
            // Sixty-two values for bar positions 0 to 61, rising in steps of 2 or 3 except for the
            // last step, 140 to 144. Because no value repeats, each can serve as a unique key in
            // MG635UADPIDictionary. The array is rebuilt on each call.
            int[] dpiAtt = { 4, 6, 9, 11, 13, 15, 18, 20, 22, 24, 27, 29, 31, 33, 36, 38, 40, 43, 45, 47, 49, 52, 54,
            56, 58, 61, 63, 65, 67, 70, 72, 74, 77, 79, 81, 83, 86, 88, 90, 92, 95, 97, 99, 102,
            104, 106, 108, 111, 113, 115, 117, 120, 122, 124, 127, 129, 131, 133, 135, 138, 140, 144 };
            // There is no range check, so a barValue below 0 or above 61 throws
            // IndexOutOfRangeException. For example, bar 0 gives 4, bar 25 gives 61 and bar 61
            // gives 144.
            return dpiAtt[barValue];
        }
    }
}
