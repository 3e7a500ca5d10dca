// Stand-in for the ISP programming library (namespace EvneLin) that the other-version firmware
// window 子界面/IPSUpdateFrom drives, written for this project. Only the members that window calls.
// No programmer is behind it: no bootloader answers, every page step fails, nothing is loaded,
// and settings read as their defaults.
namespace EvneLin
{
    public class ISPSetup
    {
        /// <summary>The setting's default (no settings file is read).</summary>
        public string ReadIniData(string section, string key, string defaultValue, string iniFileName)
        {
            return defaultValue;
        }

        /// <summary>-1: nothing loaded.</summary>
        public int LoadMTPFile(string path)
        {
            return -1;
        }

        public void LoadProgramData()
        {
        }

        public uint GetChecksum(byte area)
        {
            return 0;
        }

        public bool ConnectToBootloader()
        {
            return false;
        }

        public bool EraseAllPage(byte area)
        {
            return false;
        }

        public bool BlankCheck(byte area)
        {
            return false;
        }

        public bool ProgramAllPage(byte area)
        {
            return false;
        }

        public bool VerifyAllPage(byte area)
        {
            return false;
        }

        /// <summary>-1: not ended (0 is success).</summary>
        public int EndProgram(bool isLock)
        {
            return -1;
        }

        public void ExitProgram()
        {
        }
    }
}
