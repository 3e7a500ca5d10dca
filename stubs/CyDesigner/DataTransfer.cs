// Stand-in for the Cypress bootloader-host libraries, written for this project.
using System;
using CyDesigner.Common.Base;
using CyDesigner.Common.Transport.GUI;

namespace CyDesigner.Common.Transport.DataTransfer;

public interface ICyTransportHandler
{
    /// <summary>The handler's options control, or null when it has none.</summary>
    CyTransportOptions Options { get; }
    CyErr SetParameter(string protocol, string key, string value);

    // The stand-in's own I/O surface, used by CyTransportWrapper. Read fills exactly size bytes
    // (one reply); MaxTransferSize is the most bytes one Write sends in a single transfer.
    CyErr Open();
    CyErr Close();
    CyErr Write(byte[] data, int size);
    CyErr Read(byte[] buffer, int size);
    int MaxTransferSize { get; }
}

/// <summary>
/// Gives a handler the shape of CyBootLoaderUtils.CyBtldr_CommunicationsData's delegates:
/// each call returns 0 on success and non-zero on failure, logging the failure.
/// </summary>
public class CyTransportWrapper
{
    private readonly ICyTransportHandler m_handler;
    private readonly Action<string> m_log;

    public CyTransportWrapper(ICyTransportHandler handler, Action<string> log)
    {
        m_handler = handler ?? throw new ArgumentNullException(nameof(handler));
        m_log = log;
    }

    public int OpenConnection() => Result("open", m_handler.Open());
    public int CloseConnection() => Result("close", m_handler.Close());
    public int ReadData(byte[] buffer, int size) => Result("read", m_handler.Read(buffer, size));
    public int WriteData(byte[] buffer, int size) => Result("write", m_handler.Write(buffer, size));
    public int MaxTransferSize() => m_handler.MaxTransferSize;

    private int Result(string what, CyErr err)
    {
        if (err == null || err.IsOk) return 0;
        m_log?.Invoke(string.Format("Transport {0} failed: {1}", what, err.Message));
        return 1;
    }
}

/// <summary>An I2C handler. The stand-in carries I2C traffic over its HID channel like any other.</summary>
public class CyI2cTransportHandler : ICyTransportHandler
{
    private readonly ICyTransportHandler m_inner;
    internal CyI2cTransportHandler(ICyTransportHandler inner) { m_inner = inner; }

    public CyTransportOptions Options => m_inner.Options;
    public CyErr SetParameter(string protocol, string key, string value) => m_inner.SetParameter(protocol, key, value);
    public CyErr Open() => m_inner.Open();
    public CyErr Close() => m_inner.Close();
    public CyErr Write(byte[] data, int size) => m_inner.Write(data, size);
    public CyErr Read(byte[] buffer, int size) => m_inner.Read(buffer, size);
    public int MaxTransferSize => m_inner.MaxTransferSize;
}

/// <summary>The form in which callers use an I2C handler; it passes every call through.</summary>
public class CyI2cTransportWrapper : CyI2cTransportHandler
{
    public CyI2cTransportWrapper(CyI2cTransportHandler handler) : base(handler ?? throw new ArgumentNullException(nameof(handler))) { }
}
