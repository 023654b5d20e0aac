using System.Collections.Generic;

namespace StandAloneTool
{
    /// <summary>
    /// The device values behind each quality level: mic volume for the mic environments, encoder
    /// bit rate (kbps) for the video contents. Each kind keeps BAD &lt; NORMAL &lt;= BEST, which
    /// MainViewModel's Transform methods need.
    /// </summary>
    public static class BaseValue
    {
        #region Public Data
        public static Dictionary<string, uint> dicBaseValue = new Dictionary<string, uint>();
        #endregion

        #region Public Method
        /*************************************************************************************************
         * Function:        Initialize
         * Description:     设置各质量等级的数值, 重复调用无影响
         * Input:           null
         * Input/Output:    null
         * Return:          void
         ************************************************************************************************/
        public static void Initialize()
        {
            dicBaseValue["MicVolume_BAD"] = 30;
            dicBaseValue["MicVolume_NORMAL"] = 60;
            dicBaseValue["MicVolume_BEST"] = 90;

            dicBaseValue["VideoBitRate_BAD"] = 1024;
            dicBaseValue["VideoBitRate_NORMAL"] = 2048;
            dicBaseValue["VideoBitRate_BEST"] = 4096;
        }
        #endregion
    }
}
