// Stand-in for the Cypress CyUSB library (CyUSB.dll), written for this project. Only the types
// the other-version firmware window 子界面/UpdateFW declares fields of; it calls none of their members.
namespace CyUSB
{
    public class CyHidDevice
    {
    }

    public class USBDeviceList
    {
    }
}
