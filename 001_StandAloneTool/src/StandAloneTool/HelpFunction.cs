using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Win32;

namespace StandAloneTool
{
    /// <summary>
    /// Helpers of the windows and pages: registry, texts of the language dictionary and the
    /// message windows. Its fields hold no WPF type, so the registry and firmware helpers load
    /// without WPF.
    /// </summary>
    public static class HelpFunction
    {
        #region Private Data
        /// <summary>
        /// The program's own key under HKEY_CURRENT_USER.
        /// </summary>
        private static readonly string m_strSubKey = @"Software\StandAloneTool";
        #endregion

        #region Registry
        /*************************************************************************************************
         * Function:        RegistryRead
         * Description:     读取注册表值
         * Input:           
         *      @root:          根键
         *      @subKey:        子键
         *      @name:          值名称
         * Input/Output:    null
         * Return:          值, 键或值不存在时 default(T)
         ************************************************************************************************/
        public static T RegistryRead<T>(RegistryKey root, string subKey, string name)
        {
            using (RegistryKey key = root.OpenSubKey(subKey))
            {
                object objValue = (null == key) ? null : key.GetValue(name);
                if (null == objValue)
                {
                    return default(T);
                }
                return (T)Convert.ChangeType(objValue, typeof(T));
            }
        }

        /// <summary>
        /// Reads a value of the program's own key.
        /// </summary>
        public static T RegistryRead<T>(string name)
        {
            return RegistryRead<T>(Registry.CurrentUser, m_strSubKey, name);
        }

        /// <summary>
        /// Writes a value of the program's own key; false when it could not be written.
        /// </summary>
        public static bool RegistryWrite(string name, object value)
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(m_strSubKey))
                {
                    key.SetValue(name, value);
                }
                return true;
            }
            catch (Exception e)
            {
                CAVerDebug.Log("Exception: {0}", e);
                return false;
            }
        }
        #endregion

        #region Message
        /*************************************************************************************************
         * Function:        ShowDetectionMsg
         * Description:     在检测窗口中显示检测设备的文字
         * Input:           null
         * Input/Output:    
         *      @wndSplash:     检测窗口
         * Return:          void
         ************************************************************************************************/
        public static void ShowDetectionMsg(ref SplashWindow wndSplash)
        {
            wndSplash.SetDetectionContent(GetResourceString("MSG_DETECTDEVICE_CONTENT"));
        }

        /*************************************************************************************************
         * Function:        ShowFormatMessage
         * Description:     以模态窗口显示指定格式的消息, 窗口属于主窗口
         * Input:           
         *      @eFormat:       消息格式
         * Input/Output:    
         *      @nState:        关闭窗口的按钮
         * Return:          已显示 true, 否则 false
         ************************************************************************************************/
        public static bool ShowFormatMessage(MessageFormat eFormat, ref eButton nState)
        {
            try
            {
                switch (eFormat)
                {
                    case MessageFormat.MULTIDEVICE:
                        {
                            MessageWindow wndMessage = new MessageWindow(eMessageType.WARNING);
                            wndMessage.SetTitle(GetResourceString("MSG_MULTIDEVICE_TITLE"));
                            wndMessage.SetMessageContent(GetResourceString("MSG_MULTIDEVICE_CONTENT"));
                            wndMessage.SetBtn(eButtonNum.TWO, GetResourceString("LAB_BTN_CLOSE"), GetResourceString("LAB_BTN_RETRY"));
                            wndMessage.Owner = Application.Current.MainWindow;
                            nState = wndMessage.ShowDialogEx();
                        }
                        return true;

                    case MessageFormat.UNSAVECHANGE:
                        {
                            MessageWindow wndMessage = new MessageWindow(eMessageType.QUESTION);
                            wndMessage.SetTitle(GetResourceString("MSG_UNSAVECHANGE_TITLE"));
                            wndMessage.SetMessageContent(GetResourceString("MSG_UNSAVECHANGE_CONTENT"));
                            wndMessage.SetBtn(eButtonNum.THREE, GetResourceString("LAB_BTN_CANCEL"), GetResourceString("LAB_BTN_DONTSAVE"), GetResourceString("LAB_BTN_SAVE"));
                            wndMessage.Owner = Application.Current.MainWindow;
                            nState = wndMessage.ShowDialogEx();
                        }
                        return true;

                    case MessageFormat.CONFIRM:
                        {
                            RemindWindow wndRemind = new RemindWindow(eMessageType.DONE, eRemindType.REMOVE);
                            wndRemind.SetTitle(GetResourceString("MSG_CONFIRM_TITLE"));
                            wndRemind.SetMessageContent(GetResourceString("MSG_CONFIRM_CONTENT"));
                            wndRemind.SetBtn(eButtonNum.ONE, GetResourceString("LAB_BTN_OK"));
                            wndRemind.Owner = Application.Current.MainWindow;
                            nState = wndRemind.ShowDialogEx();
                        }
                        return true;
                }
            }
            catch (Exception e)
            {
                CAVerDebug.Log("Exception: {0}", e);
            }
            return false;
        }
        #endregion

        #region Text
        /// <summary>
        /// The firmware text for display, "N/A" when the read gave nothing.
        /// </summary>
        public static string GetFirmwareVersionString(string strVersion)
        {
            string strText = (null == strVersion) ? string.Empty : strVersion.Trim('\0', ' ');
            return (0 == strText.Length) ? "N/A" : strText;
        }

        /// <summary>
        /// A width that fits the widest item in the combo's font, with room for the drop-down
        /// arrow.
        /// </summary>
        public static double AdjustControlWidth(ComboBox cbControl)
        {
            Typeface typeface = new Typeface(cbControl.FontFamily, cbControl.FontStyle, cbControl.FontWeight, cbControl.FontStretch);
            double dPixelsPerDip = VisualTreeHelper.GetDpi(cbControl).PixelsPerDip;
            double dMaxWidth = 0;
            foreach (object item in cbControl.Items)
            {
                FormattedText text = new FormattedText(Convert.ToString(item), CultureInfo.CurrentCulture, cbControl.FlowDirection,
                    typeface, cbControl.FontSize, Brushes.Black, dPixelsPerDip);
                dMaxWidth = Math.Max(dMaxWidth, text.WidthIncludingTrailingWhitespace);
            }

            // 边框与下拉箭头的宽度
            return dMaxWidth + cbControl.Padding.Left + cbControl.Padding.Right + SystemParameters.VerticalScrollBarWidth + 8;
        }

        public static string GetMicEnvironmentString(eQuality eMicQuality)
        {
            return GetQualityString(eMicQuality, "LAB_MIC_STUDIO_SHORT", "LAB_MIC_ROOM_SHORT", "LAB_MIC_CLASS_SHORT");
        }

        public static string GetVideoContentString(eQuality eVideoQuality)
        {
            return GetQualityString(eVideoQuality, "LAB_SOURCE_BAD", "LAB_SOURCE_NORMAL", "LAB_SOURCE_BEST");
        }

        /// <summary>
        /// What the bit rate (kbps) needs of the network.
        /// </summary>
        public static string GetVideoAbilityString(uint nBitRate)
        {
            return string.Format(GetResourceString("LAB_VIDEO_ABILITY"), nBitRate);
        }

        /// <summary>
        /// The picture quality of the level the bit rate falls in, by the thresholds of
        /// MainViewModel.TransformFromBitRate.
        /// </summary>
        public static string GetVideoQualityString(uint nBitRate)
        {
            eQuality eLevel = eQuality.Quality_BAD;
            if (nBitRate >= BaseValue.dicBaseValue["VideoBitRate_BEST"])
                eLevel = eQuality.Quality_BEST;
            else if (nBitRate >= BaseValue.dicBaseValue["VideoBitRate_NORMAL"])
                eLevel = eQuality.Quality_NORMAL;

            return string.Format(GetResourceString("LAB_VIDEO_QUALITY"),
                GetQualityString(eLevel, "LAB_QUALITY_BAD", "LAB_QUALITY_NORMAL", "LAB_QUALITY_BEST"));
        }
        #endregion

        #region Private Method
        /// <summary>
        /// The dictionary text of the quality's key; values outside the enum take NORMAL's.
        /// </summary>
        private static string GetQualityString(eQuality eLevel, string strBadKey, string strNormalKey, string strBestKey)
        {
            switch (eLevel)
            {
                case eQuality.Quality_BAD:
                    return GetResourceString(strBadKey);
                case eQuality.Quality_BEST:
                    return GetResourceString(strBestKey);
                default:
                    return GetResourceString(strNormalKey);
            }
        }

        private static string GetResourceString(string strKey)
        {
            return Application.Current.FindResource(strKey) as string;
        }
        #endregion
    }
}
