using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace StandAloneTool
{
    public class IconHelper
    {
        //获取窗口的指定信息。
        // hwnd:窗口句柄
        // index；GWL_EXSTYLE 取得扩展样式
        [DllImport("user32.dll")]
        private extern static int GetWindowLong(IntPtr hwnd, int index);

        //从指定窗口的额外内存中替换32位值
        //hwnd：窗口、控件的句柄
        //index：指定要替换的样式，GWL_EXSTYLE 设置一个新的扩展风格
        //newStyle：欲替换的值
        [DllImport("user32.dll")]
        private extern static int SetWindowLong(IntPtr hwnd, int index, int newStyle);

        //确定一个窗口的大小、位置和z序。
        //hwnd 窗口句柄
        //hwndInsertAfter：在z序中的位于被置位的窗口前的窗口句柄。
        //x ,y：窗口客户区的左上角的新位置,width,height:窗口新的宽度和高度，以像素为单位。
        //flags：窗口尺寸和定位的标志.常见的值：SWP_NOMOVE、SWP_NOSIZE。.
        [DllImport("user32.dll")]
        private extern static bool SetWindowPos(IntPtr hwnd, IntPtr hwndInsertAfter, int x, int y, int width, int height, uint flags);

        [DllImport("user32.dll")]
        private extern static IntPtr SendMessage(IntPtr hwnd, uint msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Win32 values: GWL_EXSTYLE index, dialog-modal-frame extended style, the set-icon
        /// message, and the SetWindowPos flags that only redraw the frame.
        /// </summary>
        private const int GWL_EXSTYLE = -20;
        private const int WS_EX_DLGMODALFRAME = 0x0001;
        private const uint WM_SETICON = 0x0080;
        private const uint SWP_NOSIZE = 0x0001;
        private const uint SWP_NOMOVE = 0x0002;
        private const uint SWP_NOZORDER = 0x0004;
        private const uint SWP_FRAMECHANGED = 0x0020;

        /// <summary>
        /// Needs a created window handle; before OnSourceInitialized the handle is IntPtr.Zero. The
        /// OR keeps the existing extended style bits. Sending WM_SETICON with a null icon clears
        /// the caption icon.
        /// </summary>
        public static void RemoveIcon(Window window)
        {
            //获取要修改的窗体的句柄。
            IntPtr hwnd = new WindowInteropHelper(window).Handle;

            // 把原来的扩展样式值 加上这个 对话框样式值 也就相当于 增加窗体的扩展风格  
            int nExStyle = GetWindowLong(hwnd, GWL_EXSTYLE);

            //设置刚刚定义的扩展风格。
            SetWindowLong(hwnd, GWL_EXSTYLE, nExStyle | WS_EX_DLGMODALFRAME);

            // A created frame takes the new style only when it is told that the frame changed.
            SetWindowPos(hwnd, IntPtr.Zero, 0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE | SWP_NOZORDER | SWP_FRAMECHANGED);

            // 告诉窗口图标是会发生变化的。原理是发窗体消息～
            SendMessage(hwnd, WM_SETICON, IntPtr.Zero, IntPtr.Zero);
        }
    }
}
