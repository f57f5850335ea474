using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;
using IWin32Window = System.Windows.Forms.IWin32Window;

namespace TALDAVEL.Framework.Utils.Helper
{
    /// <summary>
    /// 在主程序窗体中显示 WinForms 窗体和 WPF 窗口
    /// </summary>
    public static class ExtensionShowWindow
    {
        /// <summary>
        /// 主程序窗体，由主程序设置
        /// </summary>
        public static Form MainWinForm { get; set; }

        /// <summary>
        /// 顶层主窗体：有 WPF 程序时为其主窗口，否则为 MainWinForm
        /// </summary>
        public static IWin32Window TopFrom => BaseForm.TopFrom;

        /// <summary>
        /// 把窗口句柄包装为 IWin32Window
        /// </summary>
        public class WindowWapper : IWin32Window
        {
            public WindowWapper(IntPtr handle)
            {
                Handle = handle;
            }

            public IntPtr Handle { get; }
        }

        /// <summary>
        /// 以主窗体为所有者显示 WinForms 窗体
        /// </summary>
        /// <param name="isModel">是否模态显示</param>
        public static DialogResult ShowInMainForm(Form form, bool isModel)
        {
            if (isModel) return form.ShowDialog(TopFrom);
            form.Show(TopFrom);
            return DialogResult.None;
        }

        /// <summary>
        /// 以主窗体为所有者显示 WPF 窗口
        /// </summary>
        /// <param name="isModel">是否模态显示</param>
        public static bool? ShowInMainForm(Window window, bool isModel)
        {
            new WindowInteropHelper(window).Owner = TopFrom?.Handle ?? IntPtr.Zero;
            if (isModel) return window.ShowDialog();
            window.Show();
            return null;
        }
    }
}
