/*
 * Defines enums for device plug states, event IDs and firmware types, with explicit numeric
 * values.
 */
using DeviceControlLib;

namespace StandAloneTool
{
    public enum DORVITEC_DEVICE_PLUG
    {
        /// <summary>
        /// -1 marks no plug state, leaving 0 for a device that is already present.
        /// </summary>
        DORVITEC_DEVICE_NONE = -1,
        DORVITEC_DEVICE_ALREADY_EXIST = 0,
        DORVITEC_DEVICE_INSERT = 1,
        DORVITEC_DEVICE_REMOVE = 2
    };

    public enum EVENT_ID
    {
        NONE = 0,
        DEVICE_STATE_CHANGE = 1,
    };

    public enum DORVITEC_FIRMWARE_TYPE
    {
        /// <summary>
        /// These types are numbered from 0 to 5.
        /// </summary>
        FIRMWARE_TYPE_NUC = 0,
        FIRMWARE_TYPE_FLASH = 1,
        FIRMWARE_TYPE_DSP = 2,
        FIRMWARE_TYPE_SPLIT = 3,
        FIRMWARE_TYPE_LDR = 4,
        FIRMWARE_TYPE_ISP_TOOL = 5
    };
}
