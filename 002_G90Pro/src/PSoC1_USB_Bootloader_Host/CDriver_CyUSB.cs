/*
 * Implements CTransport over the CyUSB library's bulk endpoints. ConnectToUSBDevice finds the
 * device by the vendor and product ID parsed from a path and sets endpoint timeouts. WriteData and
 * ReadData then move 64-byte packets, and DisconnectFromUSBDevice drops the references. The device
 * is held in a static field, so every instance shares one connection.
 */
using System;
using CyUSB;
using System.Threading;

namespace PSoC1_USB_Bootloader_Host
{
    public class CDriver_CyUSB : CTransport
    {
        /*******************************************HID/CyUSB******************************************/
        static CyUSBDevice m_cyDevice = null;       //描述通过CyUSB连接的USB设备
        private USBDeviceList _usbDevices = null;

        public CDriver_CyUSB()
        {
        }

        /// <summary>
        /// 连接HID设备
        /// </summary>
        /// <param name="Path">设备路径</param>
        /// <returns></returns>
        public override bool ConnectToUSBDevice(string Path)
        {
            try
            {
                _usbDevices = new USBDeviceList((byte)CyConst.DEVICES_CYUSB);
                string[] parsedPath = new string[3];
                // LastIndexOf is case-sensitive. The four characters after each tag's separator
                // are read as hex, e.g. vid_1234&pid_abcd gives 0x1234 = 4660 and 0xABCD = 43981.
                int vidStart = Path.LastIndexOf("vid");
                int pidStart = Path.LastIndexOf("pid");
                string vidstr = Path.Substring(vidStart + 4, 4);
                string pidstr = Path.Substring(pidStart + 4, 4);
                m_cyDevice = _usbDevices[Convert.ToInt32(vidstr, 16), Convert.ToInt32(pidstr, 16)] as CyUSBDevice;
                if (m_cyDevice == null) return false;
                //设置设备
                m_cyDevice.BulkOutEndPt.TimeOut = 6000;
                m_cyDevice.BulkInEndPt.TimeOut = 6000;
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 断开HID设备连接
        /// </summary>
        /// <returns></returns>
        public override bool DisconnectFromUSBDevice()
        {
            // Only the references are dropped. If the device is already null, the method returns
            // false before clearing the list.
            if (m_cyDevice != null) m_cyDevice = null; else return false;
            if (_usbDevices != null) _usbDevices = null; else return false;
            return true;
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="dataPkt">待发送的数据</param>
        /// <returns></returns>
        public override bool WriteData(ref byte[] dataPkt)
        {
            // 64 bytes are always requested, whatever dataPkt's length, and each write is followed
            // by a 20 ms pause before returning.
            int dataLen = 64;   //消息长度，一直为64
            bool ok = true;
            ok &= m_cyDevice.BulkOutEndPt.XferData(ref dataPkt, ref dataLen);
            Thread.Sleep(20);
            return ok;
        }

        /// <summary>
        /// 接受数据
        /// </summary>
        /// <param name="statusPacket">存储数据数组</param>
        /// <returns></returns>
        public override bool ReadData(out byte[] statusPacket)
        {
            int dataLen = 64;                   //待读取的数据长度
            statusPacket = new byte[dataLen];   //存储收到的数据
            bool readStat = true;               //当次收发数据的状态
            readStat &= m_cyDevice.BulkInEndPt.XferData(ref statusPacket, ref dataLen); //接受来自设备返回数据
            // readStat is transfer success combined with byte 1 being 0x20. The branches below
            // then force true when byte 1 is 0x21, byte 0 is 0x01, or byte 0 is 0x02 with byte 1
            // 0x00, even if the transfer failed. Example: 00 20 after a good transfer gives true;
            // 00 22 gives false.
            readStat &= statusPacket[1] == 0x20;            //默认为繁忙状态
            if (statusPacket[1] == 0x21)
                readStat = true;
            else if (statusPacket[0] == 0x01)   // 0x01：发送失败 or 来自Command(erase)的返回
                readStat = true;
            else if(statusPacket[0] == 0x02 && statusPacket[1] == 0x00)    // 地址请求
            {
                readStat = true;
            }
            return readStat;
        }

    }
}
