using System.Collections.Generic;

namespace G90Pro.Cmd
{
    /// <summary>
    /// Names of the keys a mouse button can send as a keyboard key. A key is known by its WPF Key
    /// number (what KeyBoardSetting's check boxes and KeySetting.Spalt hold) and by its name (what
    /// the labels show and the pages look up); its code for the device comes from keyASCII's
    /// virtual-key table.
    /// </summary>
    public class MouseDefinedManage
    {
        private class KeyItem
        {
            public int Key;      // WPF Key number
            public string Name;
            public byte VK;      // Windows virtual-key code
            public KeyItem(int key, string name, byte vk) { Key = key; Name = name; VK = vk; }
        }

        private static readonly List<KeyItem> KeyList = new List<KeyItem>();

        static MouseDefinedManage()
        {
            // Letters, digits, F keys and the keypad digits run in step in both numberings.
            for (int i = 0; i < 26; i++) KeyList.Add(new KeyItem(44 + i, ((char)('A' + i)).ToString(), (byte)(0x41 + i)));
            for (int i = 0; i < 10; i++) KeyList.Add(new KeyItem(34 + i, i.ToString(), (byte)(0x30 + i)));
            for (int i = 0; i < 12; i++) KeyList.Add(new KeyItem(90 + i, "F" + (i + 1), (byte)(0x70 + i)));
            for (int i = 0; i < 10; i++) KeyList.Add(new KeyItem(74 + i, "Num" + i, (byte)(0x60 + i)));
            KeyList.Add(new KeyItem(2, "Backspace", 0x08));
            KeyList.Add(new KeyItem(3, "Tab", 0x09));
            KeyList.Add(new KeyItem(6, "Enter", 0x0D));
            KeyList.Add(new KeyItem(7, "Pause", 0x13));
            KeyList.Add(new KeyItem(8, "CapsLock", 0x14));
            KeyList.Add(new KeyItem(13, "Esc", 0x1B));
            KeyList.Add(new KeyItem(18, "Space", 0x20));
            KeyList.Add(new KeyItem(19, "PageUp", 0x21));
            KeyList.Add(new KeyItem(20, "PageDown", 0x22));
            KeyList.Add(new KeyItem(21, "End", 0x23));
            KeyList.Add(new KeyItem(22, "Home", 0x24));
            KeyList.Add(new KeyItem(23, "Left", 0x25));
            KeyList.Add(new KeyItem(24, "Up", 0x26));
            KeyList.Add(new KeyItem(25, "Right", 0x27));
            KeyList.Add(new KeyItem(26, "Down", 0x28));
            KeyList.Add(new KeyItem(30, "PrintScreen", 0x2C));
            KeyList.Add(new KeyItem(31, "Insert", 0x2D));
            KeyList.Add(new KeyItem(32, "Delete", 0x2E));
            KeyList.Add(new KeyItem(72, "Menu", 0x5D));
            KeyList.Add(new KeyItem(84, "Num*", 0x6A));
            KeyList.Add(new KeyItem(85, "Num+", 0x6B));
            KeyList.Add(new KeyItem(87, "Num-", 0x6D));
            KeyList.Add(new KeyItem(88, "Num.", 0x6E));
            KeyList.Add(new KeyItem(89, "Num/", 0x6F));
            KeyList.Add(new KeyItem(114, "NumLock", 0x90));
            KeyList.Add(new KeyItem(115, "ScrollLock", 0x91));
            KeyList.Add(new KeyItem(140, ";", 0xBA));
            KeyList.Add(new KeyItem(141, "=", 0xBB));
            KeyList.Add(new KeyItem(142, ",", 0xBC));
            KeyList.Add(new KeyItem(143, "-", 0xBD));
            KeyList.Add(new KeyItem(144, ".", 0xBE));
            KeyList.Add(new KeyItem(145, "/", 0xBF));
            KeyList.Add(new KeyItem(146, "`", 0xC0));
            KeyList.Add(new KeyItem(149, "[", 0xDB));
            KeyList.Add(new KeyItem(150, "\\", 0xDC));
            KeyList.Add(new KeyItem(151, "]", 0xDD));
            KeyList.Add(new KeyItem(152, "'", 0xDE));
        }

        /// <summary>
        /// The device's code for the named key, e.g. "A" gives 0x04 and "Delete" 0x4C. An unknown
        /// name gives 0.
        /// </summary>
        public static byte getNormalData(string name)
        {
            KeyItem item = KeyList.Find(entry => entry.Name == name);
            if (item == null) return 0;
            return keyASCII.KeyValueToIndex(item.VK);
        }

        /// <summary>
        /// The name of a WPF Key number, e.g. 44 (Key.A) gives "A". A key not in the list gives an
        /// empty string.
        /// </summary>
        public static string getKeyName(int key)
        {
            KeyItem item = KeyList.Find(entry => entry.Key == key);
            if (item == null) return string.Empty;
            return item.Name;
        }
    }
}
