///////////////////////////////////////////////////////
// 自訂列舉


namespace StandAloneTool
{
    public enum eMessageType
    {
        /// <summary>
        /// DONE is pinned to 0, and the members after it count up from there, so WARNING is 4.
        /// </summary>
        DONE = 0,
        ERROR,
        QUESTION,
        INFO,
        WARNING
    }

    public enum eButtonNum
    {
        /// <summary>
        /// Each value equals the number of buttons it names.
        /// </summary>
        ONE = 1,
        TWO = 2,
        THREE = 3
    }

    public enum eButton
    {
        /// <summary>
        /// NONE is -1, so it never matches a real button index.
        /// </summary>
        NONE = -1,
        RIGHT = 0,
        CENTER = 1,
        LEFT = 2
    }

    public enum eQuality
    {
        Quality_BAD = 0,
        Quality_NORMAL = 1,
        Quality_BEST = 2
    }

    public enum eRemindType
    {
        REMOVE = 0
    }

    public enum MessageFormat
    {
        /// <summary>
        /// NONE is -1, so NODEVICE starts at 0 and DETECTDEVICE is 4.
        /// </summary>
        NONE = -1,
        NODEVICE = 0,
        MULTIDEVICE,
        CONFIRM,
        UNSAVECHANGE,
        DETECTDEVICE,
    };
}
