// Stand-in for the driver maker's update web service: starts LocalUpdateServer on 127.0.0.1.
// Usage: UpdateServer.exe [port]   (default 8090, the port the shipped UpdateInfro.xml and
// TaskNews.xml name); the records come from UpdateData.xml beside the program.
using System;
using System.IO;

namespace UpdateServerStub
{
    class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8090;
            var server = new LocalUpdateServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateData.xml"));
            server.Start(port);
            Console.WriteLine("Update server on http://127.0.0.1:" + port + "/  (Ctrl+C stops it)");
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }
}
