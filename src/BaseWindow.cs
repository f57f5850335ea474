/*
 * WPF counterpart of BaseForm, built on KWindow, with the same close-time focus handling and the
 * same static TopFrom. It has an IsDisposed flag that the Closed handler sets after unhooking both
 * event handlers. BaseWindow_Loaded builds a 30 by 20 image from a pack URI in the plugin's
 * resources when CustomToolTip is not blank; its tooltip is the text passed through
 * ShowToolTipHelper.BreakLongString at width 30, and errors there are only logged.
 * ShowInMainWindow hands the window and the isModel flag to ExtensionShowWindow.ShowInMainForm and
 * returns its nullable result.
 */
using DevExpress.XtraEditors;
using TALDAVEL.Framework.Utils.Helper;
using KUI.Windows;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace TALDAVEL.Framework.Utils
{
    public class BaseWindow : KWindow
    {
        public string CustomToolTip { get; set; }

        public BaseWindow()
        {
            ShowInTaskbar = false;
            this.Closing += new CancelEventHandler(BaseWindow_Closing);
            this.Closed += BaseWindow_Closed;
        }

        private void BaseWindow_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // A null, empty or whitespace-only tooltip leaves the method before any image or
                // resource lookup happens.
                if (string.IsNullOrWhiteSpace(CustomToolTip))
                {
                    return;
                }

                Image image = new Image()
                {
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Right,
                    Source = new BitmapImage(new Uri("pack://application:,,,/TALDAVEL.PlatformPlugin;component/Resources/Tool/Question.png", UriKind.RelativeOrAbsolute)),
                    Width = 30,
                    Height = 20,
                    ToolTip = ShowToolTipHelper.BreakLongString(CustomToolTip, 30)
                };
            }
            catch (Exception ef)
            {
                LogAPI.Debug("显示功能说明 时异常，异常信息如下：");
                LogAPI.Debug(ef);
                LogAPI.Debug("显示功能说明 时异常信息结束");
            }
        }

        /// <summary>
        /// 是否为取消
        /// </summary>
        public bool IsCancel
        {
            get; set;
        }

        private void BaseWindow_Closed(object sender, EventArgs e)
        {
            Closing -= new CancelEventHandler(BaseWindow_Closing);
            Closed -= BaseWindow_Closed;
            this.IsDisposed = true;
        }

        /// <summary>
        /// Runs before the window closes. e.Cancel is left untouched, so a failure while moving
        /// focus is logged and shown in a message box but never stops the close.
        /// </summary>
        void BaseWindow_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                if (this.Owner != null)
                {
                    this.Owner.Focus();
                }

                // The owner gets focus first and the top window second, so the top window gets the
                // last Focus call. A top window that is not a Form is resolved as an HwndSource
                // root visual and cast to Window, which throws into the catch when the handle has
                // no HwndSource or its root is not a Window.
                if (ExtensionShowWindow.TopFrom is global::System.Windows.Forms.Form)
                {
                    (ExtensionShowWindow.TopFrom as global::System.Windows.Forms.Form).Focus();
                }
                else
                {
                    Window window = (Window)HwndSource.FromHwnd(ExtensionShowWindow.TopFrom.Handle).RootVisual;
                    window.Focus();
                }
            }
            catch (Exception ef)
            {
                LogAPI.Debug("关闭窗口发生异常 时异常，异常信息如下：");
                LogAPI.Debug(ef);
                LogAPI.Debug("关闭窗口发生异常 时异常信息结束");
                XtraMessageBox.Show("关闭窗口发生异常：" + ef.Message.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public Boolean? ShowInMainWindow(bool isModel = false)
        {
            return ExtensionShowWindow.ShowInMainForm(this, isModel);
        }

        // 在wpf中用来实现xwpfwindow框架对主程序窗体的依赖
        public static System.Windows.Forms.IWin32Window TopFrom
        {
            get
            {
                System.Windows.Forms.IWin32Window win32WindowFormObj = null;
                if (System.Windows.Application.Current != null)
                {
                    WindowInteropHelper win = new WindowInteropHelper(System.Windows.Application.Current.MainWindow);
                    win32WindowFormObj = new ExtensionShowWindow.WindowWapper(win.Handle);
                }
                else
                {
                    win32WindowFormObj = ExtensionShowWindow.MainWinForm;
                }

                return win32WindowFormObj;
            }
        }

        public bool IsDisposed
        {
            get;
            private set;
        }
    }
}
