/*
 * Groups everything for one mouse profile: a name, a key mapping collection, a lighting object, a
 * parameter object, a macro collection and an 8-byte macro relation buffer. Every member is
 * created at construction, so a new profile starts with no null parts. The setters store
 * replacement objects as given and raise no PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using G90Pro.Cmd;
namespace G90Pro
{
    [Serializable]
    public class MouseProfileEntity : INotifyPropertyChanged
    {
        private ObservableCollection<KeyCommon> key_List = new ObservableCollection<KeyCommon>(); //定义鼠标按键对象列表
        private string deciveName = string.Empty; //鼠标方案名称
        private LightCommon lightentity = new LightCommon(); //定义灯光控制类的实体
        private MouseParameter _MouseParameter = new MouseParameter(); //定义鼠标参数实体对象
        public byte[] MacroRelationByte = new byte[8];  //定义宏指令列表
        /// <summary>
        /// 方案名称
        /// </summary>
        public string DeciveName
        {
            get { return deciveName; }
            set { deciveName = value; }
        }
        /// <summary>
        /// 按键对象集合
        /// </summary>
        public ObservableCollection<KeyCommon> Key_List
        {
            get { return key_List; }
            // Replacing the collection only swaps the reference. No notification is raised for the
            // swap itself.
            set { key_List = value; }
        }

        /// <summary>
        /// 灯光类
        /// </summary>
        public LightCommon Lightentity
        {
            get { return lightentity; }
            set { lightentity = value; }
        }
        /// <summary>
        /// 鼠标自定义数据参数类
        /// </summary>
        public MouseParameter MouseParameterEntity
        {
            get { return _MouseParameter; }
            set { _MouseParameter = value; }
        }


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
        #endregion

        /// <summary>
        /// This private property reads and writes the public MacroRelationByte field directly and
        /// has no storage of its own.
        /// </summary>
        private byte[] macroRelationByte
        {
            get { return MacroRelationByte; }
            set { MacroRelationByte = value; }
        }

        private ObservableCollection<G90Pro.Cmd.Macro> macroList = new ObservableCollection<G90Pro.Cmd.Macro>();

        public ObservableCollection<G90Pro.Cmd.Macro> MacroList
        {
            get { return macroList; }
            set { macroList = value; }
        }

    }
}
