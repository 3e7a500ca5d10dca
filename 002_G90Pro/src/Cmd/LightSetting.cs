/*
 * Holds one light zone's effect. Mode, Speed and Random raise PropertyChanged when set, while
 * Waves, Customer_mask and the two RGB colours are plain fields, so listeners are not told of
 * changes to them.
 */
using System.ComponentModel;
namespace G90Pro.Cmd
{
    /// <summary>
    /// 灯光数据
    /// </summary>
    public class LightSetting : INotifyPropertyChanged
    {
        // LED灯效
        private int mode;
        // LED灯速
        private int speed;
        // LED灯速率
        private int random;
        // 呼吸闪烁OFF时长
        public int Waves;
        // 灯光掩码
        public int Customer_mask;
        // LED颜色1代码
        public int lightR_1;
        /// <summary>
        /// Colour 1 is stored as three separate ints, one per channel; nothing here bounds them to
        /// a byte range.
        /// </summary>
        public int lightG_1;
        public int lightB_1;
        // LED颜色2代码
        public int lightR_2;
        public int lightG_2;
        public int lightB_2;
        // LED灯效
        public int Mode
        {
            get
            {
                return mode;
            }
            set
            {
                mode = value;
                OnPropertyChanged("Mode");
            }
        }
        // LED灯速
        public int Speed
        {
            get
            {
                return speed;
            }
            set
            {
                speed = value;
                OnPropertyChanged("Speed");
            }
        }
        // LED灯速率
        public int Random
        {
            get
            {
                return random;
            }
            set
            {
                random = value;
                OnPropertyChanged("Random");
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
         /// <summary>
         /// Copying the event to a local first means a handler removed between the check and the
         /// call cannot leave a null delegate to invoke.
         /// </summary>
         protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
