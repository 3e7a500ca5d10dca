/*
 * Plain macro record holding a name, an ID, a times count and a 128-byte data buffer.
 */
using System.Windows;
using G90Pro.Cmd;

namespace G90Pro
{
    /// <summary>
    /// 宏实体类
    /// </summary>
    public class MacroEntity
    {
        public string Name;
        public int ID;
        public byte[] MacroData = new byte[128];
        public int times;
    }
}
