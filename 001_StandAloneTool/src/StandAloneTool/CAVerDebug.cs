using System.Diagnostics;
using System.Reflection;

namespace StandAloneTool
{
    /// <summary>
    /// The program's logger: one line to Trace a call.
    /// </summary>
    public static class CAVerDebug
    {
        /*************************************************************************************************
         * Function:        Log
         * Description:     写一行日志, 带调用函数的名称
         * Input:           
         *      @format:        格式字符串
         *      @args:          格式参数
         * Input/Output:    null
         * Return:          void
         ************************************************************************************************/
        public static void Log(string format, params object[] args)
        {
            MethodBase method = new StackFrame(1).GetMethod();
            string strCaller = (null == method) ? string.Empty : method.DeclaringType.Name + "." + method.Name;
            Trace.WriteLine(string.Format("[{0}] {1}", strCaller, string.Format(format, args)));
        }
    }
}
