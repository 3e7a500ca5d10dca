/*
 * Holds one macro-key assignment as a name plus three public integer fields: keyindex, MacroID and
 * KBMacroIndex.
 */
using System.Management;
using System.Windows;
using System.IO.Ports;
using System.Windows.Threading;
using Newtonsoft.Json;
using System.Windows.Forms;

namespace G90Pro
{
    public struct UsingMacroKeyStruct
    {
        public string Name;
        public int keyindex;
        public int MacroID;
        public int KBMacroIndex;
    }
}
