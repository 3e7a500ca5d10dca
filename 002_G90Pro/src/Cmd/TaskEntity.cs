/*
 * Holds one news or task item for data binding. TackTitle and Contents raise PropertyChanged when
 * they are set. Every other property is a plain auto-property that sends no notification, so a
 * binding to one of them does not refresh when it changes.
 */
using System.ComponentModel;
using System.Drawing;

namespace G90Pro.Cmd
{
    public class TaskEntity : INotifyPropertyChanged//新闻类
    {
        #region 成员属性
        /// <summary>
        /// 新闻标题  
        /// </summary>
        private string tackTitle;
        public string TackTitle
        {
            get { return tackTitle; }
            set
            {
                tackTitle = value;
                // The string passed must match the property name exactly, or bound views listening
                // for that name will not refresh.
                OnPropertyChanged("TackTitle");
            }
        }
        /// <summary>
        /// 新闻项内容
        /// </summary>
        private string contents;
        public string Contents
        {
            get { return contents; }
            set
            {
                contents = value;
                // Raised on every assignment, even when the new text equals the old one.
                OnPropertyChanged("Contents");
            }
        }
        /// <summary>
        /// 新闻ID
        /// </summary>
        public int TaskID { get; set; }
        /// <summary>
        /// 新闻类型
        /// </summary>
        public string TaskType { get; set; }
        /// <summary>
        /// 对应匹配设备
        /// </summary>
        public string MactchDriver { get; set; }
        /// <summary>
        /// 新闻图片
        /// </summary>
        public Image img { get; set; }
        /// <summary>
        /// 跳转网址
        /// </summary>
        public string linkUrl { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string creatTime { get; set; }
        /// <summary>
        /// 是否领取
        /// </summary>
        public bool GetNews { get; set; }
        /// <summary>
        /// 图片的Base64
        /// </summary>
        public string Base64Img { get; set; }
        #endregion
        #region 事件定义
        /// <summary>
        /// 上传属性从接口事件
        /// </summary>
        private PropertyChangedEventHandler propertyChanged;
        /// <summary>
        /// The event uses explicit accessors over the private delegate field, so OnPropertyChanged
        /// can raise it by invoking that field directly.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { propertyChanged += value; }
            remove { propertyChanged -= value; }
        }
        /// <summary>
        /// 上传属性从接口事件
        /// </summary>
        /// <param name="propertyName"></param>
        public virtual void OnPropertyChanged(string propertyName)
        {
            // With no handler attached nothing is raised. Because the method is virtual, a derived
            // class can change how notifications are sent.
            if (this.propertyChanged != null)
            {
                this.propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
