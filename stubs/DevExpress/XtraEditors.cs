// Stand-in for DevExpress.XtraEditors (commercial, not served by any registry here): the form,
// button and message box that the library calls, done with plain Windows Forms.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Stand-in: a plain Windows Forms form.
    /// </summary>
    public class XtraForm : Form
    {
    }

    /// <summary>
    /// Stand-in: a plain Windows Forms button with image options.
    /// </summary>
    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            ImageOptions = new ButtonImageOptions(this);
        }

        public ButtonImageOptions ImageOptions { get; }
    }

    /// <summary>
    /// Where a button's image stands against its text.
    /// </summary>
    public enum ImageAlignToText
    {
        LeftCenter,
    }

    /// <summary>
    /// Image settings of a SimpleButton, passed on to the Windows Forms button.
    /// </summary>
    public class ButtonImageOptions
    {
        private readonly Button button;
        private ImageAlignToText imageToTextAlignment;

        internal ButtonImageOptions(Button button)
        {
            this.button = button;
        }

        public ImageAlignToText ImageToTextAlignment
        {
            get { return imageToTextAlignment; }
            set
            {
                imageToTextAlignment = value;
                button.TextImageRelation = TextImageRelation.ImageBeforeText;
            }
        }
    }

    /// <summary>
    /// Arguments of a message box whose buttons are given one result each.
    /// </summary>
    public class XtraMessageBoxArgs
    {
        public string Caption { get; set; }
        public string Text { get; set; }
        public DialogResult[] Buttons { get; set; }

        /// <summary>
        /// Raised with the built form, before it is shown.
        /// </summary>
        public event EventHandler<XtraMessageShowingArgs> Showing;

        internal void OnShowing(Form form)
        {
            Showing?.Invoke(this, new XtraMessageShowingArgs(form));
        }
    }

    /// <summary>
    /// The message form about to be shown.
    /// </summary>
    public class XtraMessageShowingArgs : EventArgs
    {
        public XtraMessageShowingArgs(Form form)
        {
            Form = form;
        }

        public Form Form { get; }
    }

    /// <summary>
    /// Stand-in: a modal message form with the caption, the text, an optional system icon and one
    /// SimpleButton per result, placed directly in the form's Controls. Returns the button pressed.
    /// </summary>
    public static class XtraMessageBox
    {
        private static readonly Dictionary<DialogResult, string> ButtonTexts = new Dictionary<DialogResult, string>
        {
            { DialogResult.OK, "确定" }, { DialogResult.Cancel, "取消" }, { DialogResult.Yes, "是" }, { DialogResult.No, "否" },
            { DialogResult.Abort, "中止" }, { DialogResult.Retry, "重试" }, { DialogResult.Ignore, "忽略" },
        };

        public static DialogResult Show(string text, string caption)
        {
            return Show(null, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(null, text, caption, buttons, icon);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return ShowForm(owner, text, caption, GetResults(buttons), icon, null);
        }

        public static DialogResult Show(XtraMessageBoxArgs args)
        {
            return ShowForm(null, args.Text, args.Caption, args.Buttons, MessageBoxIcon.None, args);
        }

        private static DialogResult[] GetResults(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                default: return new[] { DialogResult.OK };
            }
        }

        private static Icon GetIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Error: return SystemIcons.Error;
                case MessageBoxIcon.Question: return SystemIcons.Question;
                case MessageBoxIcon.Warning: return SystemIcons.Warning;
                case MessageBoxIcon.Information: return SystemIcons.Information;
                default: return null;
            }
        }

        private static DialogResult ShowForm(IWin32Window owner, string text, string caption, DialogResult[] results, MessageBoxIcon icon, XtraMessageBoxArgs args)
        {
            using (XtraForm form = new XtraForm())
            {
                form.Text = caption;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;

                int left = 12;
                Icon systemIcon = GetIcon(icon);
                if (systemIcon != null)
                {
                    form.Controls.Add(new PictureBox { Image = systemIcon.ToBitmap(), Location = new Point(12, 12), Size = new Size(32, 32) });
                    left = 56;
                }
                Label label = new Label { Text = text, AutoSize = true, MaximumSize = new Size(480, 0), Location = new Point(left, 16) };
                form.Controls.Add(label);

                Size textSize = label.PreferredSize;
                int width = Math.Max(left + textSize.Width + 12, results.Length * 81 + 12);
                int top = Math.Max(textSize.Height + 28, 56);
                for (int i = 0; i < results.Length; i++)
                {
                    SimpleButton button = new SimpleButton { Text = ButtonTexts[results[i]], DialogResult = results[i], Size = new Size(75, 23) };
                    button.Location = new Point(width - (results.Length - i) * 81, top);
                    form.Controls.Add(button);
                }
                form.ClientSize = new Size(width, top + 35);

                args?.OnShowing(form);
                return form.ShowDialog(owner);
            }
        }
    }
}
