/*
 * A plain data holder for one macro step: enums for the step kind, the mouse button and the
 * coordinate mode, plus fields for key, mouse value, title, coordinates and delay.
 */
namespace G90Pro.子界面
{
    public class MacroEditEntity
    {
        public enum EventType
        {
            键盘,
            鼠标,
            坐标,
            None
        }

        public enum 鼠标
        {
            左键,
            右键,
            中键,
            上滚,
            下滚,
            None
        }

        public enum 坐标
        {
            绝对坐标,
            相对坐标,
            None
        }

        public EventType CurrentEventType;
        public 鼠标 MouseKey;
        public 坐标 mPoint;
        public int KeyValue;
        public int MouseValue;
        public string KeyTitle;
        public int X;
        public int Y;
        public int Delay;

        public MacroEditEntity()
        {

        }
    }
}
