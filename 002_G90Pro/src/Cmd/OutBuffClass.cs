/*
 * Builds 65-byte HID commands for a mouse and sends them through MainWindow.MyHID.SendToDevice64.
 * It also sets a few Windows mouse parameters through FileIO.SystemParametersInfo. Most methods
 * are static one-shot commands: each fills a zeroed buffer from index 1 and reads its values from
 * MainWindow.MyDirEntity or CurMouseProfileIndex. Macro upload keeps state: MacroItemToBuff or
 * ListItemConvert flattens macro steps into ListBoxItemPackList and resets the packet counters.
 * DownMacro or DownPacksMacro is then called once per packet, each call sending the next chunk of
 * up to 56 bytes until a call finds nothing left. ApplyMacro chains this over a list of macros and
 * is advanced by MainWindow.MyHID.MouseProfiledown_event.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Common;

namespace G90Pro.Cmd
{
    /// <summary>
    /// An instance holds the counters of one macro upload at a time, and every upload method reads
    /// and writes the same fields. Two uploads run interleaved on one instance would mix their
    /// positions.
    /// </summary>
    public class OutBuffClass
    {
        /// <summary>
        /// Macros queued by ApplyMacro. MacroListIndex points at the one being uploaded and moves
        /// on when its last packet is done or when it fails.
        /// </summary>
        public List<Macro> Macrolist;
        public int MacroListIndex = 0;

        /// <summary>
        /// TotalLength is the 34 header bytes plus PackOffset. CalcMacroData sets it, and it goes
        /// out low byte first in packet bytes 6–7.
        /// </summary>
        public int TotalLength = 0;
        /// <summary>
        /// PackIndex is the 1-based number of the packet being built, and TotalPackIndex is the
        /// packet count returned by CalcData.
        /// </summary>
        public int PackIndex = 0;
        public int TotalPackIndex = 0;
        public int EffectiveLength = 0;
        public int Number = 0;
        /// <summary>
        /// PackOffset is the length in bytes of the flattened steps. PackOffsetIndex is the read
        /// position in ListBoxItemPackList for the next packet.
        /// </summary>
        public int PackOffset = 0;
        public int PackOffsetIndex = 0;

        public int MacroCmdType = 0;
        public int MacroID = 0;
        public string MacroName = string.Empty;
        /// <summary>
        /// Holds boxed values of mixed numeric types, one per output byte. The packet builders
        /// convert each with Convert.ToInt32 and keep its low eight bits.
        /// </summary>
        public ArrayList ListBoxItemPackList = new ArrayList();

        public MacroType MyMacroType;
        /// <summary>
        /// The MsgType that DownMacro passes to MessageBox_event when the upload finishes.
        /// </summary>
        public MsgType CurrentMsgType;

        public enum MacroType
        {
            Unused = 0,
            Solidification = 1,
            Flexible = 2,
        }

        public enum MacroSend
        {
            MacroMain = 0,
            MainWin = 1,
        }

        public const int SPIF_TELLALL = 3;
        public const int SPI_GETMOUSESPEED = 112;
        public const int SPI_SETMOUSESPEED = 113;

        /// <summary>
        /// Static, so it is shared by every instance. MacroItemToBuff sets MacroMain and
        /// ListItemConvert sets MainWin, recording which one built the current list.
        /// </summary>
        public static MacroSend CurrentSendMacro;
        public static void SwitchMode(int mode)
        {
            byte[] cmd = new byte[65];
            cmd[1] = 5;//手动切换配置情景模式命令
            cmd[2] = 0;//保留位，写0
            cmd[3] = (byte)mode;//profile的index，依次按1-4递增，若主机只支持1个情景模，应答返回0xee
            MainWindow.MyHID.SendToDevice64(cmd);
        }

        public static void GetMacro()
        {
            byte[] cmd = new byte[65];
            cmd[1] = 0xfc;
            cmd[2] = 0x02;
            MainWindow.MyHID.SendToDevice64(cmd);
        }

        public static void SynchronMouseProfile()
        {
            byte[] cmd = new byte[65];
            cmd[1] = 0x03;
            cmd[2] = 0xff;
            MainWindow.MyHID.SendToDevice64(cmd);
        }

        public event MessageBox MessageBox_event;
        /// <summary>
        /// Handlers receive a MsgType. DownMacro raises the event with CurrentMsgType after the
        /// last packet, or with Error when building a packet throws.
        /// </summary>
        public delegate void MessageBox(MsgType MyMsg);

        public enum MsgType
        {
            Error = 0,
            Success = 1,
            NoMsg = 2,
            CopyMsg = 3,
            InputNoMsg = 4,
        }

        #region 显示产品的提示
        public static void ShowMsg(string txt)
        {
            Msg dialog = new Msg(txt);
            dialog.Owner = Application.Current.MainWindow;
            dialog.ShowDialog();
        }
        #endregion
        /// <summary>
        /// Sends one button assignment for the current profile: command 2, profile index, key
        /// index, key ID and four setting bytes. The checksum over bytes 1–63 goes in byte 64.
        /// </summary>
        public static void MouseSendData(KeySetting nSetting)
        {
            byte[] buffer = new byte[65];
            buffer = new byte[65];
            buffer[1] = 2;
            buffer[2] = (byte)MainWindow.CurMouseProfileIndex;
            buffer[3] = nSetting.KeyIndex;
            buffer[4] = nSetting.KeyID;
            buffer[5] = nSetting.Byte1;
            buffer[6] = nSetting.Byte2;
            buffer[7] = nSetting.Byte3;
            buffer[8] = nSetting.Byte4;
            buffer[64] = checksum(buffer);
            MainWindow.MyHID.SendToDevice64(buffer);
        }

        /// <summary>
        /// Adds bytes 1 through 63 into a byte, so the sum wraps modulo 256; byte 0 and the
        /// checksum slot 64 are left out. Example: bytes 200 and 100 give 44.
        /// </summary>
        public static byte checksum(byte[] packet)
        {
            byte sum = 0;
            for (int i = 1; i < 64; i++)
            {
                sum += packet[i];
            }
            return sum;
        }

        #region 产品私有命令操作
        /// <summary>
        /// 获取宏头部
        /// </summary>
        /// <returns></returns>
        public static bool GetMacroHead()
        {
            byte[] cmd = new byte[65];
            cmd[1] = 0xfe;
            // The local ID list is cleared first, so afterwards it holds only what arrives after
            // this request. The method returns the result of SendToDevice64.
            MainWindow.MyHID.myMacroID.Clear();
            return MainWindow.MyHID.SendToDevice64(cmd);
        }
        /// <summary>
        /// 读取所有宏名称
        /// </summary>
        /// <returns></returns>
        public static bool GetAllMacroName()
        {
            // Builds the same request bytes as GetMacro, but returns the send result.
            byte[] cmd = new byte[65];
            cmd[1] = 0xfc;
            cmd[2] = 0x02;
            return MainWindow.MyHID.SendToDevice64(cmd);
        }
        /// <summary>
        /// 删除宏
        /// </summary>
        /// <param name="macroID"></param>
        /// <returns></returns>

        public bool DeleteMacro(int macroID)
        {
            byte[] cmd = new byte[65];
            cmd[1] = 0xfb;
            cmd[2] = (byte)(macroID);
            // macroID is 1-based here: ID 3 clears entry 2 of myMacroID. The local entry is
            // cleared before sending, whatever the send returns.
            MainWindow.MyHID.myMacroID[macroID - 1] = 0;
            return MainWindow.MyHID.SendToDevice64(cmd);
        }
        /// <summary>
        /// 获取宏数据
        /// </summary>
        /// <param name="macroID"></param>
        /// <returns></returns>
        public static bool GetMacroData(int macroID)
        {
            byte[] cmd = new byte[65];
            cmd[1] = 0xfc;
            cmd[2] = 0x01;
            // Same command byte as GetAllMacroName, with sub-byte 0x01 and the macro ID in byte 3.
            cmd[3] = (byte)macroID;
            return MainWindow.MyHID.SendToDevice64(cmd);
        }
        #endregion

        /// <summary>
        /// Flattens the ListBox steps into ListBoxItemPackList and resets the counters, so the next
        /// DownMacro call starts at packet 1. An exception is shown in a message box rather than
        /// passed on, and the list keeps whatever was added before it.
        /// </summary>
        public void MacroItemToBuff(ListBox listMacroData)
        {
            try
            {
                // PackOffset counts event bytes only; the name and header are added when the first
                // packet is built. The upload reads from the first byte, also after one that got no
                // acknowledgement and stopped mid-list.
                PackOffset = 0;
                PackOffsetIndex = 0;
                ListBoxItemPackList.Clear();
                CurrentSendMacro = MacroSend.MacroMain;

                foreach (LayerItem item in listMacroData.Items)
                {
                    // Step types not listed below add nothing and are skipped. Every listed step
                    // ends with the byte 1 and a 16-bit delay, high byte first: a delay of 300
                    // gives 1, 44.
                    switch (item.EventType)
                    {
                        case 2:
                        case 3:
                            {
                                // Key steps of types 2 and 3 store the index that
                                // ConvertKey.ToIndex returns. Types 4 and 5 store KeyValue as it
                                // is.
                                int keyCode = ConvertKey.ToIndex((byte)item.KeyValue);
                                ListBoxItemPackList.Add(item.EventType);
                                ListBoxItemPackList.Add(keyCode);

                                var delayHigh = (byte)(item.Delay >> 8);
                                var delayLow = (byte)item.Delay;
                                ListBoxItemPackList.Add(1);
                                ListBoxItemPackList.Add(delayHigh);
                                ListBoxItemPackList.Add(delayLow);
                                PackOffset += 5;
                            }
                            break;
                        case 4:
                        case 5:
                            {
                                ListBoxItemPackList.Add(item.EventType);
                                ListBoxItemPackList.Add(item.KeyValue);

                                var delayHigh = (byte)(item.Delay >> 8);
                                var delayLow = (byte)item.Delay;
                                ListBoxItemPackList.Add(1);
                                ListBoxItemPackList.Add(delayHigh);
                                ListBoxItemPackList.Add(delayLow);
                                PackOffset += 5;
                            }
                            break;
                        case 6:
                            {
                                // Convert.ToInt16 throws OverflowException outside −32768..32767,
                                // which lands in the catch below. Offsets go out low byte first: X
                                // = −5 is stored as −5 and −1, and is sent as 0xFB and 0xFF.
                                var pointX = Convert.ToInt16(item.PointX);
                                var pointY = Convert.ToInt16(item.PointY);
                                ListBoxItemPackList.Add(6);

                                //鼠标位移量X，低字节在前，高字节在后
                                ListBoxItemPackList.Add(pointX);
                                ListBoxItemPackList.Add(pointX >> 8);
                                //鼠标位移量y，低字节在前，高字节在后
                                ListBoxItemPackList.Add(pointY);
                                ListBoxItemPackList.Add(pointY >> 8);

                                var delayHigh = (byte)(item.Delay >> 8);
                                var delayLow = (byte)item.Delay;
                                ListBoxItemPackList.Add(1);
                                ListBoxItemPackList.Add(delayHigh);
                                ListBoxItemPackList.Add(delayLow);
                                // The type byte, four offset bytes and three delay bytes make 8
                                // bytes.
                                PackOffset += 8;
                            }
                            break;
                        case 8:
                        case 9:
                            {
                                ListBoxItemPackList.Add(item.EventType);
                                var delayHigh = (byte)(item.Delay >> 8);
                                var delayLow = (byte)item.Delay;
                                ListBoxItemPackList.Add(1);
                                ListBoxItemPackList.Add(delayHigh);
                                ListBoxItemPackList.Add(delayLow);
                                // The type byte and three delay bytes make 4 bytes. Example: one
                                // key step and one type-8 step give PackOffset 9.
                                PackOffset += 4;
                            }
                            break;
                    }
                }

                // PackIndex 0 makes the first CalcMacroData call produce packet 1, which is the
                // one that adds the name and header.
                PackIndex = 0;
                TotalPackIndex = 0;
                TotalLength = 0;
            }
            catch (Exception ex)
            {
                // Written with its full namespace because the class's own MessageBox delegate
                // hides this name.
                System.Windows.MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Moves to the next packet and recomputes the count and the total. Both senders call it
        /// first, once per packet.
        /// </summary>
        public void CalcMacroData()
        {
            PackIndex++;
            TotalPackIndex = CalcData();
            // 34 is the header in front of the steps: the name area, then two zeros and the two
            // length bytes inserted at list positions 30–33.
            TotalLength = 34 + PackOffset;
        }

        /// <summary>
        /// Sends one upload packet per call. The first call after MacroItemToBuff sends packet 1,
        /// and later calls continue from PackOffsetIndex. Layout: byte 1 command, 2 macro ID, 3
        /// fixed 0x02, 4 packet number, 5 packet count, 6–7 total length low byte first, 8 data
        /// byte count, 9 onward data.
        /// </summary>
        public void DownMacro(byte success)
        {
            try
            {
                // Data always starts at byte 9, which leaves room for at most 56 bytes up to index
                // 64.
                int writeIndex = 9;

                //成功返回时继续推送数据
                CalcMacroData();
                byte[] packet = new byte[65];
                packet[1] = 0xfd;
                packet[2] = (byte)MacroID;
                packet[3] = 0x02;
                packet[4] = (byte)PackIndex;
                packet[5] = (byte)TotalPackIndex;
                packet[6] = (byte)TotalLength;
                packet[7] = (byte)(TotalLength >> 8);

                //头包
                if (PackIndex == 1)
                {
                    // The name bytes are put in front of the steps only for packet 1, so the list
                    // then holds name, header and steps in send order. The header inserts below
                    // use the fixed positions 30–33, so they come right after the name when
                    // Changecode returns 30 bytes.
                    var nameBytes = ConvertKey.Changecode(MacroName);
                    for (int i = 0; i < nameBytes.Length; i++)
                    {
                        ListBoxItemPackList.Insert(i, nameBytes[i]);
                    }

                    // Two zeros, then PackOffset low byte first. Example: PackOffset 300 gives 44
                    // and 1.
                    ListBoxItemPackList.Insert(30, 0);
                    ListBoxItemPackList.Insert(31, 0);
                    ListBoxItemPackList.Insert(32, PackOffset);
                    ListBoxItemPackList.Insert(33, PackOffset >> 8);

                    // These are packet bytes 39–42, where list positions 30–33 are copied (9 + 30
                    // = 39). The copy loop writes the same values over them.
                    packet[39] = 0;
                    packet[40] = 0;
                    packet[41] = (byte)PackOffset;
                    packet[42] = (byte)(PackOffset >> 8);

                    writeIndex = 9;
                    // Caps the first chunk at 56. Example: a 30-byte name, 4 header bytes and 10
                    // step bytes make 44 entries, all sent in one packet.
                    if (ListBoxItemPackList.Count > 56)
                        packet[8] = 56;
                    else
                        packet[8] = (byte)ListBoxItemPackList.Count;
                }
                else//子包
                {
                    // Later packets take what is left from PackOffsetIndex, up to 56. Once every
                    // entry has been sent, this count is 0.
                    if (((ListBoxItemPackList.Count - PackOffsetIndex) > 56))
                        packet[8] = 56;
                    else
                        packet[8] = (byte)(ListBoxItemPackList.Count - PackOffsetIndex);
                }

                // A count of zero means the previous call sent the last bytes, so this call ends
                // the upload instead of sending.
                if (packet[8] != 0)
                {
                    // Both branches copy the same way: the chunk starts at PackOffsetIndex, and
                    // that index moves past it.
                    if (PackIndex < TotalPackIndex)
                    {
                        for (int i = 0; i < packet[8]; i++)
                        {
                            // The byte cast keeps the low eight bits of each value, so −1 becomes
                            // 0xFF.
                            packet[writeIndex] = (byte)Convert.ToInt32(ListBoxItemPackList[PackOffsetIndex]);
                            writeIndex++;
                            PackOffsetIndex++;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < packet[8]; i++)
                        {
                            packet[writeIndex] = (byte)Convert.ToInt32(ListBoxItemPackList[PackOffsetIndex]);
                            writeIndex++;
                            PackOffsetIndex++;
                        }
                    }

                    // Nothing here waits for a reply; the next packet is built only when DownMacro
                    // is called again.
                    MainWindow.MyHID.SendToDevice64(packet);
                }
                else
                {
                    // Resets the read position and reports completion to MessageBox_event with
                    // CurrentMsgType.
                    PackOffsetIndex = 0;
                    MessageBox_event(CurrentMsgType);
                }
            }
            catch (Exception ex)
            {
                // Any failure while building or sending is reported as Error, if a handler is
                // attached.
                MessageBox_event?.Invoke(MsgType.Error);
            }
        }
        /// <summary>
        /// Ceiling of (PackOffset + 34) / 56. Example: PackOffset 10 gives 44 bytes, which is 1
        /// packet. PackOffset 100 gives 134 bytes, which is 2 full packets plus 22 bytes, so 3.
        /// </summary>
        public int CalcData()
        {
            int fullPacks = (PackOffset + 34) / 56;
            return ((PackOffset + 34) % 56) != 0 ? (fullPacks + 1) : fullPacks;
        }
        /// <summary>
        /// Sets the report rate for the current profile. The rate is cast to a byte, so only values
        /// up to 255 arrive unchanged.
        /// </summary>
        public static void SettingRP()
        {
            byte[] mBuffer = new byte[65];
            mBuffer[1] = 0x04;//来自主机的命令
            mBuffer[2] = (byte)(0x02);//子命令命令
            mBuffer[3] = (byte)MainWindow.CurMouseProfileIndex;//配置文件索引
            mBuffer[4] = (byte)(MainWindow.MyDirEntity.ReportRate);
            MainWindow.MyHID.SendToDevice64(mBuffer);
        }
        /// <summary>
        /// Requests the data of one profile. SynchronMouseProfile sends the same command byte with
        /// 0xff in this position.
        /// </summary>
        public static void GetCurrentProfileData(int currentprofile)
        {
            byte[] mBuffer = new byte[65];
            mBuffer[1] = 0x03;//来自主机的命令
            mBuffer[2] = (byte)currentprofile;
            MainWindow.MyHID.SendToDevice64(mBuffer);
        }
        /// <summary>
        /// Writes all five DPI levels, 0–4, one packet each with a 100 ms pause. Level lv is held
        /// back and sent last, after CurrentDPILv is set. Example: lv = 2 sends levels 0, 1, 3, 4,
        /// then 2. The calling thread is blocked about 600 ms in all.
        /// </summary>
        public static void SettingDPI(int lv)
        {

            byte dpiX = 0;
            byte dpiY = 0;
            byte[] mBuffer;
            for (int i = 0; i <= 4; i++)
            {
                mBuffer = new byte[65];
                mBuffer[1] = 0x04;//来自主机的命令
                mBuffer[2] = (byte)(0x01);//子命令命令
                mBuffer[3] = 0;//配置文件索引
                mBuffer[4] = (byte)i;

                switch (i)
                {
                    case 0:
                        // Each DPI value is cast to a byte, so a value above 255 keeps only its
                        // low eight bits.
                        mBuffer[5] = (byte)MainWindow.MyDirEntity.DPI1_X;
                        mBuffer[6] = (byte)MainWindow.MyDirEntity.DPI1_Y;
                        break;
                    case 1:
                        mBuffer[5] = (byte)MainWindow.MyDirEntity.DPI2_X;
                        mBuffer[6] = (byte)MainWindow.MyDirEntity.DPI2_Y;
                        break;
                    case 2:
                        mBuffer[5] = (byte)MainWindow.MyDirEntity.DPI3_X;
                        mBuffer[6] = (byte)MainWindow.MyDirEntity.DPI3_Y;
                        break;
                    case 3:
                        mBuffer[5] = (byte)MainWindow.MyDirEntity.DPI4_X;
                        mBuffer[6] = (byte)MainWindow.MyDirEntity.DPI4_Y;
                        break;
                    case 4:
                        mBuffer[5] = (byte)MainWindow.MyDirEntity.DPI5_X;
                        mBuffer[6] = (byte)MainWindow.MyDirEntity.DPI5_Y;
                        break;
                    default:
                        break;
                }

                // The selected level's values are kept for the final packet; the pause still runs
                // for that level.
                if (i == lv)
                {
                    dpiX = mBuffer[5];
                    dpiY = mBuffer[6];
                }
                else
                    MainWindow.MyHID.SendToDevice64(mBuffer);
                System.Threading.Thread.Sleep(100);
            }
            // If lv is outside 0–4, no level matches and the final packet carries lv with both
            // values 0.
            MainWindow.MyDirEntity.CurrentDPILv = lv;//切换命令

            byte[] info = new byte[65];
            info[1] = 0x04;//来自主机的命令
            info[2] = (byte)(0x01);//子命令命令
            info[3] = 0;//配置文件索引
            info[4] = (byte)lv;
            info[5] = dpiX;
            info[6] = dpiY;
            MainWindow.MyHID.SendToDevice64(info);
            Debug.WriteLine("接收:" + MainWindow.MyDirEntity.DPI1_X + "  " + MainWindow.MyDirEntity.DPI2_X + "  " + MainWindow.MyDirEntity.DPI3_X + "   " + MainWindow.MyDirEntity.DPI4_X + "  " + MainWindow.MyDirEntity.DPI5_X);
            System.Threading.Thread.Sleep(100);
        }
        /// <summary>
        /// Sends the five SwitchDPIXY entries in bytes 3–7. The array needs at least five entries,
        /// or indexing throws.
        /// </summary>
        public static void SettingDPIXY()
        {
            byte[] mBuffer = new byte[65];
            mBuffer[1] = 0x04;//来自主机的命令
            mBuffer[2] = (byte)(0x05);//子命令命令
            mBuffer[3] = (byte)(MainWindow.MyDirEntity.SwitchDPIXY[0]);
            mBuffer[4] = (byte)(MainWindow.MyDirEntity.SwitchDPIXY[1]);
            mBuffer[5] = (byte)(MainWindow.MyDirEntity.SwitchDPIXY[2]);
            mBuffer[6] = (byte)(MainWindow.MyDirEntity.SwitchDPIXY[3]);
            mBuffer[7] = (byte)(MainWindow.MyDirEntity.SwitchDPIXY[4]);
            MainWindow.MyHID.SendToDevice64(mBuffer);
            System.Threading.Thread.Sleep(100);
        }
        /// <summary>
        /// Sends the level alone, with byte 3 fixed at 0x02 where SettingDPI puts profile index 0.
        /// </summary>
        public static void SettingDPISwitch(byte lv)
        {
            byte[] mBuffer = new byte[65];
            mBuffer[1] = 0x04;//来自主机的命令
            mBuffer[2] = (byte)(0x01);//子命令命令
            mBuffer[3] = (byte)0x02;
            mBuffer[4] = lv;
            MainWindow.MyHID.SendToDevice64(mBuffer);
            System.Threading.Thread.Sleep(100);
        }
        /// <summary>
        /// Sends both light channel arrays back to back from byte 6, with their combined length in
        /// byte 5 and the checksum in byte 64. Example: lengths 3 and 2 give a count of 5 and data
        /// in bytes 6–10.
        /// </summary>
        public static void SettingLight()
        {
            byte[] mBuffer = new byte[65];
            mBuffer[1] = 0x25;
            mBuffer[2] = 0X00;//选择要设置的配置文件
            mBuffer[3] = 0X01;//设置哪个配置文件
            mBuffer[4] = 0X01;//指示灯通道开关设置
            mBuffer[5] = (byte)(MainWindow.MyDirEntity.Light_Type_Data_1.Length + MainWindow.MyDirEntity.Light_Type_Data_2.Length);//指示灯通道数量
            // The two arrays together must fit in bytes 6–63. A 59th entry would land in byte 64
            // and be replaced by the checksum, and any more would throw IndexOutOfRangeException.
            int byteIndex = 6;
            for (int i = 0; i < MainWindow.MyDirEntity.Light_Type_Data_1.Length; i++, byteIndex++)
            {
                mBuffer[byteIndex] = MainWindow.MyDirEntity.Light_Type_Data_1[i];
            }
            for (int j = 0; j < MainWindow.MyDirEntity.Light_Type_Data_2.Length; j++, byteIndex++)
            {
                mBuffer[byteIndex] = MainWindow.MyDirEntity.Light_Type_Data_2[j];
            }
            mBuffer[64] = checksum(mBuffer);


            MainWindow.MyHID.SendToDevice64(mBuffer);
            // Writes every byte of the sent buffer, including the zero at index 0, in decimal to
            // the debug output.
            string dump = string.Empty;

            for (int k = 0; k < mBuffer.Length; k++)
            {
                dump = dump + mBuffer[k].ToString() + " ";
            }
            Debug.WriteLine(dump);
            System.Threading.Thread.Sleep(100);
        }

        public static void SettingBrightness(byte Brightness)
        {
            byte[] mBuffer = new byte[65];
            mBuffer[1] = 0x26;
            mBuffer[2] = 0X00;//选择要设置的配置文件
            // Brightness goes into byte 3 as given, with no range check.
            mBuffer[3] = Brightness;//亮度
            MainWindow.MyHID.SendToDevice64(mBuffer);
            System.Threading.Thread.Sleep(100);
        }

        public static void WheelSetting(bool CheckPag, int TempWheelSpeed)
        {
            // When CheckPag is set, −1 replaces TempWheelSpeed for both calls.
            if (CheckPag) TempWheelSpeed = -1;
            // The same action is set twice: first with the value also passed by reference, then
            // with 0 in that place. SPIF_TELLALL is passed as the flags both times.
            FileIO.SystemParametersInfo(105, TempWheelSpeed, ref TempWheelSpeed, SPIF_TELLALL);
            FileIO.SystemParametersInfo(105, TempWheelSpeed, 0, SPIF_TELLALL);
        }
        public static void SetMousePointParam(int MousePoint)
        {
            // The speed is passed directly as the last-but-one argument, with 0 for the integer
            // parameter and the flags.
            FileIO.SystemParametersInfo(SPI_SETMOUSESPEED, 0, MousePoint, 0);
        }
        public static void SetMousePrecision(bool IsPoint)
        {
            int IsEnable = IsPoint ? 1 : 0;

            // Only the third element of the array carries the setting; the first two stay 0.
            FileIO.SystemParametersInfo(0x0004, 0, new int[] { 0, 0, IsEnable }, 0);
        }
        public static void DoubleClickSetting(int CL)
        {
            // CL goes in as the integer parameter, with SPIF_TELLALL as the flags.
            FileIO.SystemParametersInfo(0x0020, CL, 0, SPIF_TELLALL);
        }
        public static void GetMacroLeight()
        {
            byte[] mBuffer = new byte[65];
            mBuffer[1] = 0xfa;
            mBuffer[2] = 0x01;//查询宏灯命令
            MainWindow.MyHID.SendToDevice64(mBuffer);
        }
        public static void DefaultFuc(byte ID, byte Mode)
        {
            byte[] mBuffer = new byte[65];
            mBuffer[1] = 0x07;
            // ID and Mode are sent in bytes 2 and 3 as given.
            mBuffer[2] = ID;//恢复默认
            mBuffer[3] = Mode;//恢复出厂设置,宏恢复默认设置
            MainWindow.MyHID.SendToDevice64(mBuffer);
        }
        /// <summary>
        /// Flattens steps the same way as MacroItemToBuff, but reads an ObservableCollection and
        /// marks MainWin. Unlike MacroItemToBuff, it rethrows a failure, so MacroPacks and its
        /// caller see it.
        /// </summary>
        public void ListItemConvert(ObservableCollection<LayerItem> MacroLayers)
        {
            try
            {
                PackOffset = 0;
                PackOffsetIndex = 0;
                ListBoxItemPackList.Clear();
                CurrentSendMacro = MacroSend.MainWin;

                foreach (LayerItem item in MacroLayers)
                {
                    switch (item.EventType)
                    {
                        case 2:
                        case 3:
                            {
                                int keyCode = ConvertKey.ToIndex((byte)item.KeyValue);
                                ListBoxItemPackList.Add(item.EventType);
                                ListBoxItemPackList.Add(keyCode);

                                var delayHigh = (byte)(item.Delay >> 8);
                                var delayLow = (byte)item.Delay;
                                ListBoxItemPackList.Add(1);
                                ListBoxItemPackList.Add(delayHigh);
                                ListBoxItemPackList.Add(delayLow);
                                PackOffset += 5;
                            }
                            break;
                        case 4:
                        case 5:
                            {
                                ListBoxItemPackList.Add(item.EventType);
                                ListBoxItemPackList.Add(item.KeyValue);

                                var delayHigh = (byte)(item.Delay >> 8);
                                var delayLow = (byte)item.Delay;
                                ListBoxItemPackList.Add(1);
                                ListBoxItemPackList.Add(delayHigh);
                                ListBoxItemPackList.Add(delayLow);
                                PackOffset += 5;
                            }
                            break;
                        case 6:
                            {
                                var pointX = Convert.ToInt16(item.PointX);
                                var pointY = Convert.ToInt16(item.PointY);
                                ListBoxItemPackList.Add(6);

                                //鼠标位移量X，低字节在前，高字节在后
                                ListBoxItemPackList.Add(pointX);
                                ListBoxItemPackList.Add(pointX >> 8);
                                //鼠标位移量y，低字节在前，高字节在后
                                ListBoxItemPackList.Add(pointY);
                                ListBoxItemPackList.Add(pointY >> 8);

                                var delayHigh = (byte)(item.Delay >> 8);
                                var delayLow = (byte)item.Delay;
                                ListBoxItemPackList.Add(1);
                                ListBoxItemPackList.Add(delayHigh);
                                ListBoxItemPackList.Add(delayLow);
                                PackOffset += 8;
                            }
                            break;
                        case 8:
                        case 9:
                            {
                                ListBoxItemPackList.Add(item.EventType);
                                var delayHigh = (byte)(item.Delay >> 8);
                                var delayLow = (byte)item.Delay;
                                ListBoxItemPackList.Add(1);
                                ListBoxItemPackList.Add(delayHigh);
                                ListBoxItemPackList.Add(delayLow);
                                PackOffset += 4;
                            }
                            break;
                    }
                }

                PackIndex = 0;
                TotalPackIndex = 0;
                TotalLength = 0;
            }
            catch (Exception ex)
            {
                // A step that cannot be converted, such as a move offset outside Int16, stops
                // this macro: the partly built list is not sent.
                throw;
            }
        }

        #region 切换配置情景文件的同时，发送其他设置命令
        /// <summary>
        /// Hooks DownPacksMacro to the device event, so each event sends the next packet, then
        /// starts with the first macro of list. Removing the handler before adding it keeps a
        /// single subscription when ApplyMacro runs again.
        /// </summary>
        public void ApplyMacro(List<Macro> list)
        {
            MainWindow.MyHID.MouseProfiledown_event -= new Common.HIDCommonClass.MouseProfileMacroDown(DownPacksMacro);
            MainWindow.MyHID.MouseProfiledown_event += new Common.HIDCommonClass.MouseProfileMacroDown(DownPacksMacro);
            // Resetting the index and replacing the list means a new call takes over any upload
            // still in progress.
            MacroListIndex = 0;

            Macrolist = list;
            MacroPacks();
        }

        /// <summary>
        /// Starts the macro at MacroListIndex: it copies the ID, name and number, flattens the
        /// layers and sends packet 1, and further packets come through the event. Past the end of
        /// the list it waits 300 ms and requests the macro head.
        /// </summary>
        public void MacroPacks()
        {
            try
            {
                if (MacroListIndex < Macrolist.Count)
                {
                    Macro macro = Macrolist[MacroListIndex];
                    MacroID = macro.MacroID;
                    MacroName = macro.MacroName;
                    Number = macro.Number;
                    MacroCmdType = 1;
                    ListItemConvert(macro.MacroItemData.MacroLayers);
                    DownPacksMacro(1);
                }
                else
                {
                    //发送完毕后，主动获取空闲宏序号
                    Thread.Sleep(300);
                    GetMacroHead();
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                // Rethrown after logging. When called from DownPacksMacro's normal end, the
                // exception reaches that method's catch and the macro is skipped. When called from
                // ApplyMacro, it reaches ApplyMacro's caller.
                throw;
            }
        }

        /// <summary>
        /// Event-driven form of DownMacro with the same packet layout. The difference is at the
        /// end: a count of zero moves on to the next macro instead of raising MessageBox_event.
        /// </summary>
        public void DownPacksMacro(byte success)
        {
            try
            {
                int writeIndex = 9;

                //成功返回时继续推送数据
                CalcMacroData();
                byte[] packet = new byte[65];
                packet[1] = 0xfd;
                packet[2] = (byte)MacroID;
                packet[3] = 0x02;
                packet[4] = (byte)PackIndex;
                packet[5] = (byte)TotalPackIndex;
                packet[6] = (byte)TotalLength;
                packet[7] = (byte)(TotalLength >> 8);
                //头包
                if (PackIndex == 1)
                {
                    var nameBytes = ConvertKey.Changecode(MacroName);
                    for (int i = 0; i < nameBytes.Length; i++)
                    {
                        ListBoxItemPackList.Insert(i, nameBytes[i]);
                    }

                    ListBoxItemPackList.Insert(30, 0);
                    ListBoxItemPackList.Insert(31, 0);
                    ListBoxItemPackList.Insert(32, PackOffset);
                    ListBoxItemPackList.Insert(33, PackOffset >> 8);

                    packet[39] = 0;
                    packet[40] = 0;
                    packet[41] = (byte)PackOffset;
                    packet[42] = (byte)(PackOffset >> 8);

                    writeIndex = 9;
                    if (ListBoxItemPackList.Count > 56)
                        packet[8] = 56;
                    else
                        packet[8] = (byte)ListBoxItemPackList.Count;
                }
                else//子包
                {
                    if (((ListBoxItemPackList.Count - PackOffsetIndex) > 56))
                        packet[8] = 56;
                    else
                        packet[8] = (byte)(ListBoxItemPackList.Count - PackOffsetIndex);
                }

                if (packet[8] != 0)
                {
                    if (PackIndex < TotalPackIndex)
                    {
                        for (int i = 0; i < packet[8]; i++)
                        {
                            packet[writeIndex] = (byte)Convert.ToInt32(ListBoxItemPackList[PackOffsetIndex]);
                            writeIndex++;
                            PackOffsetIndex++;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < packet[8]; i++)
                        {
                            packet[writeIndex] = (byte)Convert.ToInt32(ListBoxItemPackList[PackOffsetIndex]);
                            writeIndex++;
                            PackOffsetIndex++;
                        }
                    }
                    MainWindow.MyHID.SendToDevice64(packet);
                }
                else
                {
                    PackOffsetIndex = 0;
                    // MacroPacks sends the next macro's first packet from inside this handler, so
                    // the following event continues with that macro.
                    MacroListIndex++;
                    MacroPacks();
                }
            }
            catch (Exception ex)
            {
                // A macro that fails is reported and left out, and the upload goes on with the next
                // one. This can run on the device's reader thread, so the message goes through the UI.
                Application.Current.Dispatcher.BeginInvoke(new Action(() => ShowMsg(MyXml.liCurrentLan[150])));
                // Same reset and advance as the normal end, so the rest of the failed macro's
                // packets are never sent.
                PackOffsetIndex = 0;
                MacroListIndex++;
                MacroPacks();
            }
        }
        #endregion
    }
}
