// Stand-in for the bootloader class of the Cypress PSoC1 USB bootloader host, written for this
// project (its transport drivers are in src/PSoC1_USB_Bootloader_Host, left out of the build).
// The other-version firmware window 子界面/UpdateFW declares a field of it and calls no member.
namespace PSoC1_USB_Bootloader_Host
{
    public class CUSBBootloader
    {
    }
}
