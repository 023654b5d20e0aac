/*
 * Drives Controllayer's singleton against DeviceControl, whose device names and firmware text are
 * static fields the tests set before InitDevice. Each test begins uninitialised, so every success
 * path calls InitDevice first, and each failure path relies on DeviceControl throwing until it is
 * initialised.
 */
using System.Collections.Generic;
using DeviceControlLib;
using StandAloneTool;
using Xunit;

// Controllayer's singleton and the stand-in's device list are shared by all tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace StandAloneTool.Tests
{
    public class ControllayerTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this resets the shared state before every
        /// test; without the UninitDevice call, a device left initialised by an earlier test would
        /// let Calls_WhileNotInitialised succeed.
        /// </summary>
        public ControllayerTests()
        {
            DeviceControl.ltConnectedDevice = new List<string>() { "Camera A" };
            Controllayer.Singleton.UninitDevice();
        }

        [Fact]
        public void GetDeviceList_ListsEachConnectedDevice_AfterEmptyingTheList()
        {
            List<DeviceInfo> ltDevice = new List<DeviceInfo>();
            Assert.True(Controllayer.Singleton.InitDevice());
            Assert.True(Controllayer.Singleton.GetDeviceList(ref ltDevice));
            Assert.Equal(new[] { "Camera A" }, ltDevice.ConvertAll(d => d.bstrDriverName));

            // DeviceControl copies this list only in InitDevice, hence the uninit and init that
            // follow.
            DeviceControl.ltConnectedDevice = new List<string>() { "Camera A", "Camera B" };
            Assert.True(Controllayer.Singleton.UninitDevice());
            Assert.True(Controllayer.Singleton.InitDevice());
            Assert.True(Controllayer.Singleton.GetDeviceList(ref ltDevice));
            // Two names rather than three shows GetDeviceList empties the list before filling it.
            Assert.Equal(new[] { "Camera A", "Camera B" }, ltDevice.ConvertAll(d => d.bstrDriverName));
        }

        [Fact]
        public void SetValues_AreReadBack()
        {
            uint nVolume = 0;
            uint nBitRate = 0;
            Assert.True(Controllayer.Singleton.InitDevice());
            Assert.True(Controllayer.Singleton.SetMicVolume(77));
            Assert.True(Controllayer.Singleton.SetEncBitRate(3000));
            Assert.True(Controllayer.Singleton.GetMicVolume(ref nVolume));
            Assert.True(Controllayer.Singleton.GetEncBitRate(ref nBitRate));
            Assert.Equal(77u, nVolume);
            Assert.Equal(3000u, nBitRate);
        }

        [Fact]
        public void GetFirmwareVersion_GivesTheDevicesVersion()
        {
            string strVersion = string.Empty;
            DeviceControl.strFirmwareVersion = "2.3.4";
            Assert.True(Controllayer.Singleton.InitDevice());
            Assert.True(Controllayer.Singleton.GetFirmwareVersion((uint)DORVITEC_FIRMWARE_TYPE.FIRMWARE_TYPE_ISP_TOOL, ref strVersion));
            Assert.Equal("2.3.4", strVersion);
        }

        [Fact]
        public void Calls_WhileNotInitialised_ReturnFalse()
        {
            uint nVolume = 0;
            List<DeviceInfo> ltDevice = new List<DeviceInfo>() { new DeviceInfo() };
            Assert.False(Controllayer.Singleton.GetMicVolume(ref nVolume));
            Assert.False(Controllayer.Singleton.SetEncBitRate(1));
            // The list is cleared before the device call, so it stays empty even though the call
            // fails.
            Assert.False(Controllayer.Singleton.GetDeviceList(ref ltDevice));
            Assert.Empty(ltDevice);
        }
    }
}
