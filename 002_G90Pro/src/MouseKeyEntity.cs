/*
 * Defines two serializable data objects for a mouse: KeyCommon describes one button's mapping, and
 * MouseParameter holds sensitivity and other tuning values. IsSetting is the only member in either
 * class that raises PropertyChanged when assigned. KeyIndex, DPILv and every public field change
 * silently, so bound views see those changes only if OnPropertyChanged is called separately. Each
 * class carries its own copy of the notification helper rather than sharing a base.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace G90Pro
{
    /// <summary>
    /// 定义鼠标按键实体
    /// </summary>
    [System.Serializable]
    public class KeyCommon : INotifyPropertyChanged
    {
        /// <summary>
        /// 按键路线
        /// </summary>
        public string KeyText = string.Empty;
        /// <summary>
        /// 用于保存设置映射按键状态4位
        /// </summary>
        public byte[] UsingByte = new byte[4];
        /// <summary>
        /// Starts at the first enum member, whose numeric value is 0.
        /// </summary>
        public CommonType _commonType = CommonType.默认功能; //按键类型
        /// <summary>
        /// 用于设置按键id值，鼠标各个按键对应的id值都不一样，方便两个DGV绑定
        /// </summary>
        public int FunctionID = 100;
        /// <summary>
        /// 按键类型
        /// </summary>
        public enum CommonType
        {
            /// <summary>
            /// Members are numbered from 0 upward in declaration order, so 键盘命令 is 6; reordering or
            /// inserting members changes the numbers of the later ones.
            /// </summary>
            默认功能 = 0,
            鼠标功能,
            热键功能,
            电脑功能,
            多媒体,
            键盘宏,
            键盘命令
        }
        #region 键盘鼠标按键属性

        private bool isSetting;
        /// <summary>
        /// 是否设置
        /// </summary>
        public bool IsSetting
        {
            get { return isSetting; }
            // The field is set before notifying, so handlers that read IsSetting see the new
            // value. The event also fires when the assigned value equals the old one.
            set { isSetting = value; OnPropertyChanged("IsSetting"); }
        }
        #endregion
        #region PropertyChanged(属性值更改时)
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 属性改变后
        /// </summary>
        /// <param name="propertyName"></param>
        public virtual void OnPropertyChanged(string propertyName)
        {
            // Checks for subscribers first, because raising the event with no handlers attached
            // would throw.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private int _Keyindex = 0;
        /// <summary>
        /// 按键索引值
        /// </summary>
        public int KeyIndex
        {
            get { return _Keyindex; }
            set
            {
                // Unlike IsSetting, this setter raises no PropertyChanged.
                _Keyindex = value;
            }
        }
        #endregion
    }

    /// <summary>
    /// 鼠标参数实体对象定义
    /// </summary>
    [System.Serializable]
    public class MouseParameter : INotifyPropertyChanged
    {
        private int dpilv;//dip灵敏等级
        public int DPILv
        {
            get { return dpilv; }
            // Accepts any integer. Nothing here checks the value against DPIMaxLv or clamps it.
            set { dpilv = value; }
        }
        /// <summary>
        /// 用于设置DPi灵敏度 单 双配置，不绑定到界面(未启用)
        /// </summary>
        public byte[] X_Y_FLAG = new byte[6];
        /// <summary>
        /// dpi灵敏度最大等级外加 limit
        /// </summary>
        public int DPIMaxLv = 63;//初始最大等级方便我测试，将16改为63
        /// <summary>
        /// Six levels, each with separate X and Y values; all twelve start at 0.
        /// </summary>
        public int DPIData1_X = 0; //1级数值X轴
        public int DPIData2_X = 0; //2级数值X轴
        public int DPIData3_X = 0; //3级数值X轴
        public int DPIData4_X = 0; //4级数值X轴
        public int DPIData5_X = 0; //……
        public int DPIData6_X = 0;
        public int DPIData1_Y = 0;
        public int DPIData2_Y = 0;
        public int DPIData3_Y = 0;
        public int DPIData4_Y = 0;
        public int DPIData5_Y = 0;
        public int DPIData6_Y = 0;
        public int ReportingRate = 1; //报告率
        public int DoubleClick = 0; //双击速度
        public int Roller = 0; //卷轴灵敏度
        public int RollerPage = 0; //卷轴页面翻动速度
        public int MouseMoveSpeed = 0; //鼠标移动速度
        public int MouseSpeedaccuracy = 0; //鼠标慢速精度
        public int StaticHegiht = 0; //鼠标静态高度
        #region PropertyChanged(属性值更改时)
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 属性改变后
        /// </summary>
        /// <param name="propertyName"></param>
        public virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
