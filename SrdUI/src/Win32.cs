/*
 * Gives the device-change window message its Win32 number so window procedures can match it.
 */
namespace SrdUI.Win32
{
    public enum Msgs
    {
        WM_DEVICECHANGE = 0x0219,
    }
}
