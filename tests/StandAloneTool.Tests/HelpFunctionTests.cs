/*
 * Checks the level ordering that MainViewModel's Transform methods rely on, and the registry and
 * firmware-text helpers; the registry tests read and write the real key under HKEY_CURRENT_USER.
 */
using Microsoft.Win32;
using StandAloneTool;
using Xunit;

namespace StandAloneTool.Tests
{
    public class HelpFunctionTests
    {
        [Fact]
        public void BaseValue_KeepsBadBelowNormalNotAboveBest()
        {
            BaseValue.Initialize();
            // Initialize assigns by indexer, so a second call overwrites the values and must not
            // throw on duplicate keys.
            BaseValue.Initialize();
            foreach (string strKind in new[] { "MicVolume", "VideoBitRate" })
            {
                Assert.True(BaseValue.dicBaseValue[strKind + "_BAD"] < BaseValue.dicBaseValue[strKind + "_NORMAL"]);
                Assert.True(BaseValue.dicBaseValue[strKind + "_NORMAL"] <= BaseValue.dicBaseValue[strKind + "_BEST"]);
            }
        }

        [Fact]
        public void RegistryRead_MissingKeyOrValue_GivesDefault()
        {
            Assert.Equal(0, HelpFunction.RegistryRead<int>(Registry.CurrentUser, @"Software\StandAloneTool\NoSuchKey", "Install"));
            // Whether the program's key is missing or only the value is, the result is
            // default(string), which is null.
            Assert.Null(HelpFunction.RegistryRead<string>("NoSuchValue"));
        }

        [Fact]
        public void RegistryWrite_PageTitle_IsReadBackForTheNextStart()
        {
            Assert.True(HelpFunction.RegistryWrite("PageTitle", "VideoSettingPage"));
            Assert.Equal("VideoSettingPage", HelpFunction.RegistryRead<string>("PageTitle"));
        }

        [Fact]
        public void GetFirmwareVersionString_GivesNA_WhenTheReadGaveNothing()
        {
            Assert.Equal("N/A", HelpFunction.GetFirmwareVersionString(string.Empty));
            // Null and empty both leave no text after trimming, so both give N/A.
            Assert.Equal("N/A", HelpFunction.GetFirmwareVersionString(null));
            Assert.Equal("1.2.3", HelpFunction.GetFirmwareVersionString("1.2.3"));
        }
    }
}
