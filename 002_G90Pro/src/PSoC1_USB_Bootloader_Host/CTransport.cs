/*
 * Abstract base for the USB transports, leaving ITransport's connect, disconnect, write and read
 * to each driver's overrides.
 */
namespace PSoC1_USB_Bootloader_Host
{
    public abstract class CTransport : ITransport
    {
        public abstract bool ConnectToUSBDevice(string Path);
        public abstract bool DisconnectFromUSBDevice();
        public abstract bool WriteData(ref byte[] dataPkt);
        public abstract bool ReadData(out byte[] statusPacket);
    }
}
