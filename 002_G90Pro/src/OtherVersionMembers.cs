namespace G90Pro
{
    /// <summary>
    /// What only the other-version screens and classes (KeyboardMain, KBLightMain, DPISettingA,
    /// SendingDataClass, KBSQLManage, ...) keep on the main window. This version's windows use
    /// MyDirEntity and nothing here.
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>The other versions' profile in use.</summary>
        public static MouseProfileEntity MainProfileEntity = new MouseProfileEntity();
        /// <summary>Set by IPSUpdateFrom when the user starts a firmware update.</summary>
        public static bool IsUserInUpdateMode;
    }
}

namespace G90Pro.子界面
{
    /// <summary>What only the other-version command page ComputerSetting keeps on ShowCmd.</summary>
    public partial class ShowCmd
    {
        /// <summary>The function chosen on the page (a button's Tag).</summary>
        public static int FunactionID;
        /// <summary>Set once a function is chosen.</summary>
        public static bool IsSelectFunction;
    }
}
