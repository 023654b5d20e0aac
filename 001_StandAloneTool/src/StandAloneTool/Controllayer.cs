using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using DeviceControlLib;

namespace StandAloneTool
{
    /// <summary>
    /// The program's device layer: one device-control object, called through IDeviceControl. Each
    /// method returns false when the call fails, and logs why.
    /// </summary>
    public class Controllayer
    {
        #region Singleton
        private static readonly Controllayer m_Singleton = new Controllayer();

        public static Controllayer Singleton
        {
            get
            {
                return m_Singleton;
            }
        }

        private Controllayer()
        {
            m_DeviceControl = new DeviceControl();
        }
        #endregion

        #region Public Event
        public delegate void DeviceStateChangeHandler(object sender, DORVITEC_DEVICE_PLUG state);

        /// <summary>
        /// Raised from the device's plug callback, so it can arrive off the UI thread.
        /// </summary>
        public event DeviceStateChangeHandler OnDeviceStateChangeEvent;
        #endregion

        #region Private Data
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate void PlugCallback(EVENT_ID eEventId, DORVITEC_DEVICE_PLUG ePlugState, int lpUserParam);

        private delegate void DeviceGetter<T>(out T value);

        private IDeviceControl m_DeviceControl = null;

        /// <summary>
        /// Kept here so the delegate is not collected while the device holds its pointer.
        /// </summary>
        private PlugCallback m_PlugCallback = null;
        #endregion

        #region Public Method
        public bool InitDevice()
        {
            return CallDevice(() => m_DeviceControl.InitDevice());
        }

        public bool UninitDevice()
        {
            return CallDevice(() => m_DeviceControl.UninitDevice());
        }

        /*************************************************************************************************
         * Function:        GetDeviceList
         * Description:     取得已连接设备列表
         * Input:           null
         * Input/Output:    
         *      @ltDevice:      先清空, 再填入每个设备
         * Return:          成功 true, 失败 false
         ************************************************************************************************/
        public bool GetDeviceList(ref List<DeviceInfo> ltDevice)
        {
            List<DeviceInfo> ltFound = ltDevice;
            ltFound.Clear();
            return CallDevice(() =>
            {
                int nCount = 0;
                m_DeviceControl.GetDeviceCount(out nCount);
                for (int i = 0; i < nCount; i++)
                {
                    DeviceInfo device;
                    m_DeviceControl.GetDeviceByIndex(i, out device);
                    ltFound.Add(device);
                }
            });
        }

        public bool GetMicVolume(ref uint nVolume)
        {
            return CallDevice<uint>(m_DeviceControl.GetMicVolume, ref nVolume);
        }

        public bool SetMicVolume(uint nVolume)
        {
            return CallDevice(() => m_DeviceControl.SetMicVolume(nVolume));
        }

        public bool GetEncBitRate(ref uint nBitRate)
        {
            return CallDevice<uint>(m_DeviceControl.GetEncBitRate, ref nBitRate);
        }

        public bool SetEncBitRate(uint nBitRate)
        {
            return CallDevice(() => m_DeviceControl.SetEncBitRate(nBitRate));
        }

        /// <summary>
        /// nType is a DORVITEC_FIRMWARE_TYPE value.
        /// </summary>
        public bool GetFirmwareVersion(uint nType, ref string strVersion)
        {
            return CallDevice((out string strValue) => m_DeviceControl.GetFirmwareVersion(nType, out strValue), ref strVersion);
        }

        /// <summary>
        /// The function pointer travels as an int, so in a 64-bit process the call fails.
        /// </summary>
        public bool SetPlugCallback()
        {
            return CallDevice(() =>
            {
                m_PlugCallback = new PlugCallback(OnPlugCallback);
                m_DeviceControl.SetPlugCallback(Marshal.GetFunctionPointerForDelegate(m_PlugCallback).ToInt32(), 0);
            });
        }
        #endregion

        #region Private Method
        /// <summary>
        /// Runs one call of the device; a failed call is logged under the caller's name.
        /// </summary>
        private bool CallDevice(Action actCall, [CallerMemberName] string strCaller = "")
        {
            try
            {
                actCall();
                return true;
            }
            catch (Exception e)
            {
                CAVerDebug.Log("{0} exception: {1}", strCaller, e);
                return false;
            }
        }

        /// <summary>
        /// Runs one read of the device into value; a failed read is logged under the caller's name.
        /// </summary>
        private bool CallDevice<T>(DeviceGetter<T> getCall, ref T value, [CallerMemberName] string strCaller = "")
        {
            T tValue = value;
            bool bRet = CallDevice(() => getCall(out tValue), strCaller);
            value = tValue;
            return bRet;
        }

        private void OnPlugCallback(EVENT_ID eEventId, DORVITEC_DEVICE_PLUG ePlugState, int lpUserParam)
        {
            CAVerDebug.Log("event: {0}, state: {1}", eEventId, ePlugState);
            if (EVENT_ID.DEVICE_STATE_CHANGE == eEventId)
            {
                DeviceStateChangeHandler handler = OnDeviceStateChangeEvent;
                if (null != handler)
                {
                    handler(this, ePlugState);
                }
            }
        }
        #endregion
    }
}
