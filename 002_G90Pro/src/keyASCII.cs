/*
 * Holds static lookup tables and converters between one-byte key values and one-byte key codes.
 * Nothing fills the tables automatically, so GetKeyASCII, GetOriginalKeyCodeList and
 * InitSpecialKey must each be called before the matching table is read. KeyValueToCode and
 * KeyValueToIndex turn a key value into a code using arithmetic for letters, digits and one
 * twelve-value block, and a switch for everything else. ToIndex uses the SpecialKey list to choose
 * between ConvertToSpecialIndex and KeyValueToIndex. Dekey goes the other way, from a code back to
 * a key value, and undoes the same arithmetic ranges. Any input no branch recognises turns into 0
 * rather than an exception.
 */
using System;
using System.Collections.Generic;

namespace G90Pro
{
    /// <summary>
    /// Every member is static, so all callers share one copy of each table and see each other's
    /// changes.
    /// </summary>
    public class keyASCII
    {
        /// <summary>
        /// Holds the key values that ToIndex sends to ConvertToSpecialIndex instead of
        /// KeyValueToIndex. It stays empty until InitSpecialKey runs. It is stored as int while
        /// ToIndex compares it against a byte, and the byte widens implicitly, so 0xA0 matches 160.
        /// </summary>
        public static List<int> SpecialKey = new List<int>();
        /// <summary>
        /// Maps a one-byte key value to a two-byte array and is empty until GetKeyASCII runs. The
        /// arrays are reference objects held by the dictionary, so a caller that writes into a
        /// looked-up array changes the entry for every later lookup.
        /// </summary>
        public static Dictionary<byte, byte[]> keyASCIIDictionary = new Dictionary<byte, byte[]>();
        /// <summary>
        /// Holds two-byte entries that are identified only by their position in the list. It is
        /// empty until GetOriginalKeyCodeList runs.
        /// </summary>
        public static List<byte[]> OriginalKeyCodeList = new List<byte[]>();

        /// <summary>
        /// Appends 128 pairs in a fixed order. Position is the only identifier, so inserting or
        /// removing a line shifts the index of every later entry. There is no Clear, so a second
        /// call appends another 128 entries and leaves 256.
        /// </summary>
        public static void GetOriginalKeyCodeList()
        {
            OriginalKeyCodeList.Add(new byte[] { 0x29, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x35, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x2B, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x39, 0x00 });
            // This pair has the same bytes as the dictionary value for key 160, which is commented
            // as left Shift. The two tables share the layout of a first code byte followed by a
            // second byte.
            OriginalKeyCodeList.Add(new byte[] { 0x02, 0x08 });
            OriginalKeyCodeList.Add(new byte[] { 0x01, 0x08 });
            OriginalKeyCodeList.Add(new byte[] { 0x53, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x56, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x3a, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x1c, 0x02 });
            OriginalKeyCodeList.Add(new byte[] { 0x14, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x04, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x1d, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x2b, 0x02 });
            OriginalKeyCodeList.Add(new byte[] { 0x5f, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x57, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x3b, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x1d, 0x02 });
            OriginalKeyCodeList.Add(new byte[] { 0x1a, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x16, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x1b, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x04, 0x08 });
            OriginalKeyCodeList.Add(new byte[] { 0x5c, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x00, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x3c, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x1e, 0x02 });
            OriginalKeyCodeList.Add(new byte[] { 0x08, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x07, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x06, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x00, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x59, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x58, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x3d, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x1f, 0x02 });
            OriginalKeyCodeList.Add(new byte[] { 0x15, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x09, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x19, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x00, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x62, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x01, 0x0c });
            OriginalKeyCodeList.Add(new byte[] { 0x3e, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x20, 0x02 });
            OriginalKeyCodeList.Add(new byte[] { 0x17, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x0a, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x05, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x2c, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x54, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x02, 0x04 });
            OriginalKeyCodeList.Add(new byte[] { 0x3f, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x21, 0x02 });
            OriginalKeyCodeList.Add(new byte[] { 0x1c, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x0b, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x11, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x00, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x60, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x10, 0x04 });
            OriginalKeyCodeList.Add(new byte[] { 0x40, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x22, 0x02 });
            OriginalKeyCodeList.Add(new byte[] { 0x18, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x0d, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x10, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x00, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x5d, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x01, 0x04 });
            OriginalKeyCodeList.Add(new byte[] { 0x41, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x23, 0x02 });
            OriginalKeyCodeList.Add(new byte[] { 0x0c, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x0e, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x36, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x40, 0x08 });
            OriginalKeyCodeList.Add(new byte[] { 0x5a, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x00, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x42, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x24, 0x02 });
            OriginalKeyCodeList.Add(new byte[] { 0x12, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x0f, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x37, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x00, 0x0c });
            OriginalKeyCodeList.Add(new byte[] { 0x55, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x00, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x43, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x25, 0x02 });
            OriginalKeyCodeList.Add(new byte[] { 0x13, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x33, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x38, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x65, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x61, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x00, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x44, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x2d, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x2f, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x34, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x20, 0x08 });
            OriginalKeyCodeList.Add(new byte[] { 0x10, 0x08 });
            OriginalKeyCodeList.Add(new byte[] { 0x5e, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x00, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x45, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x2e, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x30, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x28, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x00, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x00, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x5b, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x00, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x46, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x2a, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x31, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x00, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x00, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x00, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x63, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x00, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x47, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x49, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x4c, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x4b, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x29, 0x02 });
            OriginalKeyCodeList.Add(new byte[] { 0x27, 0x02 });
            OriginalKeyCodeList.Add(new byte[] { 0x00, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x00, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x48, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x4a, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x26, 0x02 });
            OriginalKeyCodeList.Add(new byte[] { 0x4e, 0x00 });
            OriginalKeyCodeList.Add(new byte[] { 0x28, 0x02 });
            OriginalKeyCodeList.Add(new byte[] { 0x2A, 0x02 });
            OriginalKeyCodeList.Add(new byte[] { 0x00, 0x00 });
            // This is the last entry, at index 127. Reading the list with an index of 128 or more
            // makes the List indexer throw ArgumentOutOfRangeException.
            OriginalKeyCodeList.Add(new byte[] { 0x00, 0x00 });
        }
        /// <summary>
        /// Dictionary.Add throws ArgumentException on a duplicate key and this method never clears
        /// the dictionary. Call it only once, or a second call throws on the first line after
        /// adding nothing. Ordinary keys get 0x00 as the second byte.
        /// </summary>
        public static void GetKeyASCII()
        {
            // Letter values 65 to 90 get codes 0x04 to 0x1D, each equal to the value minus 61. For
            // example, 65 - 61 = 4. KeyValueToCode uses the same arithmetic in its first branch,
            // so the two agree for every letter.
            keyASCIIDictionary.Add((byte)65, new byte[] { 0x04, 0x00 });  //A OK
            keyASCIIDictionary.Add((byte)66, new byte[] { 0x05, 0x00 });  //B OK
            keyASCIIDictionary.Add((byte)67, new byte[] { 0x06, 0x00 });  //C OK
            keyASCIIDictionary.Add((byte)68, new byte[] { 0x07, 0x00 });  //D OK
            keyASCIIDictionary.Add((byte)69, new byte[] { 0x08, 0x00 });  //E OK
            keyASCIIDictionary.Add((byte)70, new byte[] { 0x09, 0x00 });  //F OK
            keyASCIIDictionary.Add((byte)71, new byte[] { 0x0A, 0x00 });  //G 
            keyASCIIDictionary.Add((byte)72, new byte[] { 0x0B, 0x00 });  //H OK
            keyASCIIDictionary.Add((byte)73, new byte[] { 0x0C, 0x00 });  //I OK
            keyASCIIDictionary.Add((byte)74, new byte[] { 0x0D, 0x00 });  //J OK
            keyASCIIDictionary.Add((byte)75, new byte[] { 0x0E, 0x00 });  //K OK
            keyASCIIDictionary.Add((byte)76, new byte[] { 0x0F, 0x00 });  //L
            keyASCIIDictionary.Add((byte)77, new byte[] { 0x10, 0x00 });  //M
            keyASCIIDictionary.Add((byte)78, new byte[] { 0x11, 0x00 });  //N
            keyASCIIDictionary.Add((byte)79, new byte[] { 0x12, 0x00 });  //O
            keyASCIIDictionary.Add((byte)80, new byte[] { 0x13, 0x00 });  //P
            keyASCIIDictionary.Add((byte)81, new byte[] { 0x14, 0x00 });  //Q
            keyASCIIDictionary.Add((byte)82, new byte[] { 0x15, 0x00 });  //R
            keyASCIIDictionary.Add((byte)83, new byte[] { 0x16, 0x00 });  //S
            keyASCIIDictionary.Add((byte)84, new byte[] { 0x17, 0x00 });  //T
            keyASCIIDictionary.Add((byte)85, new byte[] { 0x18, 0x00 });  //U
            keyASCIIDictionary.Add((byte)86, new byte[] { 0x19, 0x00 });  //V
            keyASCIIDictionary.Add((byte)87, new byte[] { 0x1A, 0x00 });  //W  OK
            keyASCIIDictionary.Add((byte)88, new byte[] { 0x1B, 0x00 });  //X
            keyASCIIDictionary.Add((byte)89, new byte[] { 0x1C, 0x00 });  //Y
            keyASCIIDictionary.Add((byte)90, new byte[] { 0x1D, 0x00 });  //Z
            // Digit values 49 to 57 get 0x1E to 0x26, each equal to the value minus 0x13. For
            // example, 49 - 19 = 30 = 0x1E. Value 48 comes after 9 at 0x27 rather than before 1,
            // which is why KeyValueToCode handles 0x30 in its switch instead of its digit range.
            keyASCIIDictionary.Add((byte)49, new byte[] { 0x1E, 0x00 });  //1
            keyASCIIDictionary.Add((byte)50, new byte[] { 0x1F, 0x00 });  //2
            keyASCIIDictionary.Add((byte)51, new byte[] { 0x20, 0x00 });  //3
            keyASCIIDictionary.Add((byte)52, new byte[] { 0x21, 0x00 });  //4
            keyASCIIDictionary.Add((byte)53, new byte[] { 0x22, 0x00 });  //5
            keyASCIIDictionary.Add((byte)54, new byte[] { 0x23, 0x00 });  //6
            keyASCIIDictionary.Add((byte)55, new byte[] { 0x24, 0x00 });  //7
            keyASCIIDictionary.Add((byte)56, new byte[] { 0x25, 0x00 });  //8
            keyASCIIDictionary.Add((byte)57, new byte[] { 0x26, 0x00 });  //9
            keyASCIIDictionary.Add((byte)48, new byte[] { 0x27, 0x00 });  //0
            keyASCIIDictionary.Add((byte)13, new byte[] { 0x28, 0x00 });  //ENTER
            keyASCIIDictionary.Add((byte)27, new byte[] { 0x29, 0x00 });  //ESC
            keyASCIIDictionary.Add((byte)8, new byte[] { 0x2A, 0x00 });  //backspace
            keyASCIIDictionary.Add((byte)9, new byte[] { 0x2B, 0x00 });  //tab OK  2B
            keyASCIIDictionary.Add((byte)32, new byte[] { 0x2C, 0x00 });  //space OK
            // Values above 127 still fit because byte spans 0 to 255. These entries match
            // KeyValueToCode's switch, so 189 = 0xBD gives 0x2D in both places.
            keyASCIIDictionary.Add((byte)189, new byte[] { 0x2D, 0x00 });  //-
            keyASCIIDictionary.Add((byte)187, new byte[] { 0x2E, 0x00 });  //=
            keyASCIIDictionary.Add((byte)219, new byte[] { 0x2F, 0x00 });  //[
            keyASCIIDictionary.Add((byte)221, new byte[] { 0x30, 0x00 });  //]
            keyASCIIDictionary.Add((byte)220, new byte[] { 0x31, 0x00 });  //\ 此处为反斜杠 OK
            keyASCIIDictionary.Add((byte)0, new byte[] { 0x32, 0x00 });    //# 
            keyASCIIDictionary.Add((byte)186, new byte[] { 0x33, 0x00 });  //;
            keyASCIIDictionary.Add((byte)222, new byte[]{0x34, 0x00});  //:
            keyASCIIDictionary.Add((byte)192, new byte[]{0x35, 0x00});  //`
            keyASCIIDictionary.Add((byte)188, new byte[] { 0x36, 0x00 });  //,
            keyASCIIDictionary.Add((byte)190, new byte[] { 0x37, 0x00 });  //.
            keyASCIIDictionary.Add((byte)191, new byte[]{0x38, 0x00});
            keyASCIIDictionary.Add((byte)20, new byte[] { 0x39, 0x00 });  //CapsLock
            // Each modifier entry uses 0x08 as the second byte and a single distinct bit as the
            // first byte: left Ctrl 0x01, left Shift 0x02, left Alt 0x04, right Ctrl 0x10, right
            // Shift 0x20, right Alt 0x40. Because the bits differ, first bytes combined with OR
            // stay distinguishable; for example, left Ctrl with left Shift gives 0x03.
            keyASCIIDictionary.Add((byte)160, new byte[] { 0x02, 0x08 });  //左侧Shift
            keyASCIIDictionary.Add((byte)162, new byte[] { 0x01, 0x08 });  //左侧Ctrl
            // Left Win does not follow the modifier pattern. It has first byte 0x29, the same as
            // ESC's code, and only its second byte, 0x02 rather than 0x00, sets the two entries
            // apart.
            keyASCIIDictionary.Add((byte)91, new byte[] { 0x29, 0x02 });  //左侧Win
            keyASCIIDictionary.Add((byte)164, new byte[] { 0x04, 0x08 });  //左侧Alt
            keyASCIIDictionary.Add((byte)165, new byte[] { 0x40, 0x08 });  //右侧Alt
            keyASCIIDictionary.Add((byte)161, new byte[] { 0x20, 0x08 });  //右侧Shift
            keyASCIIDictionary.Add((byte)163, new byte[] { 0x10, 0x08 });  //右侧Ctrl
        }

        /// <summary>
        /// Clearing first means repeated calls always leave exactly eight entries rather than
        /// duplicates. This must run before ToIndex, or the eight keys fall through to
        /// KeyValueToIndex, which has no case for them and returns 0.
        /// </summary>
        public static void InitSpecialKey()
        {
            SpecialKey.Clear();
            // These eight values are exactly the cases in ConvertToSpecialIndex, so every member
            // gets a non-zero result there. If this list is changed, the switch must change with
            // it.
            SpecialKey.Add(0x5B);
            SpecialKey.Add(0x5C);
            SpecialKey.Add(0xA0);
            SpecialKey.Add(0xA1);
            SpecialKey.Add(0xA2);
            SpecialKey.Add(0xA3);
            SpecialKey.Add(0xA4);
            SpecialKey.Add(0xA5);
        }

        /// <summary>
        /// Returns the code for a key value as an int. The eight values in SpecialKey get
        /// ConvertToSpecialIndex's results and everything else gets KeyValueToIndex's. Unknown
        /// values give 0. For example, 0xA2 gives 0xE0 and 0x41 gives 0x04.
        /// </summary>
        public static int ToIndex(byte code)
        {
            byte mapped = 0x00;
            // Exists scans all eight entries linearly with an int-to-byte comparison.
            if (SpecialKey.Exists(key => key == code))
            {
                mapped = ConvertToSpecialIndex(code);
            }
            else
            {
                // Only reached for non-special values, which is why KeyValueToIndex can omit cases
                // for the eight special keys.
                mapped = KeyValueToIndex(code);
            }
            return (mapped);
        }

        /// <summary>
        /// Converts a key value to a code. It tries three contiguous ranges with fixed offsets and
        /// then looks the value up in a switch. Any value outside both returns 0.
        /// </summary>
        public static byte KeyValueToCode(byte virtualKey)
        {
            byte mapped = 0x00;
            byte result = 0x00;
            // 0x41 to 0x5A maps to 0x04 to 0x1D. For example, 0x4D is 77, and 77 - 61 = 16 = 0x10,
            // which matches the dictionary entry commented M. The smallest result is 4, so
            // Convert.ToByte never overflows here.
            if (virtualKey <= 0x5A && virtualKey >= 0x41)
            {
                return Convert.ToByte(virtualKey - 61);
            }
            // 0x31 to 0x39 maps to 0x1E to 0x26, so 0x35 - 0x13 = 0x22. 0x30 is outside this range
            // and is handled by the switch.
            if (virtualKey <= 0x39 && virtualKey >= 0x31)
            {
                return Convert.ToByte(virtualKey - 0x13);
            }
            // The twelve values 0x70 to 0x7B map to 0x3A to 0x45. For example, 0x70 is 112, and
            // 112 - 54 = 58 = 0x3A.
            if (virtualKey <= 0x7b && virtualKey >= 0x70)
            {
                return Convert.ToByte(virtualKey - 54);
            }
            // Any value not listed leaves mapped at its initial 0.
            switch (virtualKey)
            {
                case 0x14:
                    mapped = 0x39;
                    break;
                case 0x2c:
                    mapped = 0x46;
                    break;
                case 0x2d:
                    mapped = 0x49;
                    break;
                case 0x2e:
                    mapped = 0x4C;
                    break;
                case 0x28:
                    mapped = 0x51;
                    break;
                case 0x21://Page up
                    mapped = 0x4B;
                    break;
                case 0x23://End
                    mapped = 0x4D;
                    break;
                case 0x22: //Page Down
                    mapped = 0x4E;
                    break;
                case 0x24:  //Home
                    mapped = 0x4A;
                    break;
                case 0x26:
                    mapped = 0x52;
                    break;
                case 0x27:
                    mapped = 0x4F;
                    break;
                case 0x09:  //tab
                    mapped = 0x2B;
                    break;
                case 0x1b: // ESC
                    mapped = 0x29;
                    break;
                case 0x0D:  //enter
                    mapped = 0x28;
                    break;
                case 0x08:  //backspace
                    mapped = 0x2a;
                    break;
                case 0x20:
                    mapped = 0x2c;
                    break;
                // 0x30 maps to 0x27, one past the digit range's last result of 0x26, so the digit
                // codes run 1 to 9 and then 0.
                case 0x30:
                    mapped = 0x27;
                    break;
                case 0x13:
                    mapped = 0x48;
                    break;
                case 0x90:
                    mapped = 0x53;
                    break;
                case 0x91:
                    mapped = 0x47;
                    break;
                // These two cases and the six modifier cases below give the same results as
                // ConvertToSpecialIndex. Changing one without the other makes ToIndex and
                // KeyValueToCode disagree for these keys.
                case 0x5b:
                    mapped = 0xE3;
                    break;
                case 0x5c:
                    mapped = 0xE7;
                    break;
                case 0x5d:
                    mapped = 0x65;
                    break;
                case 0x60:
                    mapped = 0x62;
                    break;
                case 0x61:
                    mapped = 0x59;
                    break;
                case 0x62:
                    mapped = 0x5A;
                    break;
                case 0x63:
                    mapped = 0x5B;
                    break;
                case 0x64:
                    mapped = 0x5C;
                    break;
                case 0x65:
                    mapped = 0x5D;
                    break;
                case 0x66:
                    mapped = 0x5E;
                    break;
                case 0x67:
                    mapped = 0x5F;
                    break;
                case 0x68:
                    mapped = 0x60;
                    break;
                case 0x69:
                    mapped = 0x61;
                    break;
                case 0x6a:
                    mapped = 0x55;
                    break;
                case 0x6b:
                    mapped = 0x57;
                    break;
                case 0x6c:
                    mapped = 0x58;
                    break;
                case 0x6d:
                    mapped = 0x56;
                    break;
                case 0x6e:
                    mapped = 0x63;
                    break;
                case 0x6f:
                    mapped = 0x54;
                    break;
                case 0xa0://Left Shift
                    mapped = 0xE1;
                    break;
                case 0xa1://RIgth Shift
                    mapped = 0xe5;
                    break;
                case 0xa2://Left Ctrl
                    mapped = 0xE0;
                    break;
                case 0xa3://Right Ctrl
                    mapped = 0xE4;
                    break;
                case 0xa4://Left ALT
                    mapped = 0xE2;
                    break;
                case 0xa5://Right Alt
                    mapped = 0xE6;
                    break;
                case 0x25://Left
                    mapped = 0x50;
                    break;
                case 0xc0:
                    mapped = 0x35;
                    break;
                case 0xbb:
                    mapped = 0x2E;
                    break;
                case 0xbd:
                    mapped = 0x2D;
                    break;
                case 0xdb:
                    mapped = 0x2F;
                    break;
                case 0xdd:
                    mapped = 0x30;
                    break;
                case 0xba:
                    mapped = 0x33;
                    break;
                case 0xde:
                    mapped = 0x34;
                    break;
                case 0xdc:
                    mapped = 0x32;
                    break;
                case 0xbc:
                    mapped = 0x36;
                    break;
                case 0xbe:
                    mapped = 0x37;
                    break;
                case 0xbf:
                    mapped = 0x38;
                    break;
                case 0xeb:
                    mapped = 0x8b;
                    break;
                case 0xe2:
                    mapped = 0x64;
                    break;
            }
            // result starts at 0, so this just returns mapped. A result of 0 means the key code was
            // not recognised.
            result |= mapped;
            return (result);
        }

        /// <summary>
        /// Uses the same three ranges and mostly the same switch as KeyValueToCode. It has no cases
        /// for 0x5B, 0x5C, 0xA0 to 0xA5 or 0xE2, so those values return 0 here. ToIndex covers the
        /// first eight of them through ConvertToSpecialIndex.
        /// </summary>
        public static byte KeyValueToIndex(byte virtualKey)
        {
            byte mapped = 0x00;
            byte result = 0x00;
            // These ranges and offsets repeat KeyValueToCode's. Dekey's ranges reverse them, so a
            // change to one should be carried to all three methods.
            if (virtualKey <= 0x5A && virtualKey >= 0x41)
            {
                return Convert.ToByte(virtualKey - 61);
            }
            if (virtualKey <= 0x39 && virtualKey >= 0x31)
            {
                return Convert.ToByte(virtualKey - 0x13);
            }
            if (virtualKey <= 0x7b && virtualKey >= 0x70)
            {
                return Convert.ToByte(virtualKey - 54);
            }
            // Cases are matched by value, so their order has no effect. They appear in a different
            // order from KeyValueToCode, so compare the two switches value by value.
            switch (virtualKey)
            {
                case 0xc0:
                    mapped = 0x35;
                    break;
                case 0x14:
                    mapped = 0x39;
                    break;
                case 0x2c:
                    mapped = 0x46;
                    break;
                case 0x2d:
                    mapped = 0x49;
                    break;
                case 0x28:
                    mapped = 0x51;
                    break;
                case 0xde:
                    mapped = 0x34;
                    break;
                case 0x21:
                    mapped = 0x4B;
                    break;
                case 0x23:
                    mapped = 0x4D;
                    break;
                case 0x22:
                    mapped = 0x4E;
                    break;
                case 0x24:
                    mapped = 0x4A;
                    break;
                case 0x26:
                    mapped = 0x52;
                    break;
                case 0x27:
                    mapped = 0x4F;
                    break;
                case 0x09:  //tab
                    mapped = 0x2B;
                    break;
                case 0x1b: // ESC
                    mapped = 0x29;
                    break;
                case 0x0D:  //enter
                    mapped = 0x28;
                    break;
                case 0x08:  //backspace
                    mapped = 0x2a;
                    break;
                case 0x20:
                    mapped = 0x2c;
                    break;
                case 0x25://Left
                    mapped = 0x50;
                    break;
                case 0x30:
                    mapped = 0x27;
                    break;
                case 0x90:
                    mapped = 0x53;
                    break;
                case 0x60:
                    mapped = 0x62;
                    break;
                case 0x61:
                    mapped = 0x59;
                    break;
                case 0x62:
                    mapped = 0x5A;
                    break;
                case 0x63:
                    mapped = 0x5B;
                    break;
                case 0x64:
                    mapped = 0x5C;
                    break;
                case 0x65:
                    mapped = 0x5D;
                    break;
                case 0x66:
                    mapped = 0x5E;
                    break;
                case 0x67:
                    mapped = 0x5F;
                    break;
                case 0x68:
                    mapped = 0x60;
                    break;
                case 0x69:
                    mapped = 0x61;
                    break;
                case 0x6a:
                    mapped = 0x55;
                    break;
                case 0x6b:
                    mapped = 0x57;
                    break;
                case 0x6d:
                    mapped = 0x56;
                    break;
                case 0x6e:
                    mapped = 0x63;
                    break;
                case 0x6f:
                    mapped = 0x54;
                    break;
                case 0xba:
                    mapped = 0x33;
                    break;
                case 0xbb:
                    mapped = 0x2E;
                    break;
                case 0xbc:
                    mapped = 0x36;
                    break;
                case 0xbd:
                    mapped = 0x2D;
                    break;
                case 0xbe:
                    mapped = 0x37;
                    break;
                case 0xdb:
                    mapped = 0x2F;
                    break;
                case 0xdd:
                    mapped = 0x30;
                    break;
                case 0xdc:
                    mapped = 0x31;
                    break;
                case 0xeb:
                    mapped = 0x8b;
                    break;
                case 0x2e:
                    mapped = 0x4C;
                    break;
                case 0xbf:
                    mapped = 0x38;
                    break;
                case 0x91:
                    mapped = 0x47;
                    break;
                case 0x13:
                    mapped = 0x48;
                    break;
                case 0x6c:
                    mapped = 0x58;
                    break;
                case 0x5d:
                    mapped = 0x65;
                    break;
            }
            // The result is a byte that ToIndex widens to int. A value with no case reaches here
            // as 0.
            result |= mapped;
            return (result);
        }

        /// <summary>
        /// Reverses the conversion, turning a code back into a key value. Both input and result are
        /// int. The ranges undo KeyValueToCode's offsets, and the switch maps the remaining codes.
        /// Inputs that are negative, above 0xFF or unlisted match nothing and return 0.
        /// </summary>
        public static int Dekey(int keyCode)
        {
            byte mapped = 0x00;
            int result = 0x00;
            // 0x04 to 0x1D maps back to 0x41 to 0x5A. For example, 0x10 + 61 = 77 = 0x4D, which
            // reverses the letter branch of KeyValueToCode.
            if (keyCode <= 0x1d && keyCode >= 0x04)
            {
                return Convert.ToByte(keyCode + 61);
            }
            // 0x1E to 0x26 maps to 0x31 to 0x39, so 0x1E + 19 = 0x31. Code 0x27 is left to the
            // switch and maps to 0x30.
            if (keyCode <= 0x26 && keyCode >= 0x1e)
            {
                return Convert.ToByte(keyCode + 19);
            }
            // 0x3A to 0x45 maps to 0x70 to 0x7B. For example, 0x3A + 54 = 112 = 0x70.
            if (keyCode <= 0x45 && keyCode >= 0x3a)
            {
                return Convert.ToByte(keyCode + 54);
            }
            // The switch compares the int input against constants. mapped is a byte, so every
            // result from this part lies in 0 to 255.
            switch (keyCode)
            {
                case 0x53:
                    mapped = 0x90;
                    break;
                case 0x54:
                    mapped = 0x6f;
                    break;

                case 0x46:
                    mapped = 0x2c;
                    break;

                case 0x49:
                    mapped = 0x2d;
                    break;

                case 0x4a:
                    mapped = 0x24;
                    break;

                case 0x4b:
                    mapped = 0x21;
                    break;

                case 0x4c:
                    mapped = 0x2e;
                    break;

                case 0x4d:
                    mapped = 0x23;
                    break;

                case 0x4e:
                    mapped = 0x22;
                    break;

                case 0x4f:
                    mapped = 0x27;
                    break;

                case 0x50:
                    mapped = 0x25;
                    break;

                case 0x51:
                    mapped = 0x28;
                    break;

                case 0x52:
                    mapped = 0x26;
                    break;

                case 0x55:
                    mapped = 0x6a;
                    break;

                case 0x56:
                    mapped = 0x6d;
                    break;

                case 0x57:
                    mapped = 0x6b;
                    break;

                case 0x59:
                    mapped = 0x61;
                    break;

                case 0x5a:
                    mapped = 0x62;
                    break;

                case 0x5b:
                    mapped = 0x63;
                    break;

                case 0x5c:
                    mapped = 0x64;
                    break;

                case 0x5d:
                    mapped = 0x65;
                    break;

                case 0x5e:
                    mapped = 0x66;
                    break;

                case 0x5f:
                    mapped = 0x67;
                    break;

                case 0x60:
                    mapped = 0x68;
                    break;

                case 0x61:
                    mapped = 0x69;
                    break;

                case 0x62:
                    mapped = 0x60;
                    break;

                case 0x63:
                    mapped = 0x6e;
                    break;

                // Code 0x29 maps back to 0x1B, which reverses KeyValueToCode's ESC case.
                case 0x29:
                    mapped = 0x1b;
                    break;

                case 0x35:
                    mapped = 0xc0;
                    break;

                case 0x2b:
                    mapped = 0x09;
                    break;

                case 0x39:
                    mapped = 0x14;
                    break;

                case 0x65:
                    mapped = 0x5d;
                    break;


                case 0x2c:
                    mapped = 0x20;
                    break;

                case 0x2a:
                    mapped = 0x08;
                    break;

                case 0x37:
                    mapped = 0xbe;
                    break;

                case 0x38:
                    mapped = 0xbf;
                    break;

                case 0x36:
                    mapped = 0xbc;
                    break;

                case 0x2d:
                    mapped = 0xbd;
                    break;

                case 0x2e:
                    mapped = 0xbb;
                    break;

                // Code 0x27 maps to 0x30, which closes the digit row that the 0x1E to 0x26 range
                // leaves open.
                case 0x27:
                    mapped = 0x30;
                    break;
                case 0x2f:
                    mapped = 0xdb;
                    break;
                case 0xdd:
                    mapped = 0x30;
                    break;

                case 0x28:
                    mapped = 0x0d;
                    break;

                case 0x58:
                    mapped = 0x6c;
                    break;
                case 0x33:
                    mapped = 0xba;
                    break;

                case 0x34:
                    mapped = 0xde;
                    break;

                case 0x31:
                    mapped = 0xdc;
                    break;

                case 0x32:
                    mapped = 0xdc;
                    break;

                case 0x47:
                    mapped = 0x91;
                    break;

                case 0x48:
                    mapped = 0x13;
                    break;

                case 0x30:
                    mapped = 0xdd;
                    break;

                // The eight codes 0xE0 to 0xE7 map back to the eight SpecialKey values. For
                // example, 0xE3 maps to 0x5B, which reverses ConvertToSpecialIndex.
                case 0xe3:
                    mapped = 0x5B;
                    break;

                case 0xe7:
                    mapped = 0x5C;
                    break;

                case 0xe0:
                    mapped = 0xA2;
                    break;

                case 0xe4:
                    mapped = 0xA3;
                    break;

                case 0xe1:
                    mapped = 0xA0;
                    break;

                case 0xe5:
                    mapped = 0xA1;
                    break;

                case 0xe2:
                    mapped = 0xA4;
                    break;

                case 0xe6:
                    mapped = 0xA5;
                    break;

                case 0x64:
                    mapped = 0xe2;
                    break;
            }
            // OR-ing the byte into a zero int yields mapped unchanged as an int.
            result |= mapped;
            return (result);
        }

        /// <summary>
        /// Handles only the eight values listed in SpecialKey, and every other input returns 0.
        /// </summary>
        public static byte ConvertToSpecialIndex(byte keyCode)
        {
            switch (keyCode)
            {
                // Each right-side modifier code is 4 above its left-side one, going by the key
                // comments in KeyValueToCode: Ctrl is 0xE0 and 0xE4, Shift 0xE1 and 0xE5, Alt 0xE2
                // and 0xE6. The pair 0x5B and 0x5C follows the same spacing with 0xE3 and 0xE7.
                case 0x5B:
                    return 0xE3;
                case 0x5C:
                    return 0xE7;
                case 0xA0:
                    return 0xE1;
                case 0xA1:
                    return 0xE5;
                case 0xA2:
                    return 0xE0;
                case 0xA3:
                    return 0xE4;
                case 0xA4:
                    return 0xE2;
                case 0xA5:
                    return 0xE6;
            }
            // ToIndex calls this method only for SpecialKey members. While that list matches these
            // cases, this line is reached only from other callers passing other values.
            return 0;
        }
    }
}
