using System;
using System.Collections.Generic;
using G90Pro.HID;

namespace G90Pro.HID
{
    public enum DeviceState { NoFind, FindEnd, UpFW }
}

namespace G90Pro
{
    /// <summary>Byte positions in a 65-byte output report ([0] is the report ID).</summary>
    public enum ReportOffset { ReportID = 0, Parameter = 1 }

    /// <summary>Command bytes sent at ReportOffset.Parameter.</summary>
    public enum CmdRpt : byte { 去BootLoader = 0x08 }
}

namespace Common
{
    // SKELETON: declarations only, to be filled by the device-layer work.
    public class HIDCommonClass
    {
        public delegate void InitDelegate(DeviceState state, bool bootloader);
        public delegate void MouseProfileMacroDown(byte success);

        public event InitDelegate Init_event;
        public event Action SwitchMode_event;
        public event Action M700SynData_Event;
        public event Action<byte> MacroDown_Event;
        public event Action<System.Collections.ArrayList> MouseDataList_event;
        public event Action<int> MouseMacroLeightMax_event;
        public event Action<int> MouseProfileSwitch_Event;
        public event MouseProfileMacroDown MouseProfiledown_event;
        public event Action<byte, byte, byte> SysDPI_event;

        public bool myDeviceDetectedMouse;
        public bool myDeviceDetected;
        public bool isMouseUpdate;
        public bool endthreadMouse;
        public int FWver;
        public int DeviceType;
        public List<int> myMacroID = new List<int>();
        public IntPtr writeHandle64;

        public void OnDeviceChange(System.Windows.Forms.Message m) { }
        public void ExitfindMyDeviceMouse(IntPtr hwnd) { }
        public void ExitfindMyDeviceMouse() { }
        public bool SendToDevice64(byte[] data) { return false; }
        public bool SendToDevice64(byte[] data, byte reportId) { return false; }
        public bool GetDataInReport(ref byte[] data) { return false; }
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
