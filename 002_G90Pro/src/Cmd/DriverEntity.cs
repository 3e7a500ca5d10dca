using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System;

namespace G90Pro.Cmd
{
    /// <summary>
    /// 用于LxM配置文件设置
    /// </summary>
    public class DriverEntity : INotifyPropertyChanged
    {

        // 编号01FF
        public int Number = 0;
        // 设备类型
        public string Device = String.Empty;
        // 配置文件名称
        private string profileName;
        // 是否应用配置文件
        public bool Apply = false;
        // 按键映射
        public ObservableCollection<KeySetting> Key_List { get{return key_List;}set{key_List = value;}}
        // LED灯效
        public LightSetting Light_Setting;
        // LED灯效数据
        public byte[] Light_Type_Data_1 = new byte[12];
        /// <summary>
        /// Each lighting data block is fixed at 12 bytes.
        /// </summary>
        public byte[] Light_Type_Data_2 = new byte[12];
        // DPI档位
        // DPI1
        public int DPI1_X;
        /// <summary>
        /// Each of the six DPI levels keeps its X and Y values separately.
        /// </summary>
        public int DPI1_Y;
        // DPI2
        public int DPI2_X;
        public int DPI2_Y;
        // DPI3
        public int DPI3_X;
        public int DPI3_Y;
        // DPI4
        public int DPI4_X;
        public int DPI4_Y;
        // DPI5
        public int DPI5_X;
        public int DPI5_Y;
        // DPI6
        public int DPI6_X;
        public int DPI6_Y;
        //设定循环档位数据
        public int[] SwitchDPIXY = new int[6];
        // DPI档位总数
        /// <summary>
        /// Index of the highest active level. The Profile table keeps no column for it (nor for
        /// Brightness), so a stored profile starts at the factory value of DefaultDPI: five levels.
        /// </summary>
        public int DPIMaxLv = 4;
        // 默认DPI档位
        public int DefaultDPI;
        // 当前DPI档位
        public int CurrentDPILv;

        // 回报率
        public int ReportRate;
        // DPI灯光
        public int LightLEDZA;
        // Logo灯光
        public int LightLogo;
        // 配置灯LEDZB
        public int LightLEDZB;
        // DPI+双击时间
        public int DoubleClick;
        // 滚轮速度
        public int WheelSpeed;
        public int DPISwitch;
        // 角度修正
        public int AngleSnap;
        // 鼠标指针
        public int MousePoint;
        // 鼠标加速
        public int MouseSpeedaccuracy;
        // 卷动功能
        public int WheelPage;
        // 亮度
        /// <summary>
        /// The factory brightness of LightMode.DefaultLight. LightMode.Bind writes it into the colour
        /// plate that fills the brightness slider, so 0 here would save the light switched off.
        /// </summary>
        public int Brightness = 204;
        // 模式编号
        private byte[] modeID = new byte[2];
        // 配置文件图片
        private byte[] profileIcon;
        /// <summary>
        /// Light_Setting, MyWheelLight and MyLogoLight start null and must be assigned before use.
        /// </summary>
        public LightSetting MyWheelLight;//轮灯
        public LightSetting MyLogoLight;//Logo灯
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Created here so Key_List is not null unless its setter is given null.
        /// </summary>
        private ObservableCollection<KeySetting> key_List = new ObservableCollection<KeySetting>();

        /// <summary>
        /// Copying the handler to a local stops an unsubscribe between the null check and the call
        /// from causing a NullReferenceException.
        /// </summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// 配置文件是否选中
        /// </summary>
        public bool IsChooseLink { get; set; }
        /// <summary>
        /// 配置文件名，当文件名修改时配置文件名也修改
        /// </summary>
        public string linkName { get; set; }
        // 宏集合
        private List<Macro> macroList = new List<Macro>();
        // 宏集合
        public List<Macro> MacroList
        {
            get
            {
                return macroList;
            }
            set
            {
                macroList = value;
            }
        }
        // 配置文件图片
        public byte[] ProfileIcon
        {
            get
            {
                return profileIcon;
            }
            set
            {
                profileIcon = value;
                // ProfileIcon is the only property here that raises PropertyChanged. The other
                // setters change their value without notifying bindings.
                OnPropertyChanged("ProfileIcon");
            }
        }
        // 模式编号
        public byte[] ModeID
        {
            get
            {
                return modeID;
            }
            set
            {
                // Replaces the array, and its length is not checked against the initial two bytes.
                modeID = value;
            }
        }
        // 配置文件名称
        public string ProfileName
        {
            get
            {
                return profileName;
            }
            set
            {
                profileName = value;
            }
        }
    }
}
