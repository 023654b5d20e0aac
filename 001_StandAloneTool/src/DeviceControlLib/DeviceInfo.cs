using System.Runtime.InteropServices;

namespace DeviceControlLib
{
    /// <summary>
    /// One connected device, as IDeviceControl.GetDeviceByIndex returns it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DeviceInfo
    {
        /// <summary>
        /// The device's name.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string bstrDriverName;
    }
}
