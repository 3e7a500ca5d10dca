using System.Runtime.InteropServices;

namespace Common
{
    public sealed class Debugging
    {
        public const short FORMAT_MESSAGE_FROM_SYSTEM = 0x1000;
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int FormatMessage(int dwFlags, ref long lpSource, int dwMessageId, int dwLanguageId, string lpBuffer, int nSize, int Arguments);

        /// <summary>
        /// Reads GetLastWin32Error, so call this right after the failing SetLastError API, before
        /// another call overwrites the code. The buffer holds 129 chars while FormatMessage is told
        /// 128.
        /// </summary>
        public string ResultOfAPICall(string functionName)
        {
            //Provides standard routine for checking API result
            int nFormat = 0;
            string sResMessage = "";
            sResMessage = new string((char)0, 129);
            //get last error
            int lastErrorCode = Marshal.GetLastWin32Error();
            long lpSource = 0;
            nFormat = FormatMessage(FORMAT_MESSAGE_FROM_SYSTEM, ref lpSource, lastErrorCode, 0, sResMessage, 128, 0);
            // nFormat is the number of chars written, and system messages end in CR LF. For
            // example, 30 chars keeps the first 28, dropping the CR LF and the unused buffer.
            if (nFormat > 2)
            {
                //erase trailing CrLf:
                sResMessage = sResMessage.Substring(0, nFormat - 2);
            }
            // Returns CR LF, the function name, CR LF, "Result = ", the message, and a final CR
            // LF.
            sResMessage = "\r\n" + functionName + "\r\nResult = " + sResMessage + "\r\n";
            return sResMessage;
        }

    }
}
