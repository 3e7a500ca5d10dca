/*
 * Holds a mouse's lighting settings as a serializable object: a 33-byte buffer, integers for mode,
 * LED count, speed, brightness and on/off, and a collection of selected colors. The fields change
 * silently; bound views hear of a change only when OnPropertyChanged is called.
 */
using System.ComponentModel;
using System.Windows.Media;
using System.Collections.ObjectModel;

namespace G90Pro
{
    /// <summary>
    /// 定义鼠标灯光控制实体对象
    /// </summary>
    [System.Serializable]
    public class LightCommon : INotifyPropertyChanged
    {
        /// <summary>
        /// 存储选择的颜色
        /// </summary>
        public ObservableCollection<Color> CheckBokColorList;
        /// <summary>
        /// 存储包含的颜色
        /// </summary>
        public byte[] LightByte = new byte[33];
        public int ColorMode = 0; //对应显示设置时，通过LightByte进行赋值
        public int LEDNumber = 0;
        public int LightSpeed = 0;
        public int LightBright = 0;
        public int LEDOnOff = 0;
        #region PropertyChanged(属性值更改时)
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 属性改变后
        /// </summary>
        /// <param name="propertyName"></param>
        public virtual void OnPropertyChanged(string propertyName)
        {
            // Checks for subscribers first, because invoking the event with no handlers attached
            // would throw a NullReferenceException.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }

}
