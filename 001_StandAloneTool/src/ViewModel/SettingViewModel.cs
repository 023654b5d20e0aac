/*
 * Holds an illustration image and two texts for a setting view, plus six shared images: three
 * levels each for video quality and for the microphone.
 */
using System;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace ViewModel
{
    /// <summary>
    /// With no access modifier, the class is internal to its assembly.
    /// </summary>
    class SettingViewModel : ViewModel
    {
        #region Model
        /// <summary>
        /// Static, so every instance reuses the same six bitmaps; the file suffixes _3, _2 and _1
        /// go with best, normal and bad.
        /// </summary>
        public static readonly ImageSource imgVideoBest = 
            new BitmapImage(new Uri("pack://application:,,,/Res/utility_icon_quality_3.png"));
        public static readonly ImageSource imgVideoNormal =
            new BitmapImage(new Uri("pack://application:,,,/Res/utility_icon_quality_2.png"));
        public static readonly ImageSource imgVideoBad =
            new BitmapImage(new Uri("pack://application:,,,/Res/utility_icon_quality_1.png"));

        public static readonly ImageSource imgMicBest =
            new BitmapImage(new Uri("pack://application:,,,/Res/utility_icon_mic_3.png"));
        public static readonly ImageSource imgMicNormal =
            new BitmapImage(new Uri("pack://application:,,,/Res/utility_icon_mic_2.png"));
        public static readonly ImageSource imgMicBad =
            new BitmapImage(new Uri("pack://application:,,,/Res/utility_icon_mic_1.png"));

        /// <summary>
        /// The image starts null and the two texts start empty until a caller assigns them.
        /// </summary>
        private ImageSource m_imgIllustration;
        private string m_strQuality = string.Empty;
        private string m_strAbility = string.Empty;

        public ImageSource imgIllustration
        {
            set
            {
                // Reassigning the image already held, such as the same shared static bitmap,
                // raises no notification.
                if (value.Equals(m_imgIllustration))
                    return;
                m_imgIllustration = value;
                OnPropertyChanged("imgIllustration");
            }
            get
            {
                return m_imgIllustration;
            }
        }

        /// <summary>
        /// strQuality and strAbility notify only when the text actually changes.
        /// </summary>
        public string strQuality
        {
            set
            {
                if (value == m_strQuality)
                    return;
                m_strQuality = value;
                OnPropertyChanged("strQuality");
            }
            get
            {
                return m_strQuality;
            }
        }

        public string strAbility
        {
            set
            {
                if (value == m_strAbility)
                    return;
                m_strAbility = value;
                OnPropertyChanged("strAbility");
            }
            get
            {
                return m_strAbility;
            }
        }
        #endregion
    }
}
