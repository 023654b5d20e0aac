/*
 * Shows the mic quality choice as a combo box with three localized labels. The selected index,
 * read as eQuality, picks the illustration image and two explanatory texts held in the page's own
 * view model. MainWindow also listens to this combo box and sets its index through Select, so one
 * selection change updates both this page and the window's Apply state.
 */
namespace StandAloneTool
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;
    using HCControlLibrary;

    /// <summary>
    /// MicSettingPage.xaml 的交互逻辑
    /// </summary>
    public partial class MicSettingPage : Page
    {
        private ViewModel.SettingViewModel m_vmMicSetting =  new ViewModel.SettingViewModel();
        public MicSettingPage()
        {
            InitializeComponent();
            DataContext = m_vmMicSetting;

            // Item order fixes the index-to-eQuality mapping used here and in MainWindow.
            cbMicDescription.Items.Add(TryFindResource("LAB_MIC_PERSONAL_STUDIO") as string);
            cbMicDescription.Items.Add(TryFindResource("LAB_MIC_MEETING_ROOM") as string);
            cbMicDescription.Items.Add(TryFindResource("LAB_MIC_CLASS") as string);

            // The width is computed only after all three labels are added.
            cbMicDescription.Width = HelpFunction.AdjustControlWidth(cbMicDescription);
        }

        /// <summary>
        /// An index of -1 (nothing selected) or any index past the three levels falls to default
        /// and leaves the previous image and texts.
        /// </summary>
        private void cbMicDescription_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            switch ((eQuality)cbMicDescription.SelectedIndex)
            {
                case eQuality.Quality_BAD:
                    m_vmMicSetting.imgIllustration = ViewModel.SettingViewModel.imgMicBad;
                    m_vmMicSetting.strQuality = TryFindResource("LAB_MIC_STUDIO_DISTANCE") as string;
                    m_vmMicSetting.strAbility = TryFindResource("LAB_MIC_STUDIO_REGION") as string;
                    break;
                case eQuality.Quality_NORMAL:
                    m_vmMicSetting.imgIllustration = ViewModel.SettingViewModel.imgMicNormal;
                    m_vmMicSetting.strQuality = TryFindResource("LAB_MIC_ROOM_DISTANCE") as string;
                    m_vmMicSetting.strAbility = TryFindResource("LAB_MIC_ROOM_REGION") as string;
                    break;
                case eQuality.Quality_BEST:
                    m_vmMicSetting.imgIllustration = ViewModel.SettingViewModel.imgMicBest;
                    m_vmMicSetting.strQuality = TryFindResource("LAB_MIC_CLASS_DISTANCE") as string;
                    m_vmMicSetting.strAbility = TryFindResource("LAB_MIC_CLASS_REGION") as string;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs synchronously on the UI thread, so callers such as the detection thread can use it;
        /// setting the index raises SelectionChanged.
        /// </summary>
        public void Select(int nIndex)
        {
            Dispatcher.Invoke(() =>
            {
                cbMicDescription.SelectedIndex = nIndex;
            });
        }
    }
}
