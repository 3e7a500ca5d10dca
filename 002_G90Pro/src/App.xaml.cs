/*
 * Enforces a single running instance at startup by taking a named system mutex; it shuts down when
 * another process holds it, and otherwise builds the bootloader host before releasing the mutex.
 */
using System.Threading;
using System.Windows;
using System.Windows.Threading;

namespace G90Pro
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application
    {
        private void Application_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
          
        }


        private static Mutex mutex;

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            mutex = new Mutex(true, "Alvovo G93Pro Driver");
            // A zero timeout never blocks: WaitOne returns false at once when another process owns
            // the mutex.
            if (!mutex.WaitOne(0, false))
            {
                Application.Current.Shutdown();   // 取消当前进程
            }
            else
            {
                CyDesigner.Common.Tools.CyBootLoaderHost.CyBootLoaderHostApp MyBootLoader = new CyDesigner.Common.Tools.CyBootLoaderHost.CyBootLoaderHostApp(new string[] { "0" }, true);

                mutex.ReleaseMutex();
            }
        }
    }
}
