using System.Windows.Media.Imaging;

namespace G90Pro.Cmd
{
    /// <summary>One entry of a profile list: EmpID is the value, Name the text shown.</summary>
    public class EmpProfile
    {
        public int EmpID { get; set; }
        public string Name { get; set; }
        public BitmapImage ProfileIcon { get; set; }
    }

    /// <summary>
    /// An onboard profile slot, and the factory codes of its nine keys (KeyIndex 0..8), the codes
    /// that MouseProfileData.GetbtnStr and KeySetting name.
    /// </summary>
    public class Entity_MouseProfile
    {
        public const byte LeftBtnDefault = 0xB0;
        public const byte RightBtnDefault = 0xB1;
        public const byte MiddleBtnDefault = 0xB2;
        public const byte WheelFrontDefault = 0xB5;
        public const byte WheelBehindDefault = 0xB6;
        public const byte K4BtnDefault = 0xB3;
        public const byte K5BtnDefault = 0xB4;
        public const byte DPIBtnDefault = 0xC1;
        public const byte ProfileBtnDefault = 0xCA;
    }

    /// <summary>The state of the current profile, as MainWindow keeps it.</summary>
    public class CurProfileStatus
    {
    }
}
