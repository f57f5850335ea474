// Stand-in for DevExpress.Utils (commercial, not served by any registry here): the tooltip
// content and the hint controller, shown through a Windows Forms ToolTip.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum ToolTipType
    {
        SuperTip,
    }

    public enum ToolTipIconType
    {
        None,
    }

    public enum ToolTipLocation
    {
        BottomLeft,
    }

    /// <summary>
    /// Stand-in: one part of a SuperToolTip.
    /// </summary>
    public abstract class BaseToolTipItem
    {
    }

    public class ToolTipItem : BaseToolTipItem
    {
        public string Text { get; set; }
    }

    public class ToolTipTitleItem : ToolTipItem
    {
    }

    public class ToolTipSeparatorItem : BaseToolTipItem
    {
    }

    /// <summary>
    /// Stand-in: a tooltip made of items in order.
    /// </summary>
    public class SuperToolTip
    {
        public List<BaseToolTipItem> Items { get; } = new List<BaseToolTipItem>();
    }

    public class ToolTipControllerShowEventArgs
    {
        public bool AutoHide { get; set; }
    }

    /// <summary>
    /// Stand-in: shows hints through a Windows Forms ToolTip, and the control's hint while the mouse
    /// is over it. Dispose unhooks the controls.
    /// </summary>
    public class ToolTipController : System.ComponentModel.Component
    {
        private readonly ToolTip toolTip = new ToolTip();
        private readonly Dictionary<Control, string> hoverTexts = new Dictionary<Control, string>();
        private Control hintControl;

        public ImageList ImageList { get; set; }
        public int ImageIndex { get; set; }
        public bool ShowShadow { get; set; }
        public bool Rounded { get; set; }
        public bool ShowBeak { get => toolTip.IsBalloon; set => toolTip.IsBalloon = value; }
        public int AutoPopDelay { get => toolTip.AutoPopDelay; set => toolTip.AutoPopDelay = value; }
        public bool Active { get => toolTip.Active; set => toolTip.Active = value; }
        public ToolTipType ToolTipType { get; set; }

        public ToolTipControllerShowEventArgs CreateShowArgs()
        {
            return new ToolTipControllerShowEventArgs();
        }

        public void SetToolTip(Control control, string text)
        {
            if (!hoverTexts.ContainsKey(control))
            {
                control.MouseEnter += ShowHoverHint;
                control.MouseLeave += HideHoverHint;
            }
            hoverTexts[control] = text;
        }

        private void ShowHoverHint(object sender, System.EventArgs e)
        {
            if (Active) ShowHint(hoverTexts[(Control)sender], toolTip.ToolTipTitle, (Control)sender, ToolTipLocation.BottomLeft);
        }

        private void HideHoverHint(object sender, System.EventArgs e)
        {
            HideHint();
        }

        public void SetTitle(Control control, string title)
        {
            toolTip.ToolTipTitle = title;
        }

        public void SetToolTipIconType(Control control, ToolTipIconType type)
        {
            toolTip.ToolTipIcon = ToolTipIcon.None;
        }

        public void HideHint()
        {
            if (hintControl != null) toolTip.Hide(hintControl);
        }

        /// <summary>
        /// Shows the hint below the control's left edge for AutoPopDelay milliseconds.
        /// </summary>
        public void ShowHint(string text, string title, Control control, ToolTipLocation location)
        {
            toolTip.ToolTipTitle = title;
            hintControl = control;
            toolTip.Show(text, control, new Point(0, control.Height), AutoPopDelay);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Control control in hoverTexts.Keys)
                {
                    control.MouseEnter -= ShowHoverHint;
                    control.MouseLeave -= HideHoverHint;
                }
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
