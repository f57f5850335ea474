/*
 * Declares the button and icon choices for DialogForm message boxes and offers two ways to show
 * one. The first shows it modally under a given owner and hands the form back through a ref
 * parameter. The second passes the export/import flag to the form and disposes it after it closes.
 */
using System.Windows.Forms;
using TALDAVEL.Framework.Utils.Views;

namespace TALDAVEL.Framework.Utils.Utility
{
    /// <summary>
    /// 消息框按钮组合
    /// </summary>
    public enum MsgBoxButtons
    {
        OK,
        OKCancel,
        YesNo,
        YesNoCancel,
        AbortRetryIgnore,
        RetryCancel,
        /// <summary>
        /// 确认和复制
        /// </summary>
        OKCopy,
    }

    /// <summary>
    /// 消息框图标
    /// </summary>
    public enum MsgBoxIcon
    {
        Error,
        Information,
        Warning,
        Question,
    }

    /// <summary>
    /// 以 DialogForm 显示的消息框
    /// </summary>
    public static class MsgBox
    {
        /// <summary>
        /// 显示消息框，并通过 showForm 返回正在显示的对话框窗体
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MsgBoxButtons buttons, MsgBoxIcon icon, ref DialogForm showForm)
        {
            // showForm is assigned before ShowDialog blocks, so a caller holding that variable can
            // reach the form while it is open. This form is not disposed here.
            showForm = new DialogForm(text, caption, buttons, icon);
            return showForm.ShowDialog(owner);
        }

        /// <summary>
        /// 显示消息框
        /// </summary>
        /// <param name="IsExportOrImport">true 代表导出  false 代表导入</param>
        public static DialogResult Show(string text, string caption, MsgBoxButtons buttons, MsgBoxIcon icon, bool IsExportOrImport)
        {
            using (DialogForm form = new DialogForm(text, caption, buttons, icon, IsExportOrImport))
            {
                return form.ShowDialog();
            }
        }
    }
}
