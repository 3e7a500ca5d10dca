// Stand-in for the Cypress bootloader-host libraries, written for this project.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CyDesigner.Common.Base;
using CyDesigner.Common.Transport.Settings;
using CyDesigner.CyAutomation;

namespace CyDesigner.Common.Transport.GUI;

/// <summary>A handler's options. Raises OnOptionsChanged when a port parameter changes.</summary>
public class CyTransportOptions : Control
{
    internal CyTransportOptions() { }

    public event EventHandler OnOptionsChanged;

    /// <summary>Nothing to write: the stand-in's handler keeps its one parameter (timeout) itself.</summary>
    public void SaveSettings() { }

    internal void RaiseOptionsChanged() => OnOptionsChanged?.Invoke(this, EventArgs.Empty);
}

public class CyPortSelectionChangedArgs : EventArgs
{
    internal CyPortSelectionChangedArgs(CyErr err, CyPort port) { Err = err; Port = port; }

    public CyErr Err { get; }
    /// <summary>The selected port, or null when there is none.</summary>
    public CyPort Port { get; }
}

/// <summary>Lists the HID devices in bootloader mode and selects the first.</summary>
public class CyPortTable
{
    private readonly List<CyAutoDbgProtocol> m_protocols;
    private readonly EventHandler<CyPortSelectionChangedArgs> m_selectionChanged;

    public CyPortTable(List<CyAutoDbgProtocol> protocols, EventHandler<CyPortSelectionChangedArgs> selectionChanged,
                       ICyTransportSettings settings, ICyTransportSettings portSettings)
    {
        m_protocols = protocols ?? new List<CyAutoDbgProtocol>();
        m_selectionChanged = selectionChanged;
    }

    /// <summary>Looks for ports again and raises the selection handler with the first (USB), or with
    /// a null Port when there is none or usb is not among the table's protocols.</summary>
    public void ApplyFilter()
    {
        var first = !m_protocols.Contains(CyAutoDbgProtocol.usb) ? null
            : CyTransportPlugin.GetAppPlugin().TransportManager.ChannelManagers.SelectMany(m => m.Channels).FirstOrDefault();
        m_selectionChanged?.Invoke(this, new CyPortSelectionChangedArgs(CyErr.Ok, first == null ? null : new CyPort(first, CyAutoDbgProtocol.usb)));
    }
}
