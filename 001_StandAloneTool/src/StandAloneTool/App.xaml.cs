/*
 * Starts the WPF application by allowing only one running instance, merging a language resource
 * dictionary, and checking the registry for .NET Framework 4. Application_Startup runs these steps
 * in a fixed order: the named mutex, then LoadLanguage, then CheckDotNetInstall. The check must
 * come last because its message box reads text from the merged resources and its download link
 * uses the culture that LoadLanguage stores in m_strCurLangRes. A second instance or a failed
 * check ends the process.
 */
using System;
using System.Threading;
using System.Windows;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Controls;
using System.Globalization;
using System.Windows.Markup;

namespace StandAloneTool
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application
    {
        #region Private Method

        /*************************************************************************************************
         * Function:        Application_Startup
         * Description:     应用程序启动函数, 检查该程序是否已启动, 检查.NET Framework是否安装
         * Input:           
         *      @sender:        Object
         * Input/Output:    
         *      @e:             StartupEventArgs
         * Return:          void
         ************************************************************************************************/
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // 避免重复启动Tools软件
            bool bNoExist = false;
            // The caller asks for initial ownership of the machine-wide named mutex, and bNoExist
            // reports whether this call created it. The static appMutex keeps the handle
            // referenced after startup returns.
            appMutex = new Mutex(true, "Global\\StandAloneTool", out bNoExist);
            // If another instance already created the mutex, this one closes its handle and exits
            // with code 0 before loading resources or windows.
            if (bNoExist == false)
            {
                CAVerDebug.Log("StandAloneTool is already exist.");
                appMutex.Close();
                appMutex = null;
                Environment.Exit(0);return;
            }

            // 在使用ToolTip等信息提示之前进行语言识别
            LoadLanguage();

            // 检查.NET Framework是否安装
            bool bRet = CheckDotNetInstall();
            // CheckDotNetInstall returns false both when the registry values are zero and when
            // reading them throws, and in either case the process exits.
            if (bRet == false){Environment.Exit(0);}
        }

        /*************************************************************************************************
         * Function:        LoadLanguage
         * Description:     加载语言
         * Input:           null
         * Input/Output:    null
         * Return:          void
         ************************************************************************************************/
        private void LoadLanguage()
        {
            ResourceDictionary lang = null;
            // The culture name, for example zh-CN, selects the file Languages\zh-CN.xaml.
            string strCurCulture = System.Globalization.CultureInfo.CurrentCulture.Name;

            // If the dictionary is missing, the exception is logged and lang stays null. A
            // component that loads but is not a ResourceDictionary also gives null through the as
            // cast.
            try
            {
                lang = Application.LoadComponent( new Uri("Languages\\" + strCurCulture + ".xaml", UriKind.Relative) ) as ResourceDictionary;
            }
            catch(Exception ee)
            {
                CAVerDebug.Log("[loadLanguage] Exception: {0}", ee);
            }

            if (lang != null)
            {
                this.Resources.MergedDictionaries.Add(lang);
                m_strCurLangRes = strCurCulture;
            }
            else
            {
                // Any failure falls back to en-US, and m_strCurLangRes records the culture
                // actually merged.
                this.Resources.MergedDictionaries.Add(
                    Application.LoadComponent( new Uri("Languages\\en-US.xaml", UriKind.Relative) ) as ResourceDictionary);
                m_strCurLangRes = "en-US";
            }
        }

        /*************************************************************************************************
         * Function:        CheckDotNetInstall
         * Description:     检查操作系统是否安装.NET Framework
         * Input:           null
         * Input/Output:    null
         * Return:          版本>=4.0   true
         *                  版本<4.0    false
         ************************************************************************************************/
        private bool CheckDotNetInstall()
        {
            string strSubKey = @"Software\Microsoft\NET Framework Setup\NDP\v4\Full";
            try
            {
                // Install is read first, and only a nonzero Install is replaced by Release. So the
                // method returns true only when both values are nonzero.
                int nInstall = HelpFunction.RegistryRead<int>(Microsoft.Win32.Registry.LocalMachine, strSubKey, "Install");
                if(nInstall != 0){nInstall = HelpFunction.RegistryRead<int>(Microsoft.Win32.Registry.LocalMachine, strSubKey, "Release");}
                // The caption and text come from the merged language dictionary, so LoadLanguage
                // must already have run.
                if(nInstall == 0)
                {
                    string strCaption   = Application.Current.FindResource("MSG_DOTNET_TITLE")   as string;
                    string strText      = Application.Current.FindResource("MSG_DOTNET_CONTENT") as string;
                    MessageBoxResult ret= MessageBox.Show(strText, strCaption, MessageBoxButton.OK);

                    if(ret == MessageBoxResult.OK)
                    {
                        // The recorded culture fills the locale part of the download link, for
                        // example en-US after the fallback.
                        string strURL = string.Format(@"http://www.microsoft.com/{0}/download/details.aspx?id=30653", m_strCurLangRes);
                        Process.Start(strURL);
                    }
                }
                return 0 != nInstall;
            }
            catch(Exception e)
            {
                // Any exception from the registry reads or the prompt is logged and treated as not
                // installed.
                CAVerDebug.Log("Check DotNet exception: {0}", e);
                return false;
            }
        }
        #endregion

        #region Public Data
        
        /// <summary>
        /// 互斥体, 避免重复启动
        /// </summary>
        public static Mutex appMutex = null;

        #endregion

        #region Private Data
        /// <summary>
        /// 资源文件格式, eg:zh-CN
        /// </summary>
        private string m_strCurLangRes;
        #endregion
    }
}
