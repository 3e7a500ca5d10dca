/*
 * Runs a loopback update server that serves a generated XML file with one driver (version 1.5) and
 * one task (ID 5). Copies the shipped update files with their port rewritten to that server, then
 * checks when the driver check and the news check report something new. Two more tests build a
 * .cyacd file and program it through CyBootloaderHostController over fake transports, watching its
 * progress and end callbacks. Each test instance gets its own temp directory as XDG_CONFIG_HOME,
 * and Dispose restores the variable and deletes the directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using CyDesigner.Common.Base;
using CyDesigner.Common.Tools.CyBootLoaderHost;
using CyDesigner.Common.Transport.DataTransfer;
using CyDesigner.Common.Transport.GUI;
using G90Pro.Cmd;
using UpdateServerStub;
using Xunit;

namespace G90Pro.Tests;

/// <summary>
/// Driver check and news against the local update server (stubs/UpdateServer) on a free
/// loopback port, through the shipped UpdateInfro.xml/TaskNews.xml pointed at that port; and
/// programming a .cyacd file through CyBootloaderHostController.
/// </summary>
public class UpdateTests : IDisposable
{
    readonly string tmp = Path.Combine(Path.GetTempPath(), "upd-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Kept so Dispose can put back the caller's value, which may be null.
    /// </summary>
    readonly string oldConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
    readonly LocalUpdateServer server;
    readonly int port;

    public UpdateTests()
    {
        Directory.CreateDirectory(tmp);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", tmp); // Mono's ApplicationData
        // Binding port 0 lets the OS choose a free port; the listener is stopped at once so the
        // update server can bind that port itself.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        // The tests compare against these served values: driver version 1.5, download URL and task
        // 5 titled T.
        File.WriteAllText(Path.Combine(tmp, "data.xml"), "<UpdateData>"
            + "<Driver driver_id='3' driver_name='NewG93SDriver' driver_version='1.5' creat_Time='2020-01-01' down_Url='http://127.0.0.1/d' driver_Memo='m'/>"
            + "<Task TaskID='5' TaskType='1' MactchDriver='全部' creatTime='2020-01-01' title='T' content='C' linkUrl='http://127.0.0.1/n' Base64Img=''/>"
            + "</UpdateData>");
        server = new LocalUpdateServer(Path.Combine(tmp, "data.xml"));
        server.Start(port);
    }

    public void Dispose()
    {
        server.Stop();
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfig);
        Directory.Delete(tmp, true);
    }

    /// <summary>Puts a shipped update file where the code reads it, pointed at the test's port.</summary>
    string Ship(string name, string from, string to, [CallerFilePath] string src = "")
    {
        // Picks the folder the same way the code under test reads it; ApplicationData resolves
        // under the temp XDG_CONFIG_HOME set above.
        string dir = new UpdateServer().IsHighSystemVersion()
            ? Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/NewG93SDriver/UpdateFile"
            : AppDomain.CurrentDomain.BaseDirectory + "DataFile/UpdateFile";
        Directory.CreateDirectory(dir);
        // The shipped file is found relative to this source file through CallerFilePath, not
        // through the build output.
        string text = File.ReadAllText(Path.Combine(Path.GetDirectoryName(src), "../../002_G90Pro/src/DataFile/UpdateFile", name));
        // Fails early if the shipped text no longer contains the value the replacement relies on,
        // since a silent no-op Replace would make the test meaningless.
        Assert.Contains(from, text);
        File.WriteAllText(Path.Combine(dir, name), text.Replace("127.0.0.1:8090", "127.0.0.1:" + port).Replace(from, to));
        return Path.Combine(dir, name);
    }

    [Theory]
    [InlineData("1.4", true)]
    [InlineData("1.5", false)]
    public void DriverCheckOffersOnlyANewerVersion(string local, bool offered)
    {
        // The local version 1.4 is below the served 1.5, so an update is offered; 1.5 equals it,
        // so none is offered.
        string file = Ship("UpdateInfro.xml", "DriverVersion=\"1.2\"", "DriverVersion=\"" + local + "\"");
        var dirServer = new UpdateDriverServerer();
        List<string> li = dirServer.LoadNowDriverInfro();
        Assert.Equal("1", li[li.Count - 2]); // IsHit: MainWindow checks only then
        DriverUpEntity entity = dirServer.CheckNewSoftVersion();
        Assert.Equal(offered, entity.checkVar);
        Assert.Equal("1.5", entity.driver_version);
        Assert.Equal("http://127.0.0.1/d", entity.down_Url);
        // After the check, the local file must hold the served version.
        Assert.Contains("<driver_version>1.5</driver_version>", File.ReadAllText(file));
    }

    [Theory]
    [InlineData("4", true)]
    [InlineData("5", false)]
    public void NewsShowsOnlyATaskNewerThanTheStoredOne(string stored, bool shown)
    {
        // Stored task 4 is older than the served task 5, so the news is shown; stored 5 is not
        // newer, so it is not.
        string file = Ship("TaskNews.xml", "TaskID=\"0\"", "TaskID=\"" + stored + "\"");
        TaskEntity task = new UpdateServer().CheckNews();
        Assert.Equal(shown, task.GetNews);
        Assert.Equal(5, task.TaskID);
        string saved = File.ReadAllText(file);
        // The task and its title are written back only when the news was shown.
        Assert.Equal(shown, saved.Contains("TaskID=\"5\"") && saved.Contains("<MessageTitle>T</MessageTitle>"));
    }

    /// <summary>A mouse in its bootloader that accepts every packet (status byte 0).</summary>
    class BootloaderMouse : ICyTransportHandler
    {
        public CyTransportOptions Options => null;
        public CyErr SetParameter(string protocol, string key, string value) => CyErr.Ok;
        public CyErr Open() => CyErr.Ok;
        public CyErr Close() => CyErr.Ok;
        public CyErr Write(byte[] data, int size) => CyErr.Ok;
        /// <summary>
        /// A status byte of 0 in the first byte makes every command read as successful.
        /// </summary>
        public CyErr Read(byte[] buffer, int size) { buffer[0] = 0; return CyErr.Ok; }
        public int MaxTransferSize => 64;
    }

    [Fact]
    public void ControllerProgramsACyacdFileRowByRow()
    {
        // Header: silicon ID, revision, checksum type; rows ':' arrayID rowNum length data checksum.
        var lines = new List<string> { "1E9602AA0000" };
        for (int row = 0; row < 3; row++)
        {
            // Bytes: array ID, two-byte row number, two-byte length 4, four data bytes, then a
            // checksum slot.
            byte[] r = { 0, 0, (byte)row, 0, 4, 1, 2, 3, (byte)row, 0 };
            int sum = 0;
            for (int i = 0; i < 9; i++) sum += r[i];
            // Two's-complement checksum, so all ten bytes sum to 0 mod 256; for row 1 the first
            // nine sum to 12, giving 0xF4 and the line ":000001000401020301F4".
            r[9] = (byte)-sum;
            lines.Add(":" + BitConverter.ToString(r).Replace("-", ""));
        }
        string path = Path.Combine(tmp, "fw.cyacd");
        File.WriteAllLines(path, lines);
        var mouse = new BootloaderMouse();
        var progress = new List<int>();
        var done = new ManualResetEventSlim();
        new CyBootloaderHostController(mouse, path, null, 0, s => { }, () => done.Set(), p => progress.Add(p))
            .ExecuteOperation(CyBootloadAction.PROGRAM);
        Assert.True(done.Wait(10000));
        // One report per row, as whole percents of 1/3, 2/3 and 3/3 of the rows.
        Assert.Equal(new[] { 33, 67, 100 }, progress);
    }

    /// <summary>A mouse whose connection is lost: every write throws, as a closed device handle does.</summary>
    class UnpluggedMouse : BootloaderMouse, ICyTransportHandler
    {
        /// <summary>
        /// Listing the interface again lets this explicit Write replace the base one for interface
        /// calls, because the base Write is not virtual.
        /// </summary>
        CyErr ICyTransportHandler.Write(byte[] data, int size) => throw new IOException("device removed");
    }

    [Fact]
    public void ControllerReportsTheEndOfAFailedOperation()
    {
        string path = Path.Combine(tmp, "fw.cyacd");
        // One row with the same layout; 0xF2 is the checksum for a byte sum of 14.
        File.WriteAllLines(path, new[] { "1E9602AA0000", ":000000000401020304F2" });
        var log = new List<string>();
        int done = 0;
        // Missing file: ends at once, with the reason in the log.
        new CyBootloaderHostController(new BootloaderMouse(), Path.Combine(tmp, "none.cyacd"), null, 0, log.Add, () => done++, p => { })
            .ExecuteOperation(CyBootloadAction.PROGRAM);
        // Checked without waiting, so the missing-file path must call the end callback before
        // ExecuteOperation returns.
        Assert.Equal(1, done);
        Assert.Single(log);
        // Transport failing on the worker thread: the operation still ends.
        var ended = new ManualResetEventSlim();
        new CyBootloaderHostController(new UnpluggedMouse(), path, null, 0, s => { }, () => ended.Set(), p => { })
            .ExecuteOperation(CyBootloadAction.PROGRAM);
        // The throwing Write still leads to the end callback, within five seconds.
        Assert.True(ended.Wait(5000));
    }
}
