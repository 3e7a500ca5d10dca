// Stand-in for the Cypress bootloader-host libraries, written for this project.
namespace CyDesigner.Common.Transport.Settings;

/// <summary>Settings a transport handler is made with. The stand-in's handlers need none.</summary>
public interface ICyTransportSettings { }
