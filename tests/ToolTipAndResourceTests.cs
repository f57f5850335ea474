/*
 * Checks ResourceUtil's icon loading and ShowToolTipHelper's tooltips, line breaking and hover
 * hints. The icon test writes a real PNG to a temp folder. The hint test shows a real form so the
 * button has a handle, then inspects what the helper leaves behind: error lines in the day's log,
 * and the number of MouseEnter handlers on the button, read by reflection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using TALDAVEL.Framework.Utils.Helper;
using Xunit;

namespace TALDAVEL.Framework.Utils.Tests
{
    /// <summary>
    /// Jobs 10 and 16: small icons, tooltips and line breaking.
    /// </summary>
    public class ToolTipAndResourceTests
    {
        [Fact]
        public void LoadsASmallIcon()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            using (Bitmap source = new Bitmap(64, 48)) source.Save(Path.Combine(folder, "icon.png"));

            // A 64x48 source comes back at 20x20 whether it is loaded by full path or by name and
            // folder; a missing file gives null.
            Assert.Equal(new Size(20, 20), ResourceUtil.TryGetBitmap(Path.Combine(folder, "icon.png")).Size);
            Assert.Equal(new Size(20, 20), ResourceUtil.TryGetBitmap("icon.png", folder).Size);
            Assert.Null(ResourceUtil.TryGetBitmap("missing.png", folder));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void BuildsATooltipWithTheShortcutInItsTitle()
        {
            // The shortcut text is appended to the title in parentheses, followed by a separator
            // and the description item; with Keys.None or no shortcut, the first item holds the
            // bare title.
            SuperToolTip toolTip = ShowToolTipHelper.GetToolTip("保存", "保存工程", new BarShortcut(Keys.Control | Keys.S));

            Assert.Equal("保存(Ctrl+S)", Assert.IsType<ToolTipTitleItem>(toolTip.Items[0]).Text);
            Assert.IsType<ToolTipSeparatorItem>(toolTip.Items[1]);
            Assert.Equal("保存工程", Assert.IsType<ToolTipItem>(toolTip.Items[2]).Text);
            Assert.Equal("保存", ((ToolTipItem)ShowToolTipHelper.GetToolTip("保存", "", new BarShortcut(Keys.None)).Items[0]).Text);
            Assert.Equal("保存", ((ToolTipItem)ShowToolTipHelper.GetToolTip("保存", "").Items[0]).Text);
        }

        [Fact]
        public void BreaksLongStringsAtTheLineWidth()
        {
            // Width counts a Chinese character as two and any other as one: seven ASCII characters
            // at width 4 split 4+3, each 中文 fills 4 exactly, and ab中 reaches 4, so 文 starts a new
            // line. A width of 0 returns the input unchanged.
            Assert.Equal("aaaa\naaa", ShowToolTipHelper.BreakLongString("aaaaaaa", 4));
            Assert.Equal("中文\n中文\n中文", ShowToolTipHelper.BreakLongString("中文中文中文", 4));
            Assert.Equal("ab中\n文", ShowToolTipHelper.BreakLongString("ab中文", 4));
            Assert.Equal("a", ShowToolTipHelper.BreakLongString("a", 0));
            Assert.True(ShowToolTipHelper.IsChinese('中'));
            // A full-width comma is not counted as Chinese, only the ideographs are.
            Assert.False(ShowToolTipHelper.IsChinese('，'));
            Assert.False(ShowToolTipHelper.IsChinese('a'));
        }

        private static int LoggedHintErrors()
        {
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", DateTime.Now.ToString("yyyyMMdd") + ".log");
            return File.Exists(log) ? Array.FindAll(File.ReadAllLines(log), line => line.Contains("冒泡提示 时异常，")).Length : 0;
        }

        private static int HoverHandlers(Control control)
        {
            // Reflection reaches the non-public Events list on Component and the static key object
            // Control uses for MouseEnter; the indexer gives null when no handler is attached,
            // which counts as 0.
            EventHandlerList events = (EventHandlerList)typeof(Component).GetProperty("Events", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(control);
            object key = typeof(Control).GetField("MouseEnterEvent", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            return events[key]?.GetInvocationList().Length ?? 0;
        }

        [Fact]
        public void ShowsAHintOnAControl()
        {
            using (Form form = new Form())
            {
                Button button = new Button();
                form.Controls.Add(button);
                form.Show();
                // The log may already hold hint errors from earlier tests, so only the change from
                // this baseline is checked.
                int errors = LoggedHintErrors();

                ShowToolTipHelper.NewToolTip(button, "内容", title: "标题");
                ShowToolTipHelper.NewToolTip(button, "内容", title: "标题");
                // Pending messages are processed so that any error raised while the hint is set up
                // is logged before counting.
                Application.DoEvents();
                Assert.Equal(errors, LoggedHintErrors());
                // Each new hint releases the one before, so a control keeps a single hover hook.
                Assert.Equal(1, HoverHandlers(button));

                // A negative showTime must add exactly one hint-error line to the log rather than
                // throw.
                ShowToolTipHelper.NewToolTip(button, "内容", showTime: -1);
                Assert.Equal(errors + 1, LoggedHintErrors());
            }
        }
    }
}
