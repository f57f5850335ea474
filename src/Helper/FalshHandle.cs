using System;

namespace TALDAVEL.Framework.Utils.Helper
{
    /// <summary>
    /// Field order and sizes must stay as they are for native interop. cbSize must be set to the
    /// size of the struct before use.
    /// </summary>
    public struct FLASHWINFO
    {
        /// <summary>
        /// 结构体长
        /// </summary>
        public uint cbSize;

        /// <summary>
        /// 窗口handle
        /// </summary>
        public IntPtr hwnd;

        /// <summary>
        /// 参数
        /// </summary>
        public uint dwFlags;

        /// <summary>
        /// 闪动次数
        /// </summary>
        public uint uCount;

        /// <summary>
        /// 频率
        /// </summary>
        public uint dwTimeout;
    }

    /// <summary>
    /// Values are bit flags. FLASHW_ALL (3) is CAPTION|TRAY, and FLASHW_TIMERNOFG (0xC) includes
    /// the FLASHW_TIMER bit (4).
    /// </summary>
    public enum FalshType : uint
    {
        /// <summary>
        /// 闪动停止
        /// </summary>
        FLASHW_STOP = 0,
        /// <summary>
        /// 闪烁
        /// </summary>
        FLASHW_CAPTION = 0x00000001,
        /// <summary>
        /// 任务栏按钮闪烁
        /// </summary>
        FLASHW_TRAY = 0x00000002,
        /// <summary>
        /// 闪烁且闪烁任务栏按钮
        /// </summary>
        FLASHW_ALL = 3,    
        /// <summary>
        /// 连续有规律的闪烁。直至系统调用 SetForegroundWindow 函数
        /// </summary>
        FLASHW_TIMER = 0x00000004,
        /// <summary>
        /// 从窗口闪烁至其得到前台激活前
        /// </summary>
        FLASHW_TIMERNOFG = 0x0000000C,
    }    
}
