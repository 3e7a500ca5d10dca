/*
 * A plain data row describing one device: its name, maker, mode, operating system, state, version,
 * serial number and whether it is rooted.
 */
namespace G90Pro.子界面
{
    /// <summary>
    /// One row of FrmMessageList.
    /// </summary>
    public class Device
    {
        public string Name { get; set; }
        public string Manufacturer { get; set; }
        public string Mode { get; set; }
        public EnumOSType OSType { get; set; }
        public EnumDeviceState State { get; set; }
        public string Version { get; set; }
        public string SerialNumber { get; set; }
        public bool IsRoot { get; set; }
    }

    /// <summary>
    /// Each enum has a single member, which is also its default value.
    /// </summary>
    public enum EnumOSType
    {
        Android,
    }

    public enum EnumDeviceState
    {
        Online,
    }
}
