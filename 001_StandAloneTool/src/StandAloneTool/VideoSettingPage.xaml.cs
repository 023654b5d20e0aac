/*
 * Shows a three-entry picture-quality drop-down and copies the chosen entry into a
 * SettingViewModel, which is the page's DataContext. Choosing an entry sets an illustration image
 * and takes a bit-rate value from BaseValue.dicBaseValue. HelpFunction then turns that value into
 * the ability and quality strings for the bound controls. Select changes the selection through the
 * page's dispatcher.
 */
using System;
using System.Windows.Controls;

namespace StandAloneTool
{
    /// <summary>
    /// VideoSettingPage.xaml 的交互逻辑
    /// </summary>
    public partial class VideoSettingPage : Page
    {
        #region Constructor
        /// <summary>
        /// Field initializers run before this body, so m_vmVideoSetting exists by the time it
        /// becomes the DataContext. The width is adjusted only after all three items are added.
        /// </summary>
        public VideoSettingPage()
        {
            InitializeComponent();

            // 双向绑定
            this.DataContext = m_vmVideoSetting;

            // 质量列表
            cbQualityDescription.Items.Add(TryFindResource("LAB_SOURCE_BAD") as string);
            cbQualityDescription.Items.Add(TryFindResource("LAB_SOURCE_NORMAL") as string);
            cbQualityDescription.Items.Add(TryFindResource("LAB_SOURCE_BEST") as string);

            // 自适应宽度
            cbQualityDescription.Width = HelpFunction.AdjustControlWidth(cbQualityDescription);
        }
        #endregion
        #region Private Data

        ViewModel.SettingViewModel m_vmVideoSetting = new ViewModel.SettingViewModel();

        #endregion
        #region Input

        /// <summary>
        /// 画面质量下拉列表改变消息函数
        /// </summary>
        /// <param name="sender">VideoSettingPage.cbQualityDescription</param>
        /// <param name="e"></param>
        private void cbQualityDescription_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            uint valueQuality = 0;

            // The index is cast to eQuality, so the item order in the constructor must match the
            // enum's case values. An index matching no case leaves the view model unchanged.
            switch ((eQuality)cbQualityDescription.SelectedIndex)
            {
                case eQuality.Quality_BAD:
                     // UI作数据显示
                     m_vmVideoSetting.imgIllustration = ViewModel.SettingViewModel.imgVideoBad;    
                     // 简单处理
                     valueQuality = BaseValue.dicBaseValue["VideoBitRate_BAD"];  
                     m_vmVideoSetting.strAbility = HelpFunction.GetVideoAbilityString(valueQuality);
                     m_vmVideoSetting.strQuality = HelpFunction.GetVideoQualityString(valueQuality);
                    break;
                case eQuality.Quality_NORMAL:
                    m_vmVideoSetting.imgIllustration = ViewModel.SettingViewModel.imgVideoNormal;
                    valueQuality = BaseValue.dicBaseValue["VideoBitRate_NORMAL"];
                    m_vmVideoSetting.strAbility = HelpFunction.GetVideoAbilityString(valueQuality);
                    m_vmVideoSetting.strQuality = HelpFunction.GetVideoQualityString(valueQuality);
                    break;
                case eQuality.Quality_BEST:
                    m_vmVideoSetting.imgIllustration = ViewModel.SettingViewModel.imgVideoBest;
                    valueQuality = BaseValue.dicBaseValue["VideoBitRate_BEST"];
                    m_vmVideoSetting.strAbility = HelpFunction.GetVideoAbilityString(valueQuality);
                    m_vmVideoSetting.strQuality = HelpFunction.GetVideoQualityString(valueQuality);
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region Public Method

        public void Select(int nIndex)
        {
            // Invoke runs the change synchronously on the UI thread. The caller waits until
            // SelectedIndex is set and any SelectionChanged handling it triggers has finished.
            this.Dispatcher.Invoke(new Action(delegate
            {
                this.cbQualityDescription.SelectedIndex = nIndex;
            }));
        }

        #endregion
    }
}
