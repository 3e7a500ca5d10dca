using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using G90Pro.Cmd;
using G90Pro.HID;
using HidSharp;
using Microsoft.Win32;

namespace G90Pro.HID
{
    public enum DeviceState { NoFind, FindEnd, UpFW }
}

namespace G90Pro
{
    /// <summary>Byte positions in a 65-byte output report ([0] is the report ID, 0).</summary>
    public enum ReportOffset { Parameter = 1 }

    /// <summary>
    /// Command bytes sent at ReportOffset.Parameter. No value is given for the switch to the
    /// bootloader; 0x08 is one no other command of this mouse uses.
    /// </summary>
    public enum CmdRpt : byte { 去BootLoader = 0x08 }
}

namespace Common
{
    /// <summary>
    /// The mouse's configuration interface, through HidSharp. This version names no VID/PID:
    /// the mouse is the HID interface with a vendor-defined usage page (0xFF00-0xFFFF) and
    /// 64-byte input and output reports after the report-ID byte, beside a mouse collection
    /// (Generic Desktop, Mouse) of the same VID/PID. The same vendor interface without a mouse
    /// beside it, and with the VID of the mouse seen before (in this run, else the one kept in
    /// the registry beside the LANGUAGE setting), is the mouse in its bootloader.
    ///
    /// Every report is 65 bytes: [0] report ID 0, [1] the command it answers. The replies, as
    /// taken from what each handler consumes and what the matching command sends:
    ///   03 FF n          profile sync (SynchronMouseProfile): n = profile in use, 0-based →
    ///                    M700SynData_Event, then MouseProfileSwitch_Event(n)
    ///   04 01 p lv x y   DPI level changed with the mouse's DPI key, laid out as SettingDPI's
    ///                    command → SysDPI_event(lv, x, y) (x, y are slider steps)
    ///   05 w n           profile switch, n = profile in use, 0-based (0xEE: refused, nothing);
    ///                    w = 0 answers SwitchMode → SwitchMode_event; w = 1 the mouse's own
    ///                    profile key → MouseProfileSwitch_Event(n)
    ///   FA 01 lo hi      macro capacity in bytes (GetMacroLeight) → MouseMacroLeightMax_event
    ///   FC s id k t lo hi c data
    ///                    macro read, packets laid out as the 0xFD upload's: s the sub-command
    ///                    asked, id the MacroID, k packet 1..t, lo hi the total length, c the
    ///                    data bytes in this packet (at [9]). The data of all packets is what the
    ///                    upload wrote: name (30 bytes from ConvertKey.Changecode, read back as
    ///                    UTF-16LE, zero-padded), 0, 0, event length (LE), event records.
    ///                    s = 01 (GetMacroData): after packet t → MouseDataList_event(records)
    ///                    s = 02 (GetAllMacroName): packet 1 of each stored macro →
    ///                    MacroName_event(id, name)
    ///   FD id st         upload packet taken; st goes to the upload that runs
    ///                    (OutBuffClass.CurrentSendMacro): MacroDown_Event or MouseProfiledown_event
    ///   FE n s1..sn      macro slot table (GetMacroHead): state of MacroID 1..n (0 free,
    ///                    1 playing, 2 taken) → myMacroID
    /// Any other, or shorter, report raises nothing.
    /// </summary>
    public class HIDCommonClass
    {
        public delegate void InitDelegate(DeviceState state, bool bootloader);
        public delegate void MouseProfileMacroDown(byte success);

        public event InitDelegate Init_event;
        public event Action SwitchMode_event;
        public event Action M700SynData_Event;
        public event Action<byte> MacroDown_Event;
        public event Action<ArrayList> MouseDataList_event;
        public event Action<int> MouseMacroLeightMax_event;
        public event Action<int> MouseProfileSwitch_Event;
        public event MouseProfileMacroDown MouseProfiledown_event;
        public event Action<byte, byte, byte> SysDPI_event;
        public event Action<int, string> MacroName_event;

        /// <summary>The mouse is open.</summary>
        public bool myDeviceDetectedMouse;
        /// <summary>The mouse is there in its bootloader.</summary>
        public bool isMouseUpdate;
        /// <summary>No reader runs (no mouse open).</summary>
        public bool endthreadMouse = true;
        /// <summary>The mouse's release number (bcdDevice): 0x12 reads as 1.2.</summary>
        public int FWver;
        /// <summary>The mouse's product ID (UpdateFW.DEVICEType).</summary>
        public int DeviceType;
        /// <summary>Slot state per MacroID − 1: 0 free, 1 playing, 2 taken.</summary>
        public List<int> myMacroID = new List<int>();

        const uint MouseUsage = 0x00010002;
        const int ReportLength = 65;
        readonly object scanLock = new object(), writeLock = new object();
        HidStream stream;
        string openPath;
        int mouseVendor = RememberedVendor();
        SynchronizationContext ui;
        readonly List<byte> macroData = new List<byte>();

        DeviceState State
        {
            get { return myDeviceDetectedMouse ? DeviceState.FindEnd : isMouseUpdate ? DeviceState.UpFW : DeviceState.NoFind; }
        }

        /// <summary>Finds and opens the mouse, starts the reader and reports what it found.</summary>
        public void ExitfindMyDeviceMouse(IntPtr hwnd)
        {
            ui = SynchronizationContext.Current;
            Scan(true, null);
        }

        /// <summary>Stops the reader and closes the mouse (before flashing).</summary>
        public void ExitfindMyDeviceMouse()
        {
            lock (scanLock) Close();
        }

        /// <summary>WM_DEVICECHANGE: looks again and reports a change.</summary>
        public void OnDeviceChange(System.Windows.Forms.Message m)
        {
            Scan(false, null);
        }

        /// <summary>Writes one 65-byte report; false when no mouse is open or the write fails.</summary>
        public bool SendToDevice64(byte[] data)
        {
            lock (writeLock)
            {
                if (stream == null) return false;
                try
                {
                    stream.Write(data);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        void Scan(bool always, HidStream failed)
        {
            DeviceState before, after;
            lock (scanLock)
            {
                // A reader whose stream was closed here (ExitfindMyDeviceMouse) has nothing to tell.
                if (failed != null && failed != stream) return;
                before = State;
                if (failed != null) Close();
                HidDevice mouse, boot;
                Find(out mouse, out boot);
                if (stream != null && (mouse == null || mouse.DevicePath != openPath)) Close();
                if (stream == null && mouse != null) Open(mouse);
                isMouseUpdate = stream == null && boot != null;
                after = State;
            }
            if (always || after != before) RaiseInit(after);
        }

        void Find(out HidDevice mouse, out HidDevice boot)
        {
            mouse = boot = null;
            var all = DeviceList.Local.GetHidDevices().Select(d => new { d, u = Usages(d) }).ToList();
            foreach (var x in all)
            {
                if (!x.u.Any(u => (u >> 16) >= 0xFF00) || !Has64ByteReports(x.d)) continue;
                if (all.Any(o => o.d.VendorID == x.d.VendorID && o.d.ProductID == x.d.ProductID && o.u.Contains(MouseUsage)))
                {
                    if (mouse == null || x.d.DevicePath == openPath) mouse = x.d;
                }
                else if (x.d.VendorID == mouseVendor)
                    boot = x.d;
            }
        }

        static List<uint> Usages(HidDevice d)
        {
            try
            {
                return d.GetReportDescriptor().DeviceItems.SelectMany(i => i.Usages.GetAllValues()).ToList();
            }
            catch (Exception)
            {
                return new List<uint>();
            }
        }

        static bool Has64ByteReports(HidDevice d)
        {
            try
            {
                return d.GetMaxInputReportLength() == ReportLength && d.GetMaxOutputReportLength() == ReportLength;
            }
            catch (Exception)
            {
                return false;
            }
        }

        void Open(HidDevice d)
        {
            HidStream s;
            if (!d.TryOpen(out s)) return;
            s.ReadTimeout = Timeout.Infinite;
            s.WriteTimeout = 1000;
            lock (writeLock) stream = s;
            openPath = d.DevicePath;
            mouseVendor = d.VendorID;
            try
            {
                using (RegistryKey key = SettingsKey()) key.SetValue("MouseVendor", mouseVendor);
            }
            catch (Exception)
            {
                // Not kept: a bootloader at the next start is found only after the mouse was seen.
            }
            FWver = d.ReleaseNumberBcd;
            DeviceType = d.ProductID;
            myDeviceDetectedMouse = true;
            endthreadMouse = false;
            new Thread(Reader) { IsBackground = true, Name = "HID reader" }.Start(s);
        }

        /// <summary>The vendor ID of the last mouse opened, from an earlier run; -1 when none is kept.</summary>
        static int RememberedVendor()
        {
            try
            {
                using (RegistryKey key = SettingsKey()) return Convert.ToInt32(key.GetValue("MouseVendor") ?? -1);
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>The Settings key MyXml reads LANGUAGE from: the machine's where it can be written, else the user's.</summary>
        static RegistryKey SettingsKey()
        {
            const string path = "Software\\NewG93S\\Alvovo NewG93S Driver\\Settings";
            try
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey(path, true);
                if (key != null) return key;
            }
            catch (Exception)
            {
            }
            return Registry.CurrentUser.CreateSubKey(path);
        }

        void Close()
        {
            lock (writeLock)
            {
                if (stream != null) stream.Dispose();
                stream = null;
            }
            openPath = null;
            myDeviceDetectedMouse = false;
            endthreadMouse = true;
        }

        void Reader(object o)
        {
            HidStream s = (HidStream)o;
            byte[] buf = new byte[ReportLength];
            try
            {
                while (true)
                {
                    int n = s.Read(buf, 0, buf.Length);
                    byte[] report = new byte[n];
                    Array.Copy(buf, report, n);
                    try
                    {
                        OnReport(report);
                    }
                    catch (Exception)
                    {
                        // A handler's failure must not end the reader.
                    }
                }
            }
            catch (Exception)
            {
                // Closed here or unplugged: Scan tells which.
            }
            Scan(false, s);
        }

        void RaiseInit(DeviceState state)
        {
            InitDelegate h = Init_event;
            if (h == null) return;
            bool boot = isMouseUpdate;
            if (ui != null) ui.Post(_ => h(state, boot), null);
            else h(state, boot);
        }

        /// <summary>Hands one input report to the event its command waits for (layouts above).</summary>
        public void OnReport(byte[] r)
        {
            if (r == null || r.Length < ReportLength) return;
            switch (r[1])
            {
                case 0x03:
                    if (r[2] != 0xFF) break;
                    M700SynData_Event?.Invoke();
                    MouseProfileSwitch_Event?.Invoke(r[3]);
                    break;
                case 0x04:
                    if (r[2] == 0x01) SysDPI_event?.Invoke(r[4], r[5], r[6]);
                    break;
                case 0x05:
                    if (r[3] == 0xEE) break;
                    if (r[2] == 0) SwitchMode_event?.Invoke();
                    else if (r[2] == 1) MouseProfileSwitch_Event?.Invoke(r[3]);
                    break;
                case 0xFA:
                    MouseMacroLeightMax_event?.Invoke(r[3] | r[4] << 8);
                    break;
                case 0xFC:
                    OnMacroPacket(r);
                    break;
                case 0xFD:
                    if (OutBuffClass.CurrentSendMacro == OutBuffClass.MacroSend.MainWin)
                        MouseProfiledown_event?.Invoke(r[3]);
                    else
                        MacroDown_Event?.Invoke(r[3]);
                    break;
                case 0xFE:
                    int n = Math.Min((int)r[2], ReportLength - 3);
                    myMacroID = r.Skip(3).Take(n).Select(b => (int)b).ToList();
                    break;
            }
        }

        void OnMacroPacket(byte[] r)
        {
            int id = r[3], packet = r[4], packets = r[5], count = Math.Min((int)r[8], ReportLength - 9);
            if (r[2] == 0x02)
            {
                if (packet == 1 && count >= 30)
                    MacroName_event?.Invoke(id, Encoding.Unicode.GetString(r, 9, 30).TrimEnd('\0'));
                return;
            }
            if (r[2] != 0x01) return;
            if (packet == 1) macroData.Clear();
            macroData.AddRange(r.Skip(9).Take(count));
            if (packet != packets || macroData.Count < 34) return;
            int length = macroData[32] | macroData[33] << 8;
            MouseDataList_event?.Invoke(new ArrayList(macroData.Skip(34).Take(length).ToArray()));
        }
    }

    public static class FileIO
    {
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SystemParametersInfo")]
        public static extern bool SystemParametersInfo(int uAction, int uParam, ref int lpvParam, int fuWinIni);
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SystemParametersInfo")]
        public static extern bool SystemParametersInfo(int uAction, int uParam, int lpvParam, int fuWinIni);
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SystemParametersInfo")]
        public static extern bool SystemParametersInfo(int uAction, int uParam, int[] lpvParam, int fuWinIni);
    }
}
