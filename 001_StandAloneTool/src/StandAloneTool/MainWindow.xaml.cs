/*
 * Runs the settings window for one attached device. A background thread finds the device and reads
 * its mic volume and encoder bit rate as quality levels. The user picks new levels on two pages
 * hosted in tabs. Selections are compared with the read-back defaults to enable Apply, and Apply,
 * OK or a save from the unsaved-changes prompt writes the differing levels back through
 * Controllayer.Singleton. A removal event triggers one redetection on the UI thread. Closing is
 * routed through OnClosing, where m_bOkBtn, m_bCancelBtn and m_bCloseAp decide whether the user is
 * asked about unsaved changes once, or not at all.
 */
namespace StandAloneTool
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Imaging;
    using System.Threading;
    using System.ComponentModel;
    using System.Windows.Input;
    using System.Collections.Generic;

    using DeviceControlLib;
    using System.Windows.Media.Effects;
    using System.Windows.Media.Animation;
    using System.Windows.Threading;
    using HCControlLibrary;

    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Shared data context for the window; its eMicQuality/eVideoQuality and eDefault*Quality
        /// pairs are the chosen and last-known device levels that every handler compares.
        /// </summary>
        private ViewModel.MainViewModel m_vmSetting = new ViewModel.MainViewModel();
        /// <summary>
        /// Both pages exist as fields before the constructor body runs, so GetDefaultValue on the
        /// detection thread can select their combo boxes; OnLoaded places them in the tabs.
        /// </summary>
        private VideoSettingPage m_VideoSettingPage = new VideoSettingPage();
        private MicSettingPage m_MicSettingPage = new MicSettingPage();
        /// <summary>
        /// Holds only the latest detection thread; each call to OnClickBtnDetect replaces it.
        /// </summary>
        private Thread m_tDetectDevice = null;
        /// <summary>
        /// Set by the Cancel button so OnClosing reuses the answer already in m_bCloseAp instead of
        /// prompting a second time; it is reset once read.
        /// </summary>
        private bool m_bCancelBtn = false;
        /// <summary>
        /// Once OK sets this, OnClosing lets the window close without any prompt; nothing in this
        /// class clears it.
        /// </summary>
        private bool m_bOkBtn = false;
        /// <summary>
        /// Answer from RemindUnsave; true lets the pending close go ahead.
        /// </summary>
        private bool m_bCloseAp = false;
        private string m_strAPVersion = string.Empty;
        private string m_strNoDeviceTitle = string.Empty;
        private string m_strNoDeviceMsg = string.Empty;
        private string m_strNoDeviceStep1 = string.Empty;
        private string m_strNoDeviceStep2 = string.Empty;

        public MainWindow()
        {
            InitializeComponent();
            
            BaseValue.Initialize();
            // The window stays hidden until the first background detection pass calls Show, so
            // only the splash is visible while searching.
            Visibility = Visibility.Hidden;

            if (null != m_vmSetting)
            {
                DataContext = m_vmSetting;
            }

            m_strAPVersion = m_vmSetting.strAPVersion;
            m_strNoDeviceTitle = m_vmSetting.strNoDeviceTitle;
            m_strNoDeviceMsg = m_vmSetting.strNoDeviceMsg;
            m_strNoDeviceStep1 = m_vmSetting.strNoDeviceStep1;
            m_strNoDeviceStep2 = m_vmSetting.strNoDeviceStep2;

            // Starts detection on a background thread; the constructor returns without waiting for
            // it.
            OnClickBtnDetect(null, null);
            // Removed again in OnUnloaded; the handler marshals its work to the UI thread.
            Controllayer.Singleton.OnDeviceStateChangeEvent += OnDeviceStateChangeEvent;
        }

        /// <summary>
        /// Each page is wrapped in a Frame because a WPF Page can only be hosted by a Frame or a
        /// Window. Both combo boxes feed OnSelectedChange, which keeps Apply in step with the
        /// selections.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            CAVerDebug.Log("+");
            CAVerDebug.Log("Set MicSetting Page");
            Frame frameMicSetting = new Frame();
            frameMicSetting.Content = m_MicSettingPage;
            TabItemMic.Content = frameMicSetting;
            m_MicSettingPage.cbMicDescription.SelectionChanged += OnSelectedChange;

            CAVerDebug.Log("Set VideoSetting Page");
            Frame frameVideoSetting = new Frame();
            frameVideoSetting.Content = m_VideoSettingPage;
            TabItemVideo.Content = frameVideoSetting;
            m_VideoSettingPage.cbQualityDescription.SelectionChanged += OnSelectedChange;

            // The mic tab is the default; the video tab is chosen only when the title stored by
            // OnClosing equals the video page's Title exactly.
            m_vmSetting.TabItemSelected = TabItemMic;
            String strPageTitle = HelpFunction.RegistryRead<string>("PageTitle");
            if (!string.IsNullOrEmpty(strPageTitle))
            {
                if (strPageTitle.Equals(m_VideoSettingPage.Title))
                {
                    m_vmSetting.TabItemSelected = TabItemVideo;
                }
                CAVerDebug.Log("pageTitle: {0}", strPageTitle);
            }

            CAVerDebug.Log("-");
        }

        /// <summary>
        /// Initial detection pass: splash shown, retries for up to 8 seconds, and the window shown
        /// afterwards from this thread.
        /// </summary>
        private void DetectDeviceThread()
        {
            bool bRet = false;
            bRet = DetectDevice(false, true);
            if (!bRet)
            {
                CAVerDebug.Log("DetectDevice fail");
            }
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            CAVerDebug.Log("+");
            Controllayer.Singleton.OnDeviceStateChangeEvent -= OnDeviceStateChangeEvent;
            CAVerDebug.Log("-");
        }

        /// <summary>
        /// Unless OK was pressed, the close is cancelled first and allowed again only when
        /// m_bCloseAp is true. Exit and the title bar ask RemindUnsave here. Cancel has already
        /// asked, so its stored answer is used and m_bCancelBtn is reset.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            CAVerDebug.Log("+");

            // The selected tab's title is written even when the close is later cancelled.
            string strPageTitle = string.Empty;
            if (m_vmSetting.TabItemSelected.Equals(TabItemVideo))
            {
                strPageTitle = m_VideoSettingPage.Title;
            }
            else
            {
                strPageTitle = m_MicSettingPage.Title;
            }

            CAVerDebug.Log("pageTitle: {0}", strPageTitle);
            // Kept for the next start, which opens this tab again.
            bool bRet = HelpFunction.RegistryWrite("PageTitle", strPageTitle);
            if (!bRet)
            {
                CAVerDebug.Log("RegistryWrite fail");
            }

            if (!m_bOkBtn)
            {
                e.Cancel = true;
                if (!m_bCancelBtn)
                {
                    m_bCloseAp = RemindUnsave();
                }
                else
                {
                    m_bCancelBtn = false;
                }

                if (true == m_bCloseAp)
                {
                    e.Cancel = false;
                }
            }
        }

        /// <summary>
        /// The event may arrive off the UI thread; BeginInvoke queues the work and returns at once.
        /// Only a removal starts a pass. It runs with bDeviceRemoved true, so it shows no splash
        /// and makes a single try with no retries.
        /// </summary>
        private void OnDeviceStateChangeEvent(object sender, DORVITEC_DEVICE_PLUG state)
        {
            CAVerDebug.Log("+, state: {0}", state);

            Dispatcher.BeginInvoke((Action)(() =>
            {
                bool bRet = false;
                if (state == DORVITEC_DEVICE_PLUG.DORVITEC_DEVICE_REMOVE)
                {
                    bRet = DetectDevice(true, false);
                    if (!bRet)
                    {
                        CAVerDebug.Log("DetectDevice fail");
                    }
                }
            }));
        }

        /// <summary>
        /// Turns the mic volume and bit rate into quality levels and records each as the default
        /// before the combo boxes are selected. After both selections run, OnSelectedChange finds
        /// every combo equal to its default and turns Apply off. A failed read leaves the previous
        /// default in place. The return value is the firmware read's result only; the other reads
        /// just log.
        /// </summary>
        private bool GetDefaultValue()
        {
            CAVerDebug.Log("+");
            bool bRet = false;
            uint dwValue = 0;

            bRet = Controllayer.Singleton.GetMicVolume(ref dwValue);
            if (bRet)
            {
                m_vmSetting.TransformFromVolume(dwValue);
                m_vmSetting.eDefaultMicQuality = m_vmSetting.eMicQuality;
            }
            else
            {
                CAVerDebug.Log("GetMicVolume fail");
            }
            
            dwValue = 0;
            bRet = Controllayer.Singleton.GetEncBitRate(ref dwValue);
            if (bRet)
            {
                m_vmSetting.TransformFromBitRate(dwValue);
                m_vmSetting.eDefaultVideoQuality = m_vmSetting.eVideoQuality;
            }
            else
            {
                CAVerDebug.Log("GetEncBitRate fail");
            }

            // Select marshals to the UI thread, so these calls work from the detection thread.
            m_MicSettingPage.Select((int)m_vmSetting.eDefaultMicQuality);
            m_VideoSettingPage.Select((int)m_vmSetting.eDefaultVideoQuality);

            string strFWVersion = string.Empty;
            bRet = Controllayer.Singleton.GetFirmwareVersion((uint)DORVITEC_FIRMWARE_TYPE.FIRMWARE_TYPE_ISP_TOOL, ref strFWVersion);
            if (!bRet)
            {
                CAVerDebug.Log("GetFirmwareVersion fail");
            }

            // Shows the app version, a slash, then the formatted firmware version; after a failed
            // read the empty string is what gets formatted.
            m_vmSetting.strFirmwareVersion = string.Format("{0} / {1}", m_strAPVersion, HelpFunction.GetFirmwareVersionString(strFWVersion));

            CAVerDebug.Log("return: {0}", bRet);
            return bRet;
        }

        /// <summary>
        /// bDeviceRemoved selects the removal pass: no splash, one try, and Environment.Exit
        /// instead of Close when the user declines a retry. bNotUiThread means the caller is off
        /// the UI thread, so UI work goes through Dispatcher.Invoke; only that case shows the
        /// window and reads the defaults.
        /// </summary>
        public bool DetectDevice(bool bDeviceRemoved, bool bNotUiThread)
        {
            // bIsMsgShowed stays true while detecting, is cleared once the visual state is set,
            // and is set again around the multi-device prompt.
            m_vmSetting.bIsMsgShowed = true;
            CAVerDebug.Log("+");
            bool bRet = false;
            List<DeviceInfo> ltDevice = new List<DeviceInfo>();
            SplashWindow wndSplash = null;
            // tsInterval starts near zero and is refreshed after each pass for the 8-second limit.
            DateTime dtStart = DateTime.Now;
            TimeSpan tsInterval = DateTime.Now.Subtract(dtStart);
            eButton nState = eButton.NONE;

            if (!bDeviceRemoved)
            {
                Dispatcher.Invoke(() =>
                {
                    try
                    {
                        wndSplash = new SplashWindow();
                        HelpFunction.ShowDetectionMsg(ref wndSplash);
                        // On first start the window is still hidden, so the splash background goes
                        // transparent.
                        if (Visibility == Visibility.Hidden)
                        {
                            wndSplash.Background.Opacity = 0;
                        }
                        // The splash takes the window's size and position so it covers it.
                        wndSplash.Width = this.Width;
                        wndSplash.Height = this.Height;
                        wndSplash.Top = this.Top;
                        wndSplash.Left = this.Left;

                        wndSplash.Show();
                        wndSplash.Owner = this;

                    }
                    catch (Exception e)
                    {
                        CAVerDebug.Log("Exception: {0}", e);
                    }
                });
            }

            // Each pass tears the device layer down and initialises it again before listing. On
            // the initial pass with nothing plugged in, this loops until about 8 seconds have
            // passed and falls through with a count of 0. The removal pass breaks after one try.
            do
            {
                bRet = Controllayer.Singleton.UninitDevice();
                if (!bRet)
                {
                    CAVerDebug.Log("UninitDevice fail");
                }

                bRet = Controllayer.Singleton.InitDevice();
                if (!bRet)
                {
                    CAVerDebug.Log("InitDevice fail");
                }
                else
                {
                    bRet = Controllayer.Singleton.GetDeviceList(ref ltDevice);
                    if (!bRet)
                    {
                        CAVerDebug.Log("GetDeviceList fail");
                    }
                }

                CAVerDebug.Log("Device count: {0}", ltDevice.Count);
                if (bDeviceRemoved)
                {
                    break;
                }

                tsInterval = DateTime.Now.Subtract(dtStart);
            } while ((0 == ltDevice.Count) && (8 > tsInterval.TotalSeconds));

            // The splash is dismissed through its animation-completed handler, on the UI thread
            // that owns it.
            if (null != wndSplash)
            {
                Dispatcher.Invoke(() =>
                {
                    if (null != wndSplash)
                    {
                        wndSplash.sbAnimation_Completed(null, null);
                    }
                });
                wndSplash = null;
            }

            bool bShowMsg = false;
            MessageFormat eFormat = MessageFormat.NONE;
            string strStatus = "";
            // Zero devices only switches RootGrid to NoDevice; no prompt is shown for that case.
            if (0 == ltDevice.Count)
            {
                strStatus = "NoDevice";
            }
            else
            {
                strStatus = "HasDevice";
            }

            // The background pass also shows the window for the first time here and limits
            // resizing to minimize.
            if (bNotUiThread)
            {
                Dispatcher.Invoke(() =>
                {
                    VisualStateManager.GoToElementState(RootGrid, strStatus, true);
                    Show();
                    ResizeMode = ResizeMode.CanMinimize;
                });
            }
            else
            {
                VisualStateManager.GoToElementState(RootGrid, strStatus, true);
            }

            m_vmSetting.bIsMsgShowed = false;
            // With exactly one device, its driver name is shown and the plug callback is set.
            // Defaults are read only on the background pass, so a removal pass keeps the current
            // selections.
            if (1 == ltDevice.Count)
            {
                m_vmSetting.strCurrentDevice = ltDevice[0].bstrDriverName;

                if (bNotUiThread)
                {
                    bRet = GetDefaultValue();
                } 
                // If GetDefaultValue was skipped, bRet still holds the device-list result.
                if (!bRet)
                {
                    CAVerDebug.Log("GetDefaultValue fail");
                }

                Controllayer.Singleton.SetPlugCallback();
            }
            else if (1 < ltDevice.Count)
            {
                eFormat = MessageFormat.MULTIDEVICE;
                bShowMsg = true;
            }

            if (bShowMsg)
            {
                CAVerDebug.Log("MessageFormat: {0}", eFormat);
                m_vmSetting.bIsMsgShowed = true;

                if (1 < ltDevice.Count)
                {
                    if (bNotUiThread)
                    {
                        // Invoke waits for the answer, so nState holds it when read below.
                        Dispatcher.Invoke(() =>
                        {
                            bRet = HelpFunction.ShowFormatMessage(eFormat, ref nState);
                        });
                    }
                    else
                    {
                        // The removal pass already runs on the UI thread, so it asks too.
                        bRet = HelpFunction.ShowFormatMessage(eFormat, ref nState);
                    }

                    // If the prompt fails to show, nothing more is done and the false result is
                    // returned.
                    if (bRet)
                    {
                        // CENTER retries recursively with bDeviceRemoved false, so even after a
                        // removal the retry shows the splash and loops for up to 8 seconds.
                        if (eButton.CENTER == nState)
                        {
                            CAVerDebug.Log("Detect retry");
                            bRet = DetectDevice(false, bNotUiThread);
                            if (!bRet)
                            {
                                CAVerDebug.Log("DetectDevice fail");
                                return false;
                            }
                        }
                        else
                        {
                            // Any other button: the initial pass closes the window, and the
                            // removal pass ends the process.
                            if (!bDeviceRemoved)
                            {
                                // Close still goes through OnClosing, on the window's own thread.
                                Dispatcher.Invoke(() => Close());
                            }
                            else
                            {
                                Environment.Exit(Environment.ExitCode);
                            }
                        }
                    }
                }

                m_vmSetting.bIsMsgShowed = false;
            }

            CAVerDebug.Log("return: {0}", bRet);
            return bRet;
        }

        /// <summary>
        /// The combo index is cast straight to eQuality, so item order must match the enum. Apply
        /// is on when either combo differs from its default. The changed combo is checked first,
        /// and when it equals its default, the other combo's index decides. Example: the mic
        /// default is index 1 and the user picks 2, so Apply turns on. When the user picks 1 again,
        /// Apply stays on only if the video combo is off its default.
        /// </summary>
        private void OnSelectedChange(object sender, EventArgs eventArgs)
        {
            CAVerDebug.Log("+");
            if (sender.Equals(m_MicSettingPage.cbMicDescription))
            {
                eQuality eSelected = (eQuality)m_MicSettingPage.cbMicDescription.SelectedIndex;
                m_vmSetting.eMicQuality = eSelected;
                if (m_vmSetting.eMicQuality != m_vmSetting.eDefaultMicQuality)
                {
                    CAVerDebug.Log("cbMicDescription Change, select: {0}", eSelected);
                    m_vmSetting.bEnableBtnApply = true;
                }
                else
                {
                    m_vmSetting.bEnableBtnApply = ((int)m_vmSetting.eDefaultVideoQuality != m_VideoSettingPage.cbQualityDescription.SelectedIndex);
                }
            }
            else if(sender.Equals(m_VideoSettingPage.cbQualityDescription))
            {
                eQuality eSelected = (eQuality)m_VideoSettingPage.cbQualityDescription.SelectedIndex;
                m_vmSetting.eVideoQuality = eSelected;
                if (m_vmSetting.eVideoQuality != m_vmSetting.eDefaultVideoQuality)
                {
                    CAVerDebug.Log("cbQualityDescription Change, select: {0}", eSelected);
                    m_vmSetting.bEnableBtnApply = true;
                }
                else
                {
                    m_vmSetting.bEnableBtnApply = ((int)m_vmSetting.eDefaultMicQuality != m_MicSettingPage.cbMicDescription.SelectedIndex);
                }
            }
            else
            {
                CAVerDebug.Log("No Changed");
            }

            // btnOK's normal images switch to the highlight set while Apply is enabled, and back
            // otherwise.
            if(m_vmSetting.bEnableBtnApply)
            {
                btnOK.ImageNormalRight = new BitmapImage(new Uri("pack://application:,,,/Res/utility_btn_commbutton_highlight_right.png"));
                btnOK.ImageNormalCenter = new BitmapImage(new Uri("pack://application:,,,/Res/utility_btn_commbutton_highlight_middle.png"));
                btnOK.ImageNormalLeft = new BitmapImage(new Uri("pack://application:,,,/Res/utility_btn_commbutton_highlight_left.png"));
            }
            else
            {
                btnOK.ImageNormalRight = new BitmapImage(new Uri("pack://application:,,,/Res/utility_btn_commbutton_normal_right.png"));
                btnOK.ImageNormalCenter = new BitmapImage(new Uri("pack://application:,,,/Res/utility_btn_commbutton_normal_middle.png"));
                btnOK.ImageNormalLeft = new BitmapImage(new Uri("pack://application:,,,/Res/utility_btn_commbutton_normal_left.png"));
            }

            CAVerDebug.Log("-");
        }

        /// <summary>
        /// Writes only settings whose selection differs from the default. The result is false when
        /// a write attempted fails, or when nothing differs.
        /// </summary>
        private bool SetSelectedValue()
        {
            CAVerDebug.Log("+");
            bool bRet = false;
            bool bMicRet = true;

            // The view model converts each chosen level to a device value; unchanged settings are
            // not written.
            if (m_vmSetting.eDefaultMicQuality != m_vmSetting.eMicQuality)
            {
                bRet = Controllayer.Singleton.SetMicVolume(m_vmSetting.TransformToVolume());
                if (!bRet)
                {
                    CAVerDebug.Log("SetMicVolume fail");
                }
                // bMicRet stays true when the mic is unchanged, so in that case only the bit rate
                // write counts.
                bMicRet = bRet;
            }

            if (m_vmSetting.eDefaultVideoQuality != m_vmSetting.eVideoQuality)
            {
                bRet = Controllayer.Singleton.SetEncBitRate(m_vmSetting.TransformToBitRate());
                if (!bRet)
                {
                    CAVerDebug.Log("SetEncBitRate fail");
                }
            }

            // A failed mic write is not hidden by a bit rate write that succeeds.
            bRet = bRet && bMicRet;
            CAVerDebug.Log("return: {0}", bRet);
            return bRet;
        }

        /// <summary>
        /// m_bOkBtn is set first so the Close below passes OnClosing without the unsaved prompt.
        /// The confirm message is shown even when the write fails or nothing changed.
        /// </summary>
        private void OnClickBtnOK(object sender, RoutedEventArgs e)
        {
            CAVerDebug.Log("+");
            bool bRet = false;
            m_bOkBtn = true;

            bRet = SetSelectedValue();
            if (!bRet)
            {
                CAVerDebug.Log("SetSelectedValue fail");
            }

            m_vmSetting.bIsMsgShowed = true;
            eButton nState = eButton.NONE;
            bRet = HelpFunction.ShowFormatMessage(MessageFormat.CONFIRM, ref nState);
            if (!bRet)
            {
                CAVerDebug.Log("ShowMessage fail");
            }

            CAVerDebug.Log("-");
            Close();
        }

        /// <summary>
        /// On success the chosen levels become the new defaults, so later checks in
        /// OnSelectedChange compare against what was written, and Apply and btnOK's look return to
        /// normal. On failure, including when there is nothing to write, the state is left as is.
        /// </summary>
        private void OnClickBtnApply(object sender, RoutedEventArgs e)
        {
            CAVerDebug.Log("+");
            bool bRet = false;
            bRet = SetSelectedValue();
            if (bRet)
            {
                m_vmSetting.bEnableBtnApply = false;
                btnOK.ImageNormalRight = new BitmapImage(new Uri("pack://application:,,,/Res/utility_btn_commbutton_normal_right.png"));
                btnOK.ImageNormalCenter = new BitmapImage(new Uri("pack://application:,,,/Res/utility_btn_commbutton_normal_middle.png"));
                btnOK.ImageNormalLeft = new BitmapImage(new Uri("pack://application:,,,/Res/utility_btn_commbutton_normal_left.png"));

                m_vmSetting.eDefaultMicQuality = m_vmSetting.eMicQuality;
                m_vmSetting.eDefaultVideoQuality = m_vmSetting.eVideoQuality;
            }
            else
            {
                CAVerDebug.Log("SetSelectedValue fail");
            }

            CAVerDebug.Log("-");
        }

        /// <summary>
        /// Close goes through OnClosing, which asks about unsaved changes.
        /// </summary>
        private void OnClickBtnExit(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Asks first, stores the answer in m_bCloseAp and sets m_bCancelBtn, so OnClosing reuses
        /// the answer instead of asking again. If the user stays, the flag is cleared.
        /// </summary>
        private void OnClickBtnCancel(object sender, RoutedEventArgs e)
        {
            CAVerDebug.Log("+");

            m_bCancelBtn = true;
            m_bCloseAp = RemindUnsave();
            if (true == m_bCloseAp)
            {
                Close();
            }
            else
            {
                m_bCancelBtn = false;
            }

            CAVerDebug.Log("-");
        }

        /// <summary>
        /// Returns true when the window may close. The prompt appears only while Apply is enabled.
        /// LEFT saves, then closes even if the save failed. RIGHT (Cancel) keeps the window open. Any
        /// other answer, or a prompt that fails to show, closes the window without saving.
        /// </summary>
        private bool RemindUnsave()
        {
            bool bRet = true;
            if (m_vmSetting.bEnableBtnApply)
            {
                // bIsMsgShowed is true only while the prompt is up.
                m_vmSetting.bIsMsgShowed = true;

                eButton nState = eButton.NONE;
                bool bFormat = HelpFunction.ShowFormatMessage(MessageFormat.UNSAVECHANGE, ref nState);
                if (bFormat)
                {
                    if (eButton.LEFT == nState)
                    {
                        bFormat = SetSelectedValue();
                        if (bFormat)
                        {
                            // CONFIRM appears only after a successful save; nState is reused and
                            // its new value ignored.
                            bFormat = HelpFunction.ShowFormatMessage(MessageFormat.CONFIRM, ref nState);
                            if (!bFormat)
                            {
                                CAVerDebug.Log("Show ConFirm Message fail");
                            }
                        }
                        else
                        {
                            CAVerDebug.Log("SetSelectedValue fail");
                        }
                        bRet = true;
                    }
                    else if (eButton.RIGHT == nState)
                    {
                        bRet = false;
                    }
                }

                m_vmSetting.bIsMsgShowed = false;
            }

            return bRet;
        }

        /// <summary>
        /// Lets the window be moved by dragging with the left button on the element that raises
        /// this event.
        /// </summary>
        private void OnMouseLBDown(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }

        /// <summary>
        /// Each call starts a new background thread at below-normal priority that runs the initial
        /// detection; as a background thread it does not keep the process alive on exit. The
        /// constructor calls this with null arguments.
        /// </summary>
        private void OnClickBtnDetect(object sender, RoutedEventArgs e)
        {
            m_tDetectDevice = new Thread(DetectDeviceThread);
            m_tDetectDevice.IsBackground = true;
            m_tDetectDevice.Priority = ThreadPriority.BelowNormal;
            m_tDetectDevice.Start();
        }
    }
}
