using System;
using System.Text;

namespace G90Pro.Cmd
{
    /// <summary>
    /// Key-code conversions for key assignments and macros. ToIndex and Dekey are keyASCII's; this
    /// class adds the modifier names and the macro-name bytes.
    /// </summary>
    public class ConvertKey
    {
        static ConvertKey()
        {
            // keyASCII.ToIndex sends Win, Shift, Ctrl and Alt through SpecialKey, which is empty
            // until this runs.
            keyASCII.InitSpecialKey();
        }

        /// <summary>
        /// Windows virtual-key code to the device's key code, e.g. 0x41 ('A') gives 0x04 and 0xA0
        /// (left Shift) gives 0xE1.
        /// </summary>
        public static int ToIndex(byte code)
        {
            return keyASCII.ToIndex(code);
        }

        /// <summary>
        /// The device's key code back to a Windows virtual-key code.
        /// </summary>
        public static int Dekey(int code)
        {
            return keyASCII.Dekey(code);
        }

        /// <summary>
        /// Name of one modifier bit of a 0xFD key's Byte1: 0x01/0x02/0x04/0x08 are left Ctrl, Shift,
        /// Alt and Win, 0x10/0x20/0x40/0x80 the right ones. Anything else, 0 included, gives an
        /// empty string.
        /// </summary>
        public static string SettingSpecial(int special)
        {
            switch (special)
            {
                case 0x01: return "LCtrl";
                case 0x02: return "LShift";
                case 0x04: return "LAlt";
                case 0x08: return "LWin";
                case 0x10: return "RCtrl";
                case 0x20: return "RShift";
                case 0x40: return "RAlt";
                case 0x80: return "RWin";
            }
            return string.Empty;
        }

        /// <summary>
        /// A macro name as the 30 bytes at the head of its first upload packet: UTF-16LE, cut at 30
        /// bytes (15 characters) and padded with zeros.
        /// </summary>
        public static byte[] Changecode(string name)
        {
            byte[] code = new byte[30];
            byte[] chars = Encoding.Unicode.GetBytes(name);
            Array.Copy(chars, code, Math.Min(chars.Length, code.Length));
            return code;
        }
    }
}
