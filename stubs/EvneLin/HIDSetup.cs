// Stand-in for the HID lookup of the ISP programming library (namespace EvneLin) that the
// other-version firmware window 子界面/IPSUpdateFrom uses, written for this project. Only the members
// that window reads. It finds no device.
using System.Collections;

namespace EvneLin
{
    public class HIDSetup
    {
        public HIDDevParameter HIDDevParameter = new HIDDevParameter();

        /// <summary>The device paths found (none); DeviceCount is their number.</summary>
        public ArrayList HID_FindDevice()
        {
            HIDDevParameter.DeviceCount = 0;
            return new ArrayList();
        }

        public void HID_GetDevPara(string devicePath)
        {
        }

        public void HID_GetValueReport(uint reportType, ushort valueNumber)
        {
        }
    }

    /// <summary>What HID_GetDevPara and HID_GetValueReport read of one device.</summary>
    public class HIDDevParameter
    {
        public int DeviceCount;
        public int vid;
        public int pid;
        public ushort OutputValueNumber;
        public ushort FeatureValueNumber;
        public int ValueUsagePage;
        public int ValueUsage;
        public byte ValueReportID;
        public ushort ValueReportCount;
    }
}
