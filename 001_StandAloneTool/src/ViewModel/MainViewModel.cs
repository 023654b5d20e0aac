/*
 * Holds the bindable state of the main window: device image and name, firmware and application
 * versions, the selected tab, the apply-button and message flags, and microphone and video
 * quality. Each quality has a current and a default eQuality plus display text. Setting the
 * current quality refreshes its text through HelpFunction, and the Transform methods convert
 * between a quality and a raw volume or bit rate using thresholds from BaseValue.dicBaseValue.
 * Most setters raise PropertyChanged only on a real change; the default qualities and the
 * resource-backed strings raise none.
 */
using StandAloneTool;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace ViewModel
{
    public class MainViewModel : ViewModel
    {
        #region CV CAM DATA

        /// <summary>
        /// Static, so every instance shares one image, which is also the initial device image.
        /// </summary>
        public static readonly ImageSource imgDeviceCV910 =
            new BitmapImage(new Uri("pack://application:,,,/Res/utility_icon_cv910.png"));

        private TabItem m_TabItemSelected;

        private bool m_bEnableBtnApply = false;

        private bool m_bIsMsgShowed = false;

        private ImageSource m_imgDevice = imgDeviceCV910;

        private string m_strCurrentDevice = string.Empty;

        /// <summary>
        /// Shown as N/A until a firmware version is assigned.
        /// </summary>
        private string m_strFirmwareVersion = "N/A";

        private eQuality m_eDefaultMicQuality = eQuality.Quality_NORMAL;

        private eQuality m_eMicQuality = eQuality.Quality_NORMAL;

        /// <summary>
        /// These field initializers look up resources, so an instance can only be built while
        /// Application.Current holds LAB_MIC_ROOM_SHORT and LAB_SOURCE_NORMAL; FindResource throws
        /// when a key is missing.
        /// </summary>
        private string m_strMicQuality = Application.Current.FindResource("LAB_MIC_ROOM_SHORT").ToString();

        private eQuality m_eDefaultVideoQuality = eQuality.Quality_NORMAL;

        private eQuality m_eVideoQuality = eQuality.Quality_NORMAL;

        private string m_strVideoQuality = Application.Current.FindResource("LAB_SOURCE_NORMAL").ToString();


        public ImageSource imgDevice
        {
            set
            {
                // Assigning the image already held raises no notification.
                if (value.Equals(m_imgDevice))
                    return;

                m_imgDevice = value;
                OnPropertyChanged("imgDevice");
            }
            get
            {
                return m_imgDevice;
            }
        }

        public string strCurrentDevice
        {
            set
            {
                if (value == m_strCurrentDevice)
                    return;

                m_strCurrentDevice = value;
                OnPropertyChanged("strCurrentDevice");
            }
            get
            {
                return m_strCurrentDevice;
            }
        }

        public TabItem TabItemSelected
        {
            set
            {
                if (value.Equals(m_TabItemSelected))
                    return;
                m_TabItemSelected = value;
                OnPropertyChanged("TabItemSelected");
            }
            get
            {
                return m_TabItemSelected;
            }
        }

        /// <summary>
        /// The default qualities are plain storage: setting them raises no notification and leaves
        /// the display text alone.
        /// </summary>
        public eQuality eDefaultMicQuality
        {
            set
            {
                m_eDefaultMicQuality = value;
            }
            get
            {
                return m_eDefaultMicQuality;
            }
        }

        /// <summary>
        /// Setting the current quality always recomputes strMicQuality, and that setter then
        /// notifies only if the text differs.
        /// </summary>
        public eQuality eMicQuality
        {
            set
            {
                m_eMicQuality = value;
                strMicQuality = HelpFunction.GetMicEnvironmentString(m_eMicQuality);
            }
            get
            {
                return m_eMicQuality;
            }
        }

        /// <summary>
        /// Picks the highest band the volume reaches. With, say, MicVolume_BEST at 80 and
        /// MicVolume_NORMAL at 50, a volume of 80 or more gives BEST, 65 gives NORMAL and 10 gives
        /// BAD.
        /// </summary>
        public void TransformFromVolume(UInt32 nMicVolume)
        {
            if (nMicVolume >= BaseValue.dicBaseValue["MicVolume_BEST"])
                eMicQuality = eQuality.Quality_BEST;
            else if (nMicVolume >= BaseValue.dicBaseValue["MicVolume_NORMAL"])
                eMicQuality = eQuality.Quality_NORMAL;
            else
                eMicQuality = eQuality.Quality_BAD;
        }

        /// <summary>
        /// Maps the current quality back to its configured volume; a quality outside the three
        /// cases falls back to the NORMAL value.
        /// </summary>
        public UInt32 TransformToVolume()
        {
            switch (eMicQuality)
            {
                case eQuality.Quality_BAD:
                    return BaseValue.dicBaseValue["MicVolume_BAD"];
                case eQuality.Quality_NORMAL:
                    return BaseValue.dicBaseValue["MicVolume_NORMAL"];
                case eQuality.Quality_BEST:
                    return BaseValue.dicBaseValue["MicVolume_BEST"];
            }

            return BaseValue.dicBaseValue["MicVolume_NORMAL"];
        }

        public string strMicQuality
        {
            set
            {
                if (value == m_strMicQuality)
                   return;

                m_strMicQuality = value;
                OnPropertyChanged("strMicQuality");
            }
            get
            {
                return m_strMicQuality;
            }
        }

        public eQuality eDefaultVideoQuality
        {
            set
            {
                m_eDefaultVideoQuality = value;
            }
            get
            {
                return m_eDefaultVideoQuality;
            }
        }

        public eQuality eVideoQuality
        {
            set
            {
                m_eVideoQuality = value;
                strVideoQuality = HelpFunction.GetVideoContentString(m_eVideoQuality);
            }
            get
            {
                return m_eVideoQuality;
            }
        }

        /// <summary>
        /// Uses the same banding as TransformFromVolume but with the VideoBitRate thresholds, and
        /// updates eVideoQuality and with it strVideoQuality.
        /// </summary>
        public void TransformFromBitRate(UInt32 nVideoBitRate)
        {
            if (nVideoBitRate >= BaseValue.dicBaseValue["VideoBitRate_BEST"])
                eVideoQuality = eQuality.Quality_BEST;
            else if (nVideoBitRate >= BaseValue.dicBaseValue["VideoBitRate_NORMAL"])
                eVideoQuality = eQuality.Quality_NORMAL;
            else
                eVideoQuality = eQuality.Quality_BAD;
        }

        /// <summary>
        /// Returns the configured bit rate for the current video quality, with the NORMAL bit rate
        /// as the fallback.
        /// </summary>
        public UInt32 TransformToBitRate()
        {
            switch (eVideoQuality)
            {
                case eQuality.Quality_BAD:
                    return BaseValue.dicBaseValue["VideoBitRate_BAD"];
                case eQuality.Quality_NORMAL:
                    return BaseValue.dicBaseValue["VideoBitRate_NORMAL"];
                case eQuality.Quality_BEST:
                    return BaseValue.dicBaseValue["VideoBitRate_BEST"];
            }

            return BaseValue.dicBaseValue["VideoBitRate_NORMAL"];
        }

        public string strVideoQuality
        {
            set
            {
                if (value == m_strVideoQuality)
                    return;
                m_strVideoQuality = value;
                OnPropertyChanged("strVideoQuality");
            }
            get
            {
                return m_strVideoQuality;
            }
        }


        public bool bEnableBtnApply
        {
            set
            {
                if (value == m_bEnableBtnApply)
                    return;
                m_bEnableBtnApply = value;
                OnPropertyChanged("bEnableBtnApply");
            }
            get
            {
                return m_bEnableBtnApply;
            }
        }

        public bool bIsMsgShowed
        {
            set
            {
                if (value == m_bIsMsgShowed)
                    return;

                m_bIsMsgShowed = value;
                OnPropertyChanged("bIsMsgShowed");
            }

            get
            {
                return m_bIsMsgShowed;
            }
        }

        public string strFirmwareVersion
        {
            set
            {
                if (value == m_strFirmwareVersion)
                    return;
                m_strFirmwareVersion = value;
                OnPropertyChanged("strFirmwareVersion");
            }
            get
            {
                return m_strFirmwareVersion;
            }
        }

        /// <summary>
        /// Recomputed on each read from the LAB_AP_VERSION label followed by a space and the
        /// executing assembly's version, and raises no notification.
        /// </summary>
        public string strAPVersion
        {
            get
            {
                System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                return string.Format("{0} {1}", Application.Current.FindResource("LAB_AP_VERSION"), assembly.GetName().Version);
            }
        }

        /// <summary>
        /// These properties read their text resources on each access; the as cast yields null if a
        /// resource is not a string.
        /// </summary>
        public string strNoDeviceTitle
        {
            get
            {
                return Application.Current.FindResource("MSG_NODEVICE_TITLE") as string;
            }
        }

        public string strNoDeviceMsg
        {
            get
            {
                return Application.Current.FindResource("MSG_NODEVICE_CONTENT1") as string;
            }
        }

        public string strNoDeviceStep1
        {
            get
            {
                return Application.Current.FindResource("MSG_CONNECT_POWER") as string;
            }
        }

        public string strNoDeviceStep2
        {
            get
            {
                return Application.Current.FindResource("MSG_CONNECT_COMPUTER") as string;
            }
        }
  
        #endregion
    }
}
