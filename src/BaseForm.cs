/*
 * Base XtraForm that stays out of the taskbar and hooks its own Closing and Closed events in the
 * constructor. While closing, it moves focus to the owner, if any, and then to
 * ExtensionShowWindow.TopFrom. A failure there is logged and shown in a message box, and the close
 * still goes ahead because e.Cancel is never set. Closed unhooks both handlers and sets
 * IsDisposed. The static TopFrom wraps the WPF main window's handle when a WPF Application exists,
 * and otherwise returns ExtensionShowWindow.MainWinForm.
 */
using System;
using System.ComponentModel;
using System.Windows;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using TALDAVEL.Framework.Utils.Helper;
using System.Windows.Interop;

namespace TALDAVEL.Framework.Utils
{
    public class BaseForm : XtraForm
    {
        public string CustomToolTip { get; set; }

        public bool IsDisposed { get; private set; }

        public BaseForm()
        {
            this.ShowInTaskbar = false;
            this.Closing += BaseForm_Closing;
            this.Closed += BaseForm_Closed;
        }

        public DialogResult ShowInMainWindow(bool isModel = false)
        {
            return ExtensionShowWindow.ShowInMainForm(this, isModel);
        }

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

        private void BaseForm_Closed(object sender, EventArgs e)
        {
            this.Closing -= new CancelEventHandler(BaseForm_Closing);
            this.Closed -= BaseForm_Closed;
            this.IsDisposed = true;
        }

        void BaseForm_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                if (this.Owner != null)
                {
                    this.Owner.Focus();
                }

                // The Form case only calls Focus. Any other window is looked up through HwndSource
                // and cast to Window, so a handle with no HwndSource, or a root visual that is not
                // a Window, throws into the catch below.
                if (ExtensionShowWindow.TopFrom is System.Windows.Forms.Form)
                {
                    (ExtensionShowWindow.TopFrom as System.Windows.Forms.Form).Focus();
                }
                else
                {
                    Window window = (Window)HwndSource.FromHwnd(ExtensionShowWindow.TopFrom.Handle).RootVisual;
                    window.Focus();
                }
            }
            catch (Exception ef)
            {
                LogAPI.Debug("关闭窗口发生异常，异常信息如下：");
                LogAPI.Debug(ef);
                LogAPI.Debug("关闭窗口发生异常信息结束");
                XtraMessageBox.Show("关闭窗口发生异常：" + ef.Message.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
