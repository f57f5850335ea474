/*
 * Shows modal DevExpress message boxes for the WinForms layer, each with a fixed caption, button
 * set and icon. Every public method follows the same path: it calls SetThems, then shows the
 * dialog through XtraMessageBox or through MsgBox. Any exception is written to LogAPI.Debug as a
 * start line, the exception and an end line, and the method then returns DialogResult.OK. Most
 * methods come in pairs: one passes an owner window and one does not. ShowCustomYesNo is the
 * exception to the plain pattern: it attaches Args_Showing, which relabels the Yes and No buttons
 * before the form appears.
 */
using TALDAVEL.Framework.Utils.Utility;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace TALDAVEL.Framework.Utils.Helper
{
    /// <summary>
    /// 系统对话框帮助类
    /// </summary>
    public  class MessageHelper
    {
        /// <summary>
        /// 设置DEV窗体主题
        /// </summary>
        private static void SetThems()
        {
            // Skins are enabled again before every dialog instead of once at startup, so each
            // message box picks up the DevExpress form skin no matter which helper is called
            // first.
            DevExpress.Skins.SkinManager.EnableFormSkins();
        }
        /// <summary>
        /// 显示一般的提示信息
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static DialogResult ShowTips(IWin32Window win, string message)
        {
            try
            {
                // SetThems runs inside the try, so a failure while enabling skins is logged and
                // turned into DialogResult.OK, the same as a failure in Show itself.
                SetThems();
                // The owner window is passed first to XtraMessageBox.Show, and the dialog is shown
                // modal to it. The only button is OK, so a normal close returns OK, or whatever
                // result the library gives when the user closes the box without a button.
                return XtraMessageBox.Show(win, message, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // The same three-line logging block appears in every method: a start marker, the
                // exception itself and an end marker. The marker text differs per method so that
                // log entries can be told apart.
                LogAPI.Debug("DEV对话框:显示一般的提示信息 时异常，异常信息如下：");
                LogAPI.Debug(ex);
                LogAPI.Debug("DEV对话框:显示一般的提示信息 时异常信息结束");
                // A failure is swallowed rather than rethrown. Callers cannot tell a failed dialog
                // from one the user confirmed, because both return OK.
                return DialogResult.OK;
            }
        }

        /// <summary>
        /// 用于输出内容过长时使用
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static DialogResult ShowCaution(string message)
        {
            try
            {
                SetThems();
                // Only text and caption are passed here, so no icon or button set is chosen in
                // this method, unlike ShowTips, which asks for OK and an Information icon.
                return XtraMessageBox.Show(message, "提示信息");
            }
            catch (Exception ex)
            {
                LogAPI.Debug("DEV对话框:用于输出内容过长时使用 时异常，异常信息如下：");
                LogAPI.Debug(ex);
                LogAPI.Debug("DEV对话框:用于输出内容过长时使用 时异常信息结束");
                return DialogResult.OK;
            }

        }


        /// <summary>
        /// 执行ShowTips
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static DialogResult ShowTips(string message)
        {
            try
            {
                SetThems();
                // This overload is the same call as the owner overload above, but no owner window
                // is given.
                return XtraMessageBox.Show(message, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                LogAPI.Debug("DEV对话框:执行ShowTips 时异常，异常信息如下：");
                LogAPI.Debug(ex);
                LogAPI.Debug("DEV对话框:执行ShowTips 时异常信息结束");
                return DialogResult.OK;
            }

        }

        /// <summary>
        /// 提示信息
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static DialogResult Show(string message)
        {
            try
            {
                SetThems();
                // The call is the same as in ShowTips(string): caption "提示信息", OK button and
                // Information icon. The two methods can be swapped without any change in what the
                // user sees.
                return XtraMessageBox.Show(message, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                LogAPI.Debug("DEV对话框:提示信息 时异常，异常信息如下：");
                LogAPI.Debug(ex);
                LogAPI.Debug("DEV对话框:提示信息 时异常信息结束");
                return DialogResult.OK;
            }
        }

        /// <summary>
        /// 提示信息
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static DialogResult Show(IWin32Window win, string message)
        {
            try
            {
                SetThems();
                return XtraMessageBox.Show(win, message, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                LogAPI.Debug("DEV对话框:执行提示信息方法 时异常，异常信息如下：");
                LogAPI.Debug(ex);
                LogAPI.Debug("DEV对话框:执行提示信息方法 时异常信息结束");
                return DialogResult.OK;
            }
        }

        /// <summary>
        /// 显示警告信息
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static DialogResult ShowWarning(string message)
        {
            try
            {
                SetThems();
                // The warning variants differ from the tips variants only in the caption "警告信息"
                // and the Warning icon. The button is still OK only.
                return XtraMessageBox.Show(message, "警告信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                LogAPI.Debug("DEV对话框:显示警告信息 时异常，异常信息如下：");
                LogAPI.Debug(ex);
                LogAPI.Debug("DEV对话框:显示警告信息 时异常信息结束");
                return DialogResult.OK;
            }
        }

        /// <summary>
        /// 显示警告信息
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static DialogResult ShowWarning(IWin32Window win, string message)
        {
            try
            {
                SetThems();
                return XtraMessageBox.Show(win, message, "警告信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                LogAPI.Debug("DEV对话框:显示锁定信息 时异常，异常信息如下：");
                LogAPI.Debug(ex);
                LogAPI.Debug("DEV对话框:显示锁定信息 时异常信息结束");
                return DialogResult.OK;
            }
        }


        /// <summary>
        /// 显示警告信息，并返回对话框窗体
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static DialogResult ShowWarning(IWin32Window win, string message,ref Views.DialogForm showfrom)
        {
            try
            {
                SetThems();
                // This variant goes through MsgBox instead of XtraMessageBox. showfrom is passed
                // by reference, so whatever MsgBox.Show assigns to it is seen by the caller after
                // the return. On failure the caller's variable keeps whatever MsgBox had set
                // before the exception, if anything.
                return MsgBox.Show(win, message, "警告信息", MsgBoxButtons.OK, MsgBoxIcon.Warning, ref showfrom);
            }
            catch (Exception ex)
            {
                LogAPI.Debug("DEV对话框:在显示锁定信息 时异常，异常信息如下：");
                LogAPI.Debug(ex);
                LogAPI.Debug("DEV对话框:在显示锁定信息 时异常信息结束");
                return DialogResult.OK;
            }
        }

        /// <summary>
        /// 显示错误信息
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static DialogResult ShowError(string message)
        {
            try
            {
                SetThems();
                // The error dialogs use caption "错误信息" with the Error icon and only an OK button.
                return XtraMessageBox.Show(message, "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                LogAPI.Debug("DEV对话框:在显示 显示错误信息 时异常，异常信息如下：");
                LogAPI.Debug(ex);
                LogAPI.Debug("DEV对话框:在显示 显示错误信息 时异常信息结束");
                return DialogResult.OK;
            }
        }

        /// <summary>
        /// 显示错误信息
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static DialogResult ShowError(IWin32Window win, string message)
        {
            try
            {
                SetThems();
                return XtraMessageBox.Show(win, message, "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                LogAPI.Debug("DEV对话框:在显示 显示错误信息 期间异常，异常信息如下：");
                LogAPI.Debug(ex);
                LogAPI.Debug("DEV对话框:在显示 显示错误信息 期间异常信息结束");
                return DialogResult.OK;
            }
        }

        /// <summary>
        /// 显示询问用户信息，并显示错误标题
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static DialogResult ShowYesNoAndError(string message)
        {
            try
            {
                SetThems();
                // This is a Yes/No question under the error caption. The icon is Question, not
                // Error, so only the caption marks it as an error.
                return XtraMessageBox.Show(message, "错误信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            catch (Exception ex)
            {
                LogAPI.Debug("DEV对话框:显示询问用户信息，并显示错误标志 期间异常，异常信息如下：");
                LogAPI.Debug(ex);
                LogAPI.Debug("DEV对话框:显示询问用户信息，并显示错误标志 期间异常信息结束");
                // For a Yes/No dialog a failure returns OK, which is neither Yes nor No. A caller
                // testing for DialogResult.Yes therefore treats a failed dialog as a refusal,
                // while a caller testing for No treats it as acceptance.
                return DialogResult.OK;
            }
        }

        /// <summary>
        /// 显示询问用户信息，并显示错误标题
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static DialogResult ShowYesNoAndError(IWin32Window win, string message)
        {
            try
            {
                SetThems();
                return XtraMessageBox.Show(win, message, "错误信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            catch (Exception ex)
            {
                LogAPI.Debug("DEV对话框:显示询问用户信息，并显示错误标志 时异常，异常信息如下：");
                LogAPI.Debug(ex);
                LogAPI.Debug("DEV对话框:显示询问用户信息，并显示错误标志 时异常信息结束");
                return DialogResult.OK;
            }
        }

        /// <summary>
        /// 显示询问用户信息，并显示提示信息
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static DialogResult ShowYesNoAndTips(string message)
        {
            try
            {
                SetThems();
                // This works like ShowYesNoAndError(string) but with the tips caption. The
                // Question icon is the same in both.
                return XtraMessageBox.Show(message, "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            catch (Exception ex)
            {
                LogAPI.Debug("DEV对话框:显示询问用户信息，并显示提示信息 时异常，异常信息如下：");
                LogAPI.Debug(ex);
                LogAPI.Debug("DEV对话框:显示询问用户信息，并显示提示信息 时异常信息结束");
                return DialogResult.OK;
            }
        }
        /// <summary>
        /// 显示询问用户信息，按钮为“替换”和“跳过”
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static DialogResult ShowCustomYesNo(string message)
        {
            try
            {
                SetThems();
                // An args object is used instead of a Show overload because the Showing event is
                // needed to reach the buttons before the form is displayed.
                XtraMessageBoxArgs args = new XtraMessageBoxArgs();
                args.Caption = "提示信息";
                args.Text = message;
                // The button order here sets Yes and No as the results. Args_Showing later changes
                // only their labels, so the returned value is still DialogResult.Yes for "替换" and
                // DialogResult.No for "跳过".
                args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.No };
                // A fresh args object is built on each call, so the handler is attached once per
                // dialog and does not pile up across calls.
                args.Showing += Args_Showing;
                // No icon is set on args, so this dialog shows none, unlike the other Yes/No
                // helpers.
                return XtraMessageBox.Show(args);
            }
            catch (Exception ex)
            {
                LogAPI.Debug("DEV对话框:显示询问用户信息，并显示提示信息 时异常，异常信息如下：");
                LogAPI.Debug(ex);
                LogAPI.Debug("DEV对话框:显示询问用户信息，并显示提示信息 时异常信息结束");
                return DialogResult.OK;
            }
        }
        /// <summary>
        /// This handler is internal, so other code in the assembly can attach it to its own message
        /// box args to get the same relabelling.
        /// </summary>
        internal static void Args_Showing(object sender, XtraMessageShowingArgs e)
        {
            // Only direct children of the message form are visited. A button nested inside another
            // container on the form would not be relabelled.
            foreach (Control control in e.Form.Controls)
            {
                if (control is SimpleButton)
                {
                    SimpleButton button = (SimpleButton)control;
                    // The alignment is set on every SimpleButton found, including buttons whose
                    // DialogResult is neither Yes nor No.
                    button.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
                    // Buttons with other DialogResult values keep their default text. For example,
                    // a Cancel button added to the args would pass through unchanged.
                    switch (button.DialogResult)
                    {
                        case DialogResult.Yes: button.Text = "替换"; break;
                        case DialogResult.No: button.Text = "跳过"; break;
                    }
                }
            }
        }
        /// <summary>
        /// 显示询问用户信息，并显示提示标题
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static DialogResult ShowYesNoAndTips(IWin32Window win, string message)
        {
            try
            {
                SetThems();
                // This is the owner-window form of ShowYesNoAndTips(string), with the same
                // caption, buttons and icon.
                return XtraMessageBox.Show(win, message, "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            catch (Exception ex)
            {
                LogAPI.Debug("DEV对话框:显示询问用户信息，并显示提示标志 时异常，异常信息如下：");
                LogAPI.Debug(ex);
                LogAPI.Debug("DEV对话框:显示询问用户信息，并显示提示标志 时异常信息结束");
                return DialogResult.OK;
            }
        }

        /// <summary>
        /// 显示询问用户信息，并显示警告标志
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static DialogResult ShowYesNoAndWarning(string message)
        {
            try
            {
                SetThems();
                // This uses the Warning icon, unlike the other Yes/No helpers, which use Question.
                return XtraMessageBox.Show(message, "警告信息", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                LogAPI.Debug("DEV对话框:显示询问用户信息，并显示警告标志 时异常，异常信息如下：");
                LogAPI.Debug(ex);
                LogAPI.Debug("DEV对话框:显示询问用户信息，并显示警告标志 时异常信息结束");
                return DialogResult.OK;
            }
        }
        /// <summary>
        /// 显示询问用户信息，并显示警告标志
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static DialogResult ShowYesNoAndWarning(IWin32Window win, string message)
        {
            try
            {
                SetThems();
                return XtraMessageBox.Show(win, message, "警告信息", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                LogAPI.Debug("DEV对话框:显示 询问用户信息，并显示警告标志 时异常，异常信息如下：");
                LogAPI.Debug(ex);
                LogAPI.Debug("DEV对话框:显示 询问用户信息，并显示警告标志 时异常信息结束");
                return DialogResult.OK;
            }
        }

        /// <summary>
        /// 显示询问用户信息（是/否/取消），并显示提示标题
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static DialogResult ShowYesNoCancelAndTips(string message)
        {
            try
            {
                SetThems();
                // Cancel is added as a third button, so callers must handle three outcomes: Yes,
                // No and Cancel. On failure OK is returned instead, which is none of the three.
                return XtraMessageBox.Show(message, "提示信息", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }
            catch (Exception ex)
            {
                LogAPI.Debug("DEV对话框:显示询问用户信息，并在显示提示标志 时异常，异常信息如下：");
                LogAPI.Debug(ex);
                LogAPI.Debug("DEV对话框:显示询问用户信息，并在显示提示标志 时异常信息结束");
                // OK is returned on failure, so a caller that checks for Cancel to abort will
                // carry on as if the dialog had not been cancelled.
                return DialogResult.OK;
            }
        }
        /// <summary>
        /// 显示询问用户信息（是/否/取消），并显示提示标题
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static DialogResult ShowYesNoCancelAndTips(IWin32Window win, string message)
        {
            try
            {
                SetThems();
                return XtraMessageBox.Show(win, message, "提示信息", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }
            catch (Exception ex)
            {
                LogAPI.Debug("DEV对话框:显示 询问用户信息，并显示提示标志 时异常，异常信息如下：");
                LogAPI.Debug(ex);
                LogAPI.Debug("DEV对话框:显示 询问用户信息，并显示提示标志 时异常信息结束");
                return DialogResult.OK;
            }
        }
        /// <summary>
        /// 执行
        /// </summary>
        /// <param name="message"></param>
        /// <param name="IsExportOrImport">true 代表导出  false 代表导入</param>
        /// <returns></returns>
        public static DialogResult Show(string message, bool IsExportOrImport)
        {
            try
            {
                SetThems();
                // IsExportOrImport is forwarded to MsgBox unchanged. Per the parameter comment,
                // true marks an export and false an import, and any effect of it on the dialog
                // lies inside MsgBox.
                return MsgBox.Show(message, "提示信息", MsgBoxButtons.OK, MsgBoxIcon.Information, IsExportOrImport);
            }
            catch (Exception ex)
            {
                LogAPI.Debug("DEV对话框:显示提示信息 期间异常，异常信息如下：");
                LogAPI.Debug(ex);
                LogAPI.Debug("DEV对话框:显示提示信息 期间异常信息结束");
                return DialogResult.OK;
            }
        }

        /// <summary>
        /// 执行
        /// </summary>
        /// <param name="message"></param>
        /// <param name="IsExportOrImport">true 代表导出  false 代表导入</param>
        /// <returns></returns>
        public static DialogResult ShowWarning(string message, bool IsExportOrImport)
        {
            try
            {
                SetThems();
                // This is the same call as Show(string, bool) apart from the caption "警告信息" and
                // the Warning icon.
                return MsgBox.Show(message, "警告信息", MsgBoxButtons.OK, MsgBoxIcon.Warning, IsExportOrImport);
            }
            catch (Exception ex)
            {
                LogAPI.Debug("DEV对话框:显示警告信息 期间异常，异常信息如下：");
                LogAPI.Debug(ex);
                LogAPI.Debug("DEV对话框:显示警告信息 期间异常信息结束");
                return DialogResult.OK;
            }
        }


    }
}
