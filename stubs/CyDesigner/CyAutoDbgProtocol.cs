// Stand-in for the Cypress bootloader-host libraries, written for this project.
namespace CyDesigner.CyAutomation;

/// <summary>Protocol names as given to -setProtocol (matched case-sensitively).</summary>
public enum CyAutoDbgProtocol { usb, i2c, spi, uart, swd }
