// Stand-in for the Cypress bootloader-host libraries, written for this project.
using CyDesigner.Common.Base;
using CyDesigner.Common.Transport.Settings;

namespace CyDesigner.Common.Tools.CyBootLoaderHost;

public enum CyBootloadAction { PROGRAM, ERASE, VERIFY }

/// <summary>The bootloader host's settings (shared through CyApp.AquireSettings).</summary>
public class CyBootLoaderHostSettings : ICyTransportSettings { }

/// <summary>
/// The host application object. The stand-in shows no GUI and reads no arguments: it makes
/// itself the current app, so that settings and GetCurrentApp work as the callers expect.
/// </summary>
public class CyBootLoaderHostApp : CyApp
{
    public CyBootLoaderHostApp(string[] args, bool showGui)
    {
        MakeCurrent();
    }
}
