/*
 * Declares the managed binding to an existing COM device-control interface. Each method carries a
 * fixed dispatch ID, and results come back through out parameters instead of return values.
 */
using System;
using System.Runtime.InteropServices;

namespace DeviceControlLib
{
    [Guid("AA81A586-A634-45B8-A208-AFA0DCB986D8")]
    [ComImport]
    public interface IDeviceControl
    {
        [DispId(1)]
        void InitDevice();

        [DispId(2)]
        void UninitDevice();

        [DispId(3)]
        void GetDeviceCount(out int nCount);

        [DispId(4)]
        void GetDeviceByIndex([In, MarshalAs(UnmanagedType.I4)] int nIndex, out DeviceInfo pDevice);

        [DispId(7)]
        void GetEncBitRate(out uint nBitRate);

        [DispId(8)]
        void SetEncBitRate([In, MarshalAs(UnmanagedType.U4)] uint nBitRate);

        [DispId(9)]
        void GetMicVolume(out uint nVolume);

        [DispId(10)]
        void SetMicVolume([In, MarshalAs(UnmanagedType.U4)] uint nVolume);

        /// <summary>
        /// The function pointer and user parameter are both passed as 32-bit ints, so they hold
        /// addresses only at that width.
        /// </summary>
        [DispId(11)]
        void SetPlugCallback([In, MarshalAs(UnmanagedType.I4)] int lpFunctionPointer, int lpUserParam);

        /// <summary>
        /// The version comes back as a COM BSTR, which the marshaller turns into a managed string.
        /// </summary>
        [DispId(12)]
        void GetFirmwareVersion([In, MarshalAs(UnmanagedType.U4)] uint nType, [Out, MarshalAs(UnmanagedType.BStr)] out string pVersion);
    }
}
