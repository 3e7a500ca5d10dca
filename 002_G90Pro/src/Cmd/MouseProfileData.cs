/*
 * Holds display labels for eight mouse buttons as bindable string properties, and turns a device
 * action code into one of those labels. GetbtnStr reads the first byte of an array and picks a
 * Chinese action name, such as a click, scroll, DPI, zoom, volume, playback or program-launch
 * label; codes it does not list give an empty string. Each property setter stores the new label,
 * then raises PropertyChanged with that property's own name so that bound views refresh. The
 * default labels equal what GetbtnStr returns for codes 0xB0 through 0xB6 and 0xC1.
 */
namespace G90Pro.Cmd
{
    public class MouseProfileData : System.ComponentModel.INotifyPropertyChanged
    {
        

        //左键
        private string str_LeftBtn = "左键单击";

        /// <summary>
        /// Static, so it reads no instance state. mData must be non-null with at least one byte, or
        /// indexing throws; code 0xC7 also reads a second byte. Example: {0x92} matches the 0x92
        /// case and returns "静音", while {0x00} matches no case and returns "".
        /// </summary>
        public static string GetbtnStr(byte[] mData)
        {

            string str = "";
            switch (mData[0])
            {
                // 0xFD sets nothing, so it returns the same empty string as an unlisted code.
                case 0xFD:

                    break;
                case 0xF2:
                    str = "宏";

                    break;
                case 0xC7:
                    {
                        // This is the only branch that reads mData[1]; both handled sub-values
                        // leave the result empty.
                        switch (mData[1])
                        {
                            case 1:


                                str = "";
                                break;
                            case 2:

                                str = "";
                                break;
                           
                        }
                    }

                    break;
                // Codes 0xB0 to 0xB9 are the click and scroll actions; the button defaults below
                // use these same strings.
                case 0xB0:
                    str = "左键单击";

                    break;
                case 0xB1:
                    str = "右键单击";

                    break;
                case 0xB2:
                    str = "滚轮单击";

                    break;
                case 0xB3:
                    str = "侧键前进";


                    break;
                case 0xB4:
                    str = "侧键后退";


                    break;
                case 0xB5:
                    str = "向上滚动";


                    break;
                case 0xB6:
                    str = "向下滚动";


                    break;
                case 0xB7:
                    str = "向左滚动";


                    break;
                case 0xB8:
                    str = "向右滚动";

                    break;
                case 0xB9:
                    str = "左键双击";

                    break;
                case 0xC1:
                    str = "DPI切换";

                    break;
                case 0xC4:
                    str = "提高DPI";

                    break;
                case 0xC5:
                    str = "降低DPI";

                    break;
                case 0xCD:
                    str = "默认DPI";

                    break;
                case 0xCE:
                    str = "放大";

                    break;
                case 0xCF:
                    str = "缩小";

                    break;

                // Codes 0x90 to 0x96 give volume and playback labels. Because each case is a
                // distinct constant, the order of the cases does not change the result.
                case 0x90:
                    str = "提升音量";

                    break;
                case 0x91:
                    str = "降低音量";

                    break;
                case 0x92:
                    str = "静音";

                    break;
                case 0x93:
                    str = "播放/暂停";

                    break;
                case 0x94:
                    str = "停止";

                    break;
                case 0x95:
                    str = "上一首";

                    break;
                case 0x96:
                    str = "下一首";

                    break;
                // The program-launch codes are not contiguous: 0xA0, 0xA3 and 0xA4 are listed, and
                // 0xA1 and 0xA2 fall through to "".
                case 0xA3:
                    str = "浏览器";

                    break;
                case 0xA0:
                    str = "播放器";

                    break;
                case 0xA4:
                    str = "计算器";

                    break;
            }
            return str;
        }
        /// <summary>
        /// This setter raises the event through OnPropertyChanged, while the setters below repeat
        /// the same null check inline; both give the same result. The event fires on every set,
        /// even when the value is unchanged.
        /// </summary>
        public string Str_LeftBtn
        {
            get { return str_LeftBtn; }
            set
            {
                str_LeftBtn = value;
                this.OnPropertyChanged("Str_LeftBtn");
            }
        }


        //右键
        public string str_RightBtn = "右键单击";
        /// <summary>
        /// The backing fields from here on are public, so a direct write to str_RightBtn changes
        /// the value without raising PropertyChanged. Only assigning through the property notifies
        /// bound views.
        /// </summary>
        public string Str_RightBtn
        {
            get { return str_RightBtn; }
            set
            {
                str_RightBtn = value;
                // With no subscribers the event is null, and invoking it would throw a
                // NullReferenceException.
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Str_RightBtn"));
                }
            }
        }

        //滚轮前滚
        public string str_WhlFrontBtn = "向上滚动";
        public string Str_WhlFrontBtn
        {
            get { return str_WhlFrontBtn; }
            set
            {
                str_WhlFrontBtn = value;
                if (this.PropertyChanged != null)
                {
                    // The name passed here must match the property name exactly, or listeners
                    // filtering by name will not refresh.
                    this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Str_WhlFrontBtn"));
                }
            }
        }

        //中键
        public string str_MimdleBtn = "滚轮单击";
        public string Str_MimdleBtn
        {
            get { return str_MimdleBtn; }
            set
            {
                str_MimdleBtn = value;
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Str_MimdleBtn"));
                }
            }
        }

        //滚轮后滚
        public string str_WhlBehiBtn = "向下滚动";
        public string Str_WhlBehiBtn
        {
            get { return str_WhlBehiBtn; }
            set
            {
                str_WhlBehiBtn = value;
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Str_WhlBehiBtn"));
                }
            }
        }
        //侧键前进
        public string str_CFrontBtn = "侧键前进";
        public string Str_CFrontBtn
        {
            get { return str_CFrontBtn; }
            set
            {
                str_CFrontBtn = value;
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Str_CFrontBtn"));
                }
            }
        }
        //侧键后退
        public string str_CBehindBtn = "侧键后退";
        public string Str_CBehindBtn
        {
            get { return str_CBehindBtn; }
            set
            {
                str_CBehindBtn = value;
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Str_CBehindBtn"));
                }
            }
        }

        //自定义按键
        public string str_DefindBtn = "DPI切换";
        /// <summary>
        /// The default "DPI切换" is the label GetbtnStr returns for code 0xC1.
        /// </summary>
        public string Str_DefindBtn
        {
            get { return str_DefindBtn; }
            set
            {
                str_DefindBtn = value;
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Str_DefindBtn"));
                }
            }
        }


        /// <summary>
        /// Raised by every setter with the name of the property that changed. Bindings subscribe
        /// here.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Protected, so a derived class can raise the event for its own properties.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
