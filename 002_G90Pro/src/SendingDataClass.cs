/*
 * Turns the profile held in MainWindow.MainProfileEntity into HID reports and sends them through
 * MainWindow.MyHID.SendToDevice64, with Thread.Sleep pauses between reports. SendKeyData drives
 * the key path. For each nonzero entry of MacroRelationByte it sends that macro through
 * SendUsingMacro, which packs it with MacroItemToBuff and ChangLongDelayTime. It then sends a
 * report with 18 in byte 1 and finally the key table through SendingKeyUsingByte. The static
 * KeyMacroIndex carries the slot number from SendKeyData into SendUsingMacro, so a call outside
 * that loop sends whatever slot was last set. The other methods each build short settings reports,
 * except ChangeColorTodate, which only scales a value.
 */
using G90Pro.Cmd;
using System;
using System.Collections;
using System.Linq;
using System.Threading;

namespace G90Pro
{
    public class SendingDataClass
    {
        keyASCII MyASCII = new keyASCII();
        public SendingDataClass()
        {
        }

        //List save data of a key
        public static ArrayList OneMacroDataList = new ArrayList();

        //The index of array, is used to send basic key related data
        private static int KeyMacroIndex = 0;

        //send basic key data
        public static void SendKeyData()
        {
            // Slot numbers start at 1. The counter is reset here and raised before each
            // SendUsingMacro call, so the first nonzero relation goes out as slot 1, the second as
            // slot 2, and so on. Example: MacroRelationByte {0, 4, 0, 7} sends macro 4 as slot 1
            // and macro 7 as slot 2.
            KeyMacroIndex = 0;
            for (int i = 0; i < MainWindow.MainProfileEntity.MacroRelationByte.Length; i++)
            {
                // A zero entry means no macro is bound at that position, so only nonzero entries
                // send a macro and take a slot.
                if (MainWindow.MainProfileEntity.MacroRelationByte[i] != 0x0)
                {
                    KeyMacroIndex++;
                    SendUsingMacro(i);
                    // This 20 ms pause comes after each whole macro, on top of the pauses between
                    // reports inside SendUsingMacro.
                    Thread.Sleep(20);
                }
            }
            // After all macros, a 9-byte report goes out with 18 in byte 1 and zeros in every
            // other byte; bytes 7 and 8 stay zero as allocated.
            byte[] inData = new byte[9];

            inData[0] = 0x0;
            inData[1] = 18;
            inData[2] = 0x0;
            inData[3] = 0x0;
            inData[4] = 0x0;
            inData[5] = 0x0;
            inData[6] = 0x0;

            MainWindow.MyHID.SendToDevice64(inData);
            Thread.Sleep(30);
            // The key table goes last, after every macro whose slot number it refers to has been
            // sent.
            SendingKeyUsingByte();
        }

        //send key related Byte
        public static void SendingKeyUsingByte()
        {
            // This recounts the nonzero relations in the same order as SendKeyData, so the slot
            // written for position i equals the KeyMacroIndex its macro was sent under. Relation
            // position i belongs to Key_List[i - 1], whose UsingByte[2] takes the slot. Example:
            // with {0, 4, 0, 7}, Key_List[0].UsingByte[2] becomes 1 and Key_List[2].UsingByte[2]
            // becomes 2. Keys with a zero relation keep whatever byte 2 they already had.
            int index = 0;
            for (int i = 0; i < MainWindow.MainProfileEntity.MacroRelationByte.Length; i++)
            {
                if (MainWindow.MainProfileEntity.MacroRelationByte[i] != 0x0)
                {
                    index++;
                    MainWindow.MainProfileEntity.Key_List[i-1].UsingByte[2] = (byte)index;
                }
            }
            // Byte 0 stays zero. Bytes 1 to 28 take four UsingByte values for each of seven keys,
            // and bytes 29 to 32 stay zero.
            byte[] inData = new byte[33];      

            int dataIndex = 1;
            // Keys go out in the order 0, 1, 2, 5, 6, 3, 4. This loop fills bytes 1-12 from
            // Key_List[0..2]. The second loop maps i = 3, 4 to Key_List[5] and [6] at bytes 13-20.
            // The third maps i = 5, 6 to Key_List[3] and [4] at bytes 21-28. Changing the offsets
            // i + 2 or i - 2 moves keys to other places in the report.
            for (int i = 0; i < 3; i++)
            {
                inData[dataIndex] = MainWindow.MainProfileEntity.Key_List[i].UsingByte[0];
                dataIndex++;
                inData[dataIndex] = MainWindow.MainProfileEntity.Key_List[i].UsingByte[1];
                dataIndex++;
                inData[dataIndex] = MainWindow.MainProfileEntity.Key_List[i].UsingByte[2];
                dataIndex++;
                inData[dataIndex] = MainWindow.MainProfileEntity.Key_List[i].UsingByte[3];
                dataIndex++;
            }
            for (int i = 3; i < 5; i++)
            {
                inData[dataIndex] = MainWindow.MainProfileEntity.Key_List[i + 2].UsingByte[0];
                dataIndex++;
                inData[dataIndex] = MainWindow.MainProfileEntity.Key_List[i + 2].UsingByte[1];
                dataIndex++;
                inData[dataIndex] = MainWindow.MainProfileEntity.Key_List[i + 2].UsingByte[2];
                dataIndex++;
                inData[dataIndex] = MainWindow.MainProfileEntity.Key_List[i + 2].UsingByte[3];
                dataIndex++;
            }
            for (int i = 5; i < 7; i++)
            {
                inData[dataIndex] = MainWindow.MainProfileEntity.Key_List[i - 2].UsingByte[0];
                dataIndex++;
                inData[dataIndex] = MainWindow.MainProfileEntity.Key_List[i - 2].UsingByte[1];
                dataIndex++;
                inData[dataIndex] = MainWindow.MainProfileEntity.Key_List[i - 2].UsingByte[2];
                dataIndex++;
                inData[dataIndex] = MainWindow.MainProfileEntity.Key_List[i - 2].UsingByte[3];
                dataIndex++;
            }
            bool sent = MainWindow.MyHID.SendToDevice64(inData);
            Thread.Sleep(20);
            // A second 33-byte report follows, with fixed values at bytes 11, 15, 25, 27, 29 and
            // 31 and zeros elsewhere. Nothing in it comes from the profile.
            inData = new byte[33];
            inData[0 + 11] = 0x10;
            inData[0 + 15] = 0x2E;
            inData[0 + 25] = 0x04;
            inData[0 + 27] = 0x01;
            inData[0 + 29] = 0x04;
            inData[0 + 31] = 0x02;
            sent = MainWindow.MyHID.SendToDevice64(inData);

        }

        //the method about choose key
        public static void SendDeleMacroKeyData(ArrayList DeleteKeyList)
        {
            // Resends every bound macro and the whole key table from the current profile through
            // SendKeyData.
            SendKeyData();
        }

        //send the buttons that useing macro
        public static void SendUsingMacro(int relationIndex)
        {
            // Sends one macro as a header report followed by the 512-byte buffer from
            // MacroItemToBuff, split into 16 reports of 32 bytes. The slot number in the header
            // comes from KeyMacroIndex, which SendKeyData sets just before each call.
            byte[] buff = new byte[512];
            // The relation entry is a byte, so a bound key refers to a macro ID from 1 to 255.
            int macroId = MainWindow.MainProfileEntity.MacroRelationByte[relationIndex];
            // Every nonzero ID in MacroRelationByte must match a macro in MarcoNames.
            // Otherwise Find returns null, and MacroItemToBuff fails when it reads RepeateTime.
            Macro macro = MainTab.MacroMain.MarcoNames.ToList().Find(m => m.MacroID == macroId);
            buff = MacroItemToBuff(macro);
            // The header carries 19 in byte 1 and the slot number in byte 2; every other byte is
            // zero.
            byte[] inData = new byte[9];
            inData[1] = 19;
            inData[2] = (byte)KeyMacroIndex;
            inData[3] = 0x00;
            inData[4] = 0x00;
            inData[5] = 0x00;
            inData[6] = 0x00;

            MainWindow.MyHID.SendToDevice64(inData);

            Thread.Sleep(20);

            // Each data report copies 32 buffer bytes into positions 1 to 32 and leaves byte 0
            // zero. One array is reused for all of them, which works because every copy overwrites
            // all 32 data positions. Offsets run 0, 32, …, 480, so the 16 reports cover the whole
            // buffer, zero padding included.
            byte[] chunk = new byte[33];
            Array.Copy(buff, 0, chunk, 1, 32);
            bool sent = MainWindow.MyHID.SendToDevice64(chunk);
            Thread.Sleep(20);

            Array.Copy(buff, 32, chunk, 1, 32);
            sent = MainWindow.MyHID.SendToDevice64(chunk);
            Thread.Sleep(20);

            Array.Copy(buff, 64, chunk, 1, 32);
            sent = MainWindow.MyHID.SendToDevice64(chunk);
            Thread.Sleep(20);
            Array.Copy(buff, 96, chunk, 1, 32);
            sent = MainWindow.MyHID.SendToDevice64(chunk);
            Thread.Sleep(20);

            Array.Copy(buff, 128, chunk, 1, 32);
            sent = MainWindow.MyHID.SendToDevice64(chunk);
            Thread.Sleep(20);

            Array.Copy(buff, 160, chunk, 1, 32);
            sent = MainWindow.MyHID.SendToDevice64(chunk);
            Thread.Sleep(20);
            Array.Copy(buff, 192, chunk, 1, 32);
            sent = MainWindow.MyHID.SendToDevice64(chunk);
            Thread.Sleep(20);
            Array.Copy(buff, 224, chunk, 1, 32);
            sent = MainWindow.MyHID.SendToDevice64(chunk);
            // After the eighth report, which ends the first 256 bytes, the pause is 30 ms instead
            // of 20 ms.
            Thread.Sleep(30);

            Array.Copy(buff, 256, chunk, 1, 32);
            sent = MainWindow.MyHID.SendToDevice64(chunk);
            Thread.Sleep(20);

            Array.Copy(buff, 288, chunk, 1, 32);
            sent = MainWindow.MyHID.SendToDevice64(chunk);
            Thread.Sleep(20);
            Array.Copy(buff, 320, chunk, 1, 32);
            sent = MainWindow.MyHID.SendToDevice64(chunk);
            Thread.Sleep(20);

            Array.Copy(buff, 352, chunk, 1, 32);
            sent = MainWindow.MyHID.SendToDevice64(chunk);
            Thread.Sleep(20);

            Array.Copy(buff, 384, chunk, 1, 32);
            sent = MainWindow.MyHID.SendToDevice64(chunk);
            Thread.Sleep(20);

            Array.Copy(buff, 416, chunk, 1, 32);
            sent = MainWindow.MyHID.SendToDevice64(chunk);
            Thread.Sleep(20);

            Array.Copy(buff, 448, chunk, 1, 32);
            sent = MainWindow.MyHID.SendToDevice64(chunk);
            Thread.Sleep(20);

            Array.Copy(buff, 480, chunk, 1, 32);
            // No pause follows the last report; SendKeyData sleeps 20 ms after this method
            // returns.
            sent = MainWindow.MyHID.SendToDevice64(chunk);
 
        }

        //tidy to send data as Byte
        public static byte[] MacroItemToBuff(Macro Macro)
        {
            // Layout: the repeat count as two bytes, high byte first, then one record per layer,
            // then two zero bytes; the rest of the 512 bytes stays zero. Example: RepeateTime 300
            // gives 0x01, 0x2C.
            byte[] MarcoBuff = new byte[512];
            // OneMacroDataList is static and cleared here, so it holds only the current macro's
            // bytes and keeps them after return until the next call. It mixes boxed int and byte
            // entries, which the final copy loop handles.
            OneMacroDataList.Clear();
            OneMacroDataList.Add((byte)(Macro.RepeateTime >> 8));
            OneMacroDataList.Add((byte)Macro.RepeateTime);
            int index = 0;
            foreach (LayerItem Layer in Macro.MacroItemData.MacroLayers)
            {
                index++;
                // This marks where the layer's bytes start, so a layer that overflows can be
                // removed whole.
                int layerStart = OneMacroDataList.Count;
                int _keyvalue = 0;
                int firstByte = 0;
                // The raw delay is captured before the clamp below. The short-or-long choice and
                // the long encoding use this value; the short encoding uses the clamped
                // Layer.Delay.
                int Delay = Layer.Delay;
                // Delays of 1 or less, including zero and negative ones, become 10 on the layer
                // object itself, so the change stays in the macro. Example: Delay 0 is below 0xFF,
                // so the short form writes 10 / 2 = 5.
                if (Layer.Delay <= 0x1)
                {
                    Layer.Delay = 0xA;
                }

                // Each event type writes a first byte and a key byte, plus ChangLongDelayTime's
                // four bytes when the delay is 0xFF or more. Types 0x3 and 0x5 set bit 7 of the
                // first byte. Types 0x2 and 0x3 translate the key through keyASCII.ToIndex; the
                // others send KeyValue as stored. An event type not listed here adds no bytes.
                switch (Layer.EventType)
                {
                    case 0x2:
                        _keyvalue = keyASCII.ToIndex((byte)Layer.KeyValue);
                        if (Delay < 0xFF)
                        {
                            // In the short form the halved delay is at most 254 / 2 = 127, so it
                            // fits in seven bits. Example: Delay 100 gives 50 (0x32), followed by
                            // the key index.
                            firstByte = (byte)(Layer.Delay / 2);
                            OneMacroDataList.Add(firstByte);
                            OneMacroDataList.Add(_keyvalue);
                        }
                        else
                        {
                            // In the long form the first byte is 0x01 instead of the halved delay,
                            // and the four delay bytes follow the key. Example: Delay 1000 gives
                            // 0x01, key, 0x00, 0x01, 0x01, 0xF4.
                            firstByte = 0x1;
                            byte[] longdelaytime = ChangLongDelayTime(Delay);
                            OneMacroDataList.Add(firstByte);
                            OneMacroDataList.Add(_keyvalue);
                            OneMacroDataList.Add(longdelaytime[0]);
                            OneMacroDataList.Add(longdelaytime[1]);
                            OneMacroDataList.Add(longdelaytime[2]);
                            OneMacroDataList.Add(longdelaytime[3]);
                        }
                        break;
                    case 0x3:
                        _keyvalue = keyASCII.ToIndex((byte)Layer.KeyValue);
                        if (Delay < 0xFF)
                        {
                            firstByte = (byte)(Layer.Delay / 2);
                            // Bit 7 is free because the halved short delay never exceeds 127.
                            // Example: Delay 100 becomes 0x32 | 0x80 = 0xB2.
                            firstByte = (byte)(firstByte | 0x80);
                            OneMacroDataList.Add(firstByte);
                            OneMacroDataList.Add(_keyvalue);
                        }
                        else
                        {
                            // 0x81 is the long-form 0x01 with the same bit 7 set.
                            firstByte = 0x81;                    
                            byte[] longdelaytime = ChangLongDelayTime(Delay);
                            OneMacroDataList.Add(firstByte);
                            OneMacroDataList.Add(_keyvalue);
                            OneMacroDataList.Add(longdelaytime[0]);
                            OneMacroDataList.Add(longdelaytime[1]);
                            OneMacroDataList.Add(longdelaytime[2]);
                            OneMacroDataList.Add(longdelaytime[3]);
                        }
                        break;
                    case 0x4:
                        _keyvalue = Layer.KeyValue;
                        if (Delay < 0xFF)
                        {
                            firstByte = (byte)(Layer.Delay / 2);
                            OneMacroDataList.Add(firstByte);
                            OneMacroDataList.Add(_keyvalue);
                        }
                        else
                        {
                            firstByte = 0x1;
                            byte[] longdelaytime = ChangLongDelayTime(Delay);
                            OneMacroDataList.Add(firstByte);
                            OneMacroDataList.Add(_keyvalue);
                            OneMacroDataList.Add(longdelaytime[0]);
                            OneMacroDataList.Add(longdelaytime[1]);
                            OneMacroDataList.Add(longdelaytime[2]);
                            OneMacroDataList.Add(longdelaytime[3]);
                        }
                        break;
                    case 0x5:
                        _keyvalue = Layer.KeyValue;
                        if (Delay < 0xFF)
                        {
                            firstByte = (byte)(Layer.Delay / 2);
                            firstByte = (byte)(firstByte | 0x80);
                            OneMacroDataList.Add(firstByte);
                            OneMacroDataList.Add(_keyvalue);
                        }
                        else
                        {
                            firstByte = 0x81;
                            byte[] longdelaytime = ChangLongDelayTime(Delay);
                            OneMacroDataList.Add(firstByte);
                            OneMacroDataList.Add(_keyvalue);
                            OneMacroDataList.Add(longdelaytime[0]);
                            OneMacroDataList.Add(longdelaytime[1]);
                            OneMacroDataList.Add(longdelaytime[2]);
                            OneMacroDataList.Add(longdelaytime[3]);
                        }
                        break;
                    case 0x8:
                        _keyvalue = Layer.KeyValue;
                        if (Delay < 0xFF)
                        {
                            firstByte = (byte)(Layer.Delay / 2);
                            OneMacroDataList.Add(firstByte);
                            OneMacroDataList.Add(_keyvalue);
                        }
                        else
                        {
                            firstByte = 0x1;
                            byte[] longdelaytime = ChangLongDelayTime(Delay);
                            OneMacroDataList.Add(firstByte);
                            OneMacroDataList.Add(_keyvalue);
                            OneMacroDataList.Add(longdelaytime[0]);
                            OneMacroDataList.Add(longdelaytime[1]);
                            OneMacroDataList.Add(longdelaytime[2]);
                            OneMacroDataList.Add(longdelaytime[3]);
                        }
                        break;
                    case 0x9:
                        _keyvalue = Layer.KeyValue;
                        if (Delay < 0xFF)
                        {
                            firstByte = (byte)(Layer.Delay / 2);
                            OneMacroDataList.Add(firstByte);
                            OneMacroDataList.Add(_keyvalue);
                        }
                        else
                        {
                            firstByte = 0x1;
                            byte[] longdelaytime = ChangLongDelayTime(Delay);
                            OneMacroDataList.Add(firstByte);
                            OneMacroDataList.Add(_keyvalue);
                            OneMacroDataList.Add(longdelaytime[0]);
                            OneMacroDataList.Add(longdelaytime[1]);
                            OneMacroDataList.Add(longdelaytime[2]);
                            OneMacroDataList.Add(longdelaytime[3]);
                        }
                        break;
                    case 0xA:
                        // Position records use 0xFF as the key byte, then X and Y, each as high
                        // byte then low byte, before any long-delay bytes. Example: X 1000
                        // (0x03E8) adds 0x03, then the full int 1000, which the final copy cuts to
                        // 0xE8.
                        _keyvalue = 0xFF;
                        int Point_X = Convert.ToInt32(Layer.PointX);
                        int Point_Y = Convert.ToInt32(Layer.PointY);
                        if (Delay < 0xFF)
                        {
                            firstByte = (byte)(Layer.Delay / 2);
                            OneMacroDataList.Add(firstByte);
                            OneMacroDataList.Add(_keyvalue);
                            OneMacroDataList.Add(Point_X >> 8);
                            OneMacroDataList.Add(Point_X);
                            OneMacroDataList.Add(Point_Y >> 8);
                            OneMacroDataList.Add(Point_Y);
                        }
                        else
                        {
                            firstByte = 0x1;
                            byte[] longdelaytime = ChangLongDelayTime(Delay);
                            OneMacroDataList.Add((byte)firstByte);
                            OneMacroDataList.Add((byte)_keyvalue);
                            OneMacroDataList.Add(Point_X >> 8);
                            OneMacroDataList.Add(Point_X);
                            OneMacroDataList.Add(Point_Y >> 8);
                            OneMacroDataList.Add(Point_Y);
                            OneMacroDataList.Add(longdelaytime[0]);
                            OneMacroDataList.Add(longdelaytime[1]);
                            OneMacroDataList.Add(longdelaytime[2]);
                            OneMacroDataList.Add(longdelaytime[3]);
                        }                 
                        break;
                }
                // A step that does not fit before the two end bytes is left out, with the rest.
                if (OneMacroDataList.Count > MarcoBuff.Length - 2)
                {
                    // Example: at 506 bytes, a 6-byte long-delay record brings the count to 512,
                    // above 510. Those six bytes are removed, so the macro ends at 506 bytes, or
                    // 508 with the end bytes.
                    OneMacroDataList.RemoveRange(layerStart, OneMacroDataList.Count - layerStart);
                    break;
                }
            }
            // Two zero bytes end the macro. The check above keeps the count at 510 or less before
            // them, so the list never outgrows the 512-byte buffer.
            OneMacroDataList.Add((byte)0x00);
            OneMacroDataList.Add((byte)0x00);

            for (int i = 0; i < OneMacroDataList.Count; i++)
            {
                // Convert.ToInt32 accepts both boxed int and boxed byte entries, where a direct
                // unboxing cast to byte would fail on an int. The byte cast then keeps the low 8
                // bits, which is how Point_X and Point_Y yield their low bytes.
                MarcoBuff[i] = (byte)Convert.ToInt32(OneMacroDataList[i]);
            }
            return MarcoBuff;
        }

        //if the delay time of key is longer than 0xFE
        public static byte[] ChangLongDelayTime(int _spantime)
        {
            // Returns 0x00, 0x01, then the halved delay as high byte and low byte. Only 16 bits of
            // the halved value are kept, so delays up to 131071 encode fully, and odd delays lose
            // 1 to integer division. Example: 300 and 301 both give 150, so the bytes are 0x00,
            // 0x01, 0x00, 0x96.
            byte[] DelayTime = new byte[4];
            DelayTime[0] = 0x00;
            DelayTime[1] = 0x01;
            int value = _spantime / 2;
            DelayTime[2] = (byte)(value >> 8);
            DelayTime[3] = (byte)value;
            return DelayTime;
        }

        //Set the bt-command back to the default
        public static void SetKeyboardDefult()
        {
            // Sends a 9-byte report with 2 in byte 1 and zero in every other byte.
            byte[] inData = new byte[9];

            inData[0] = 0x0;
            inData[1] = 2;
            inData[2] = 0x0;
            inData[3] = 0x0;
            inData[4] = 0x0;
            inData[5] = 0x0;
            inData[6] = 0x0;
            MainWindow.MyHID.SendToDevice64(inData);
        }

        /// <summary>
        /// Integer division by 4 maps 0-255 onto 0-63 and drops the remainder. Example: 200 gives
        /// 50 and 3 gives 0.
        /// </summary>
        public static byte ChangeColorTodate(byte _ColorValue)
        {
            return (byte)(_ColorValue / 4);
        }
        //set the lighteffect of LED 
        public static void SetLEDmode()
        {
            // Sends a 9-byte report with 20 in byte 1, then the profile's LightByte array
            // unchanged, with 50 ms pauses before and between them. The length and layout of the
            // light array come from the profile.
            Thread.Sleep(50);
            byte[] inData = new byte[9];

            inData[0] = 0x0;
            inData[1] = 20;
            MainWindow.MyHID.SendToDevice64(inData);
            Thread.Sleep(50);
            MainWindow.MyHID.SendToDevice64(MainWindow.MainProfileEntity.Lightentity.LightByte);
        }

        //send poll rate
        public static void SetReportRate()
        {
            byte[] inData = new byte[9];
            inData[0] = 0x0;
            inData[1] = 1;
            // Only the low 8 bits of ReportingRate go out, in byte 2 after the 1 in byte 1.
            inData[2] = (byte)MainWindow.MainProfileEntity.MouseParameterEntity.ReportingRate;
            MainWindow.MyHID.SendToDevice64(inData);
        }

        //send sensor height
        public static void SetStaticHeight()
        {
            byte[] inData = new byte[9];
            inData[0] = 0x0;
            inData[1] = 4;
            // Only the low 8 bits of StaticHegiht go out, in byte 2 after the 4 in byte 1.
            inData[2] = (byte)MainWindow.MainProfileEntity.MouseParameterEntity.StaticHegiht;
            MainWindow.MyHID.SendToDevice64(inData);
        }

        //send DPI value
        public static void SetDPIData()
        {
            // Always sends two reports 60 ms apart: a 9-byte header with 3 in byte 1, then a
            // 33-byte report. Their contents depend on the device type. For any type not tested
            // below, both go out carrying only that 3.
            byte[] inData = new byte[9];

            byte[] outData = new byte[33];

            inData[0] = 0x0;
            inData[1] = 3;

            if(DeciveClass.MyMouseDecive._DeciveType == DeciveClass.DeciveType.MG623UCF)
            {   
                // For MG623UCF the header carries only the 3. The 33-byte report holds DPILv in
                // byte 1, six X_Y_FLAG values in bytes 2-7, six Y values in bytes 8-13, six X
                // values in bytes 14-19 and DPIMaxLv in byte 20, each cut to its low 8 bits.
                outData[0 + 1] = (byte)MainWindow.MainProfileEntity.MouseParameterEntity.DPILv;
                outData[0 + 2] = (byte)MainWindow.MainProfileEntity.MouseParameterEntity.X_Y_FLAG[0];
                outData[0 + 3] = (byte)MainWindow.MainProfileEntity.MouseParameterEntity.X_Y_FLAG[1];
                outData[0 + 4] = (byte)MainWindow.MainProfileEntity.MouseParameterEntity.X_Y_FLAG[2];
                outData[0 + 5] = (byte)MainWindow.MainProfileEntity.MouseParameterEntity.X_Y_FLAG[3];
                outData[0 + 6] = (byte)MainWindow.MainProfileEntity.MouseParameterEntity.X_Y_FLAG[4];
                outData[0 + 7] = (byte)MainWindow.MainProfileEntity.MouseParameterEntity.X_Y_FLAG[5];
                outData[0 + 8] = (byte)MainWindow.MainProfileEntity.MouseParameterEntity.DPIData1_Y;
                outData[0 + 9] = (byte)MainWindow.MainProfileEntity.MouseParameterEntity.DPIData2_Y;
                outData[0 + 10] = (byte)MainWindow.MainProfileEntity.MouseParameterEntity.DPIData3_Y;
                outData[0 + 11] = (byte)MainWindow.MainProfileEntity.MouseParameterEntity.DPIData4_Y;
                outData[0 + 12] = (byte)MainWindow.MainProfileEntity.MouseParameterEntity.DPIData5_Y;
                outData[0 + 13] = (byte)MainWindow.MainProfileEntity.MouseParameterEntity.DPIData6_Y;
                outData[0 + 14] = (byte)MainWindow.MainProfileEntity.MouseParameterEntity.DPIData1_X;
                outData[0 + 15] = (byte)MainWindow.MainProfileEntity.MouseParameterEntity.DPIData2_X;
                outData[0 + 16] = (byte)MainWindow.MainProfileEntity.MouseParameterEntity.DPIData3_X;
                outData[0 + 17] = (byte)MainWindow.MainProfileEntity.MouseParameterEntity.DPIData4_X;
                outData[0 + 18] = (byte)MainWindow.MainProfileEntity.MouseParameterEntity.DPIData5_X;
                outData[0 + 19] = (byte)MainWindow.MainProfileEntity.MouseParameterEntity.DPIData6_X;
                outData[0 + 20] = (byte)MainWindow.MainProfileEntity.MouseParameterEntity.DPIMaxLv;

            }
            else if(DeciveClass.MyMouseDecive._DeciveType == DeciveClass.DeciveType.MG635U_A)
            {
                // For MG635U_A, five X values fill header bytes 2-6 and DPILv fills byte 7. The
                // 33-byte report that follows stays all zero.
                inData[0 + 2] = (byte)MainWindow.MainProfileEntity.MouseParameterEntity.DPIData1_X;
                inData[0 + 3] = (byte)MainWindow.MainProfileEntity.MouseParameterEntity.DPIData2_X;
                inData[0 + 4] = (byte)MainWindow.MainProfileEntity.MouseParameterEntity.DPIData3_X;
                inData[0 + 5] = (byte)MainWindow.MainProfileEntity.MouseParameterEntity.DPIData4_X;
                inData[0 + 6] = (byte)MainWindow.MainProfileEntity.MouseParameterEntity.DPIData5_X;
                inData[0 + 7] = (byte)MainWindow.MainProfileEntity.MouseParameterEntity.DPILv;
            }

            MainWindow.MyHID.SendToDevice64(inData);
            Thread.Sleep(60);
            MainWindow.MyHID.SendToDevice64(outData);
        }
        //read LED data
        public static void GetLEDData()
        {
            byte[] inData = new byte[9];

            // The request is 148 in byte 1 and zeros in every other byte.
            inData[1] = 148;
            MainWindow.MyHID.SendToDevice64(inData);
            // No reply is read here: the device layer takes replies on its reader thread.
        }

    }

}
