///////////////////////////////////////////////////////
// Stand-in for the camera and its COM device-control server, which this machine lacks. It keeps
// the connected devices' names and the device's values in memory so that the program's device
// layer can run. Not the device's own implementation.

using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DeviceControlLib
{
    public class DeviceControl : IDeviceControl
    {
        #region Public Data
        /// <summary>
        /// Names of the connected devices; InitDevice takes them.
        /// </summary>
        public static List<string> ltConnectedDevice = new List<string>() { "USB Conference Camera" };

        /// <summary>
        /// The device's firmware version text.
        /// </summary>
        public static string strFirmwareVersion = "1.0.0.0";
        #endregion

        #region Private Data
        /// <summary>
        /// Null while not initialised.
        /// </summary>
        private List<string> m_ltDevice = null;
        private uint m_nMicVolume = 60;
        private uint m_nBitRate = 2048;
        private int m_lpFunctionPointer = 0;
        private int m_lpUserParam = 0;
        #endregion

        #region IDeviceControl
        public void InitDevice()
        {
            m_ltDevice = new List<string>(ltConnectedDevice);
        }

        public void UninitDevice()
        {
            m_ltDevice = null;
        }

        public void GetDeviceCount(out int nCount)
        {
            CheckInit();
            nCount = m_ltDevice.Count;
        }

        public void GetDeviceByIndex(int nIndex, out DeviceInfo pDevice)
        {
            CheckInit();
            pDevice = new DeviceInfo();
            pDevice.bstrDriverName = m_ltDevice[nIndex];
        }

        public void GetEncBitRate(out uint nBitRate)
        {
            CheckInit();
            nBitRate = m_nBitRate;
        }

        public void SetEncBitRate(uint nBitRate)
        {
            CheckInit();
            m_nBitRate = nBitRate;
        }

        public void GetMicVolume(out uint nVolume)
        {
            CheckInit();
            nVolume = m_nMicVolume;
        }

        public void SetMicVolume(uint nVolume)
        {
            CheckInit();
            m_nMicVolume = nVolume;
        }

        public void SetPlugCallback(int lpFunctionPointer, int lpUserParam)
        {
            CheckInit();
            m_lpFunctionPointer = lpFunctionPointer;
            m_lpUserParam = lpUserParam;
        }

        public void GetFirmwareVersion(uint nType, out string pVersion)
        {
            CheckInit();
            pVersion = strFirmwareVersion;
        }
        #endregion

        #region Private Method
        /// <summary>
        /// A call made while not initialised fails as a COM call does.
        /// </summary>
        private void CheckInit()
        {
            if (null == m_ltDevice)
            {
                throw new COMException("Device is not initialized.");
            }
        }
        #endregion
    }
}
