/*
 * Implements CTransport over the Windows HID API. ConnectToUSBDevice opens the device path, reads
 * its report sizes and allocates report buffers. WriteData and ReadData then exchange one report
 * each through WriteFile and ReadFile, and DisconnectFromUSBDevice closes the handle. The handle
 * and both report buffers are static, so every instance works on the same device.
 */
using System;

namespace PSoC1_USB_Bootloader_Host
{
    public class CDriver_HID : CTransport
    {
        private static IntPtr hidHandle;
        private HID_API.HIDP_CAPS hidCaps;
        private IntPtr        preparsedDataPointer;
        private static Byte[] hidInputReport;
        private static Byte[] hidOutputReport;
        private HID_API.COMMTIMEOUTS intervalTimeouts;

        public CDriver_HID()
        {
            preparsedDataPointer = new IntPtr();
        }

        public override bool ConnectToUSBDevice(string Path)
        {
            // The access mask is GENERIC_READ | GENERIC_WRITE. Read and write sharing allows other
            // handles to the same device to stay open.
            hidHandle = HID_API.CreateFile(Path, (0x80000000 | 0x40000000),
           (uint)(HID_API.FILE_SHARE_READ | HID_API.FILE_SHARE_WRITE), 0,
           (int)HID_API.FileMode.OpenExisting, 0, 0);

            intervalTimeouts = new HID_API.COMMTIMEOUTS();
            intervalTimeouts.ReadIntervalTimeout = 5000;
            intervalTimeouts.ReadTotalTimeoutConstant = 5000;
            intervalTimeouts.ReadTotalTimeoutMultiplier = 5000;
            HID_API.SetCommTimeouts(hidHandle, ref intervalTimeouts);

            //---保证打开设备为HID设备---
            if (hidHandle != HID_API.INVALID_HANDLE_VALUE)
            {
                //---Get the Input/Output report byte lengths.---
                if (HID_API.HidD_GetPreparsedData(hidHandle, ref preparsedDataPointer))
                {
                    //---获取设备能力---
                    HID_API.HidP_GetCaps(preparsedDataPointer, ref hidCaps);

                    // The buffers take their sizes from the device capabilities. WriteData and
                    // ReadData index these buffers, so ConnectToUSBDevice must succeed before
                    // either one is called.
                    hidOutputReport = new Byte[hidCaps.OutputReportByteLength];
                    hidInputReport = new Byte[hidCaps.InputReportByteLength];
                    if (hidInputReport == null || hidOutputReport == null) return false;
                }
                else return false;
                // Discards any input reports already queued on the device before the first
                // exchange.
                HID_API.HidD_FlushQueue(hidHandle);
            }
            else return false;
            return true;
        }

        public override bool DisconnectFromUSBDevice()
        {
            bool ok = HID_API.CloseHandle(hidHandle);
            return ok;
        }

        public override bool WriteData(ref byte[] dataPkt)
        {
            UInt32 BytesWritten = 0;
            // HID消息格式[或许根据CMD_BUFF_LENG<CMD_BUFF_SIZE-1会有修改]
            hidOutputReport[0] = 0;                                     //[填入无意义字符]
            // Byte 0 is report ID 0 and dataPkt fills the rest, so dataPkt needs at least
            // OutputReportByteLength - 1 bytes. With a 65-byte report, 64 data bytes are sent.
            for (int i = 1; i < hidCaps.OutputReportByteLength; i++)    //[填入数据，默认字符串大小等于OutputReportByteLength]
                hidOutputReport[i] = dataPkt[i - 1];
            //---Send the packet---
            HID_API.OVERLAPPED overlapped = new HID_API.OVERLAPPED();
            // A manual-reset event, created in the signalled state, is attached to the OVERLAPPED
            // structure and closed as soon as WriteFile returns.
            overlapped.hEvent = HID_API.CreateEvent(IntPtr.Zero, true, true, "");
            bool ok = HID_API.WriteFile(hidHandle, hidOutputReport, hidCaps.OutputReportByteLength, ref BytesWritten, ref overlapped);
            HID_API.CloseHandle(overlapped.hEvent);
            return ok;
        }
        public override bool ReadData(out byte[] statusPacket)
        {
            UInt32 BytesWritten = 0;
            statusPacket = new byte[hidCaps.InputReportByteLength];
            HID_API.OVERLAPPED overlapped = new HID_API.OVERLAPPED();
            bool readStat = false;
            readStat = HID_API.ReadFile(hidHandle, hidInputReport, hidCaps.InputReportByteLength, out BytesWritten, ref overlapped);
            HID_API.CloseHandle(overlapped.hEvent);
            // The caller gets the shared static input buffer itself, not a copy, so the next
            // ReadData overwrites what it holds.
            statusPacket = hidInputReport;
            // Accepted replies are bytes 1 and 2 both 0x20, both 0x21, or byte 0 = 0x00 with byte
            // 1 = 0x01 or 0x02. Any other reply returns false; an accepted one returns the
            // ReadFile result.
            if (statusPacket[1] != 0x20 || statusPacket[2] != 0x20)
                if (statusPacket[1] != 0x21 || statusPacket[2] != 0x21)
                    if (statusPacket[0] != 0x00 || statusPacket[1] != 0x01)
                        if (statusPacket[0] != 0x00 || statusPacket[1] != 0x02)
                            //读返回信息不对
                            return false;
            return readStat;
        }


    }
}
