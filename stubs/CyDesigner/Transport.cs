// Stand-in for the Cypress bootloader-host libraries, written for this project.
using System;
using System.Collections.Generic;
using System.Linq;
using CyDesigner.Common.Base;
using CyDesigner.Common.Transport.DataTransfer;
using CyDesigner.Common.Transport.GUI;
using CyDesigner.Common.Transport.Settings;
using CyDesigner.CyAutomation;
using HidSharp;

namespace CyDesigner.Common.Transport;

public sealed class CyTransportPlugin
{
    private static readonly CyTransportPlugin s_plugin = new CyTransportPlugin();
    public static CyTransportPlugin GetAppPlugin() => s_plugin;
    public CyTransportMgr TransportManager { get; } = new CyTransportMgr();
}

/// <summary>The stand-in has one channel manager: USB HID.</summary>
public sealed class CyTransportMgr
{
    public IEnumerable<CyTransportChannelMgr> ChannelManagers { get; } = new[] { new CyTransportChannelMgr() };
}

public sealed class CyTransportChannelMgr
{
    /// <summary>HID devices in bootloader mode, looked up afresh on each read.</summary>
    public IEnumerable<ICyTransportChannel> Channels => HidChannel.FindAll();
}

public interface ICyTransportChannel
{
    string Name { get; }
    CyErr AcquireChannel();
}

public class CyPort
{
    private readonly ICyTransportChannel m_channel;
    private readonly CyAutoDbgProtocol m_protocol;

    public CyPort(ICyTransportChannel channel, CyAutoDbgProtocol protocol)
    {
        m_channel = channel ?? throw new ArgumentNullException(nameof(channel));
        m_protocol = protocol;
    }

    /// <summary>A handler on the channel's HID device, whatever the protocol (for i2c wrapped as a
    /// CyI2cTransportHandler, so that the callers' I2C path applies).</summary>
    public ICyTransportHandler CreateTransportHandler(ICyTransportSettings settings)
    {
        if (!(m_channel is HidChannel hid)) throw new NotSupportedException("Not a channel of the stand-in");
        var h = new HidHandler(hid.Device, m_protocol);
        return m_protocol == CyAutoDbgProtocol.i2c ? new CyI2cTransportHandler(h) : (ICyTransportHandler)h;
    }
}

/// <summary>A HID device in bootloader mode (no VID/PID is known): input and output reports, all
/// top-level collections on a vendor-defined usage page (0xFF00-0xFFFF), and no HID collection
/// with its VID/PID on a standard page (a mouse in normal mode also shows a mouse collection).</summary>
internal sealed class HidChannel : ICyTransportChannel
{
    internal HidChannel(HidDevice device) { Device = device; }
    internal HidDevice Device { get; }

    public string Name => string.Format("USB Human Interface Device (VID_{0:X4} PID_{1:X4})", Device.VendorID, Device.ProductID);

    public CyErr AcquireChannel()
    {
        try { if (Device.TryOpen(out HidStream s)) { s.Dispose(); return CyErr.Ok; } }
        catch (Exception ex) { return new CyErr(ex.Message); }
        return new CyErr(string.Format("Channel: {0} cannot be opened", Name));
    }

    internal static List<ICyTransportChannel> FindAll()
    {
        List<HidDevice> all;
        try { all = DeviceList.Local.GetHidDevices().ToList(); }
        catch (Exception) { return new List<ICyTransportChannel>(); }
        var pages = all.ToDictionary(d => d, UsagePages);
        Func<HidDevice, bool> standard = d => pages[d].Any(p => p < 0xFF00);
        return all.Where(d => pages[d].Count > 0 && !standard(d)
                           && !all.Any(o => o.VendorID == d.VendorID && o.ProductID == d.ProductID && standard(o)))
                  .Select(d => (ICyTransportChannel)new HidChannel(d)).ToList();
    }

    private static List<uint> UsagePages(HidDevice d)
    {
        try
        {
            if (d.GetMaxInputReportLength() > 1 && d.GetMaxOutputReportLength() > 1)
                return d.GetReportDescriptor().DeviceItems.SelectMany(i => i.Usages.GetAllValues()).Select(u => u >> 16).Distinct().ToList();
        }
        catch (Exception) { }
        return new List<uint>();
    }
}

/// <summary>Reports on the HID device: report ID 0 put before each write, taken off each read.
/// Port parameter: "timeout" (ms, default 1000) for reads and writes.</summary>
internal sealed class HidHandler : ICyTransportHandler
{
    private const string TIMEOUT = "timeout";
    private readonly HidDevice m_device;
    private readonly CyAutoDbgProtocol m_protocol;
    private int m_timeout = 1000;
    private CyTransportOptions m_options; // a WinForms control: made on first use only
    private HidStream m_stream;

    internal HidHandler(HidDevice device, CyAutoDbgProtocol protocol)
    {
        m_device = device;
        m_protocol = protocol;
    }

    public CyTransportOptions Options => m_options ?? (m_options = new CyTransportOptions());

    public CyErr SetParameter(string protocol, string key, string value)
    {
        if (!string.Equals(protocol, m_protocol.ToString(), StringComparison.OrdinalIgnoreCase))
            return new CyErr(string.Format("{0} is not the port's protocol", protocol));
        if (!string.Equals(key, TIMEOUT, StringComparison.OrdinalIgnoreCase) || !int.TryParse(value, out int ms) || ms <= 0)
            return new CyErr(string.Format("Invalid port parameter {0} {1} (known: {2} in ms)", key, value, TIMEOUT));
        m_timeout = ms;
        m_options?.RaiseOptionsChanged();
        return CyErr.Ok;
    }

    public int MaxTransferSize => Math.Max(1, m_device.GetMaxOutputReportLength() - 1);

    public CyErr Open()
    {
        if (m_stream != null) return CyErr.Ok;
        try
        {
            if (!m_device.TryOpen(out m_stream)) return new CyErr("Cannot open the device");
            m_stream.ReadTimeout = m_stream.WriteTimeout = m_timeout;
            return CyErr.Ok;
        }
        catch (Exception ex) { m_stream = null; return new CyErr(ex.Message); }
    }

    public CyErr Close() { m_stream?.Dispose(); m_stream = null; return CyErr.Ok; }

    public CyErr Write(byte[] data, int size) => Io(() =>
    {
        int room = m_device.GetMaxOutputReportLength() - 1;
        for (int off = 0; off < size; off += room)
        {
            var report = new byte[room + 1];
            Array.Copy(data, off, report, 1, Math.Min(room, size - off));
            m_stream.Write(report);
        }
        return CyErr.Ok;
    });

    public CyErr Read(byte[] buffer, int size) => Io(() =>
    {
        var report = m_stream.Read();
        if (report.Length - 1 < size) return new CyErr("Short read from the HID device");
        Array.Copy(report, 1, buffer, 0, size);
        return CyErr.Ok;
    });

    private CyErr Io(Func<CyErr> io)
    {
        if (m_stream == null) return new CyErr("The HID device is not open");
        try { return io(); }
        catch (Exception ex) { return new CyErr(ex.Message); }
    }
}
