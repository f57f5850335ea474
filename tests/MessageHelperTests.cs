/*
 * Shows real modal message boxes and answers them from a WinForms timer. Answer polls the open
 * forms, records each newly shown dialog in seen, and runs the next scripted step, such as
 * pressing a button by result or by text. The tests then check the returned DialogResults, the
 * caption each MessageHelper method uses, and button texts and order. They also cover report
 * export to a file, clipboard copy and line wrapping of DialogForm text. Each test creates a
 * visible owner form and disposes it afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TALDAVEL.Framework.Utils.Helper;
using TALDAVEL.Framework.Utils.Utility;
using TALDAVEL.Framework.Utils.Views;
using Xunit;

namespace TALDAVEL.Framework.Utils.Tests
{
    /// <summary>
    /// Jobs 11-15: message boxes, questions and the message form, shown for real and answered by
    /// pressing their buttons from a timer.
    /// </summary>
    public class MessageHelperTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so owner, seen and shownForm start fresh
        /// every test.
        /// </summary>
        private readonly Form owner = new Form();
        /// <summary>
        /// Each entry holds the form caption followed by the non-empty texts of all its controls in
        /// tree order, joined by '|'.
        /// </summary>
        private readonly List<string> seen = new List<string>();
        /// <summary>
        /// Filled through the ref overloads. Because it is a field, a step lambda can compare it
        /// with the form on screen while ShowDialog is still blocking.
        /// </summary>
        private DialogForm shownForm;

        public MessageHelperTests()
        {
            owner.Show();
        }

        public void Dispose()
        {
            owner.Dispose();
        }

        private static IEnumerable<Control> AllControls(Control root)
        {
            // Flattens the control tree in pre-order, each control before its children, so buttons
            // nested in panels are found too.
            return root.Controls.Cast<Control>().SelectMany(control => new[] { control }.Concat(AllControls(control)));
        }

        private static void Press(Form form, Func<Button, bool> match)
        {
            // PerformClick raises Click, so a button's DialogResult closes the modal form as a
            // real click would. First throws when no button matches.
            AllControls(form).OfType<Button>().First(match).PerformClick();
        }

        /// <summary>
        /// Calls show and, each time a new form opens on top, records its caption and texts in
        /// seen, then runs the next step on it. Forms still open after 20 seconds are closed, so a
        /// failing step ends the test instead of hanging it.
        /// </summary>
        private DialogResult Answer(Func<DialogResult> show, params Action<Form>[] steps)
        {
            // next indexes steps, and last stops the same form from being handled again on later
            // ticks.
            int next = 0;
            Form last = null;
            DateTime deadline = DateTime.Now.AddSeconds(20);
            // A WinForms timer ticks on the UI thread through the message loop, which the modal
            // ShowDialog inside show keeps running. That is what lets steps run while show is
            // blocked.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    if (DateTime.Now > deadline)
                    {
                        // Past the deadline every form except the owner is closed, which ends the
                        // modal loop so show returns.
                        Application.OpenForms.Cast<Form>().Where(form => form != owner).ToList().ForEach(form => form.Close());
                        return;
                    }
                    // The last visible entry in OpenForms is taken as the newest dialog.
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Visible);
                    // Nothing happens until a form other than last is on top. Once every step has
                    // run, further forms are left alone until the deadline.
                    if (top == null || top == last || top == owner || next >= steps.Length) return;
                    last = top;
                    seen.Add(top.Text + "|" + string.Join("|", AllControls(top).Select(control => control.Text).Where(text => text != "")));
                    Action<Form> step = steps[next++];
                    // BeginInvoke defers the step until this tick handler has returned, so the
                    // step runs separately on the form's thread.
                    top.BeginInvoke(new Action(() => step(top)));
                };
                timer.Start();
                // The timer starts before show because show blocks until the dialog closes.
                // Disposing the timer after show returns stops it.
                return show();
            }
        }

        private static Action<Form> Press(DialogResult result)
        {
            // Matches by DialogResult, so it works whatever the button is labelled.
            return form => Press(form, button => button.DialogResult == result);
        }

        private static Action<Form> Press(string text)
        {
            return form => Press(form, button => button.Text == text);
        }

        [Fact]
        public void ShowsTipsWarningsAndErrors()
        {
            // For each overload, seen.Single() proves exactly one dialog opened. "|m|" requires a
            // control whose text is exactly m, followed by at least one more control text.
            var calls = new (Func<DialogResult> show, string caption)[]
            {
                (() => MessageHelper.ShowTips("m"), "提示信息"),
                (() => MessageHelper.ShowTips(owner, "m"), "提示信息"),
                (() => MessageHelper.Show("m"), "提示信息"),
                (() => MessageHelper.Show(owner, "m"), "提示信息"),
                (() => MessageHelper.ShowCaution("m"), "提示信息"),
                (() => MessageHelper.ShowWarning("m"), "警告信息"),
                (() => MessageHelper.ShowWarning(owner, "m"), "警告信息"),
                (() => MessageHelper.ShowError("m"), "错误信息"),
                (() => MessageHelper.ShowError(owner, "m"), "错误信息"),
            };
            foreach (var call in calls)
            {
                seen.Clear();
                Assert.Equal(DialogResult.OK, Answer(call.show, Press(DialogResult.OK)));
                Assert.StartsWith(call.caption + "|", seen.Single());
                Assert.Contains("|m|", seen.Single());
            }
        }

        [Fact]
        public void AsksYesNoAndCancel()
        {
            Assert.Equal(DialogResult.Yes, Answer(() => MessageHelper.ShowYesNoAndError("m"), Press(DialogResult.Yes)));
            Assert.Equal(DialogResult.No, Answer(() => MessageHelper.ShowYesNoAndError(owner, "m"), Press(DialogResult.No)));
            Assert.Equal(DialogResult.No, Answer(() => MessageHelper.ShowYesNoAndTips("m"), Press(DialogResult.No)));
            Assert.Equal(DialogResult.Yes, Answer(() => MessageHelper.ShowYesNoAndTips(owner, "m"), Press(DialogResult.Yes)));
            Assert.Equal(DialogResult.No, Answer(() => MessageHelper.ShowYesNoAndWarning("m"), Press(DialogResult.No)));
            Assert.Equal(DialogResult.Yes, Answer(() => MessageHelper.ShowYesNoAndWarning(owner, "m"), Press(DialogResult.Yes)));
            Assert.Equal(DialogResult.Cancel, Answer(() => MessageHelper.ShowYesNoCancelAndTips("m"), Press(DialogResult.Cancel)));
            Assert.Equal(DialogResult.No, Answer(() => MessageHelper.ShowYesNoCancelAndTips(owner, "m"), Press(DialogResult.No)));
            // seen is not cleared here, so it lists the eight captions in call order: two per pair
            // of overloads.
            Assert.Equal(new[] { "错误信息", "错误信息", "提示信息", "提示信息", "警告信息", "警告信息", "提示信息", "提示信息" }, seen.Select(text => text.Split('|')[0]));
        }

        [Fact]
        public void AsksReplaceOrSkip()
        {
            // The buttons are labelled 替换 and 跳过 but return Yes and No. seen[0] holds the first
            // dialog's caption, its text and those two buttons in order.
            Assert.Equal(DialogResult.Yes, Answer(() => MessageHelper.ShowCustomYesNo("替换文件？"), Press("替换")));
            Assert.Equal(DialogResult.No, Answer(() => MessageHelper.ShowCustomYesNo("替换文件？"), Press("跳过")));
            Assert.Equal("提示信息|替换文件？|替换|跳过", seen[0]);
        }

        [Fact]
        public void ShowsALongReportAndExportsIt()
        {
            // A unique temp file name keeps runs from colliding, and the file is deleted at the
            // end.
            string report = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            // 45 characters exceed the 40-character line width, so the label shows 40 characters
            // and then 5, each followed by a newline, as the seen[0] assertion checks.
            string message = new string('报', 45);
            Action<Form> export = Press("导出");
            Action<Form> save = form =>
            {
                // The export form is found by a combo box whose text is 导出报告. Replacing that text
                // with the path and pressing Save must write the message into the file.
                AllControls(form).OfType<ComboBox>().First(box => box.Text == "导出报告").Text = report;
                Press(form, button => button.Text == "Save");
            };

            // The steps run in order: 导出 on the report, save on the export form, then 确认. The
            // report gets the third step because last only blocks an immediate repeat, so the
            // report counts as new again once the export form closes.
            Assert.Equal(DialogResult.OK, Answer(() => MessageHelper.Show(message, true), export, save, Press("确认")));
            Assert.Equal(message, File.ReadAllText(report));
            Assert.Equal("提示信息|" + message.Substring(0, 40) + Environment.NewLine + message.Substring(40) + Environment.NewLine + "|导出|确认", seen[0]);

            // The warning variant must offer the same 导出 and 确认 buttons.
            Assert.Equal(DialogResult.OK, Answer(() => MessageHelper.ShowWarning(message, true), Press("确认")));
            Assert.StartsWith("警告信息|", seen.Last());
            Assert.EndsWith("|导出|确认", seen.Last());
            File.Delete(report);
        }

        [Fact]
        public void HandsBackTheOpenMessageForm()
        {
            bool heldWhileOpen = false;
            Action<Form> check = form =>
            {
                // Checked inside the step, while ShowDialog still blocks, to prove the ref field
                // holds the open form and not only the closed one afterwards.
                heldWhileOpen = form == shownForm && shownForm.Visible;
                Press("确认")(form);
            };

            Assert.Equal(DialogResult.OK, Answer(() => MessageHelper.ShowWarning(owner, "m", ref shownForm), check));
            Assert.True(heldWhileOpen);
            // Even a short message gets a trailing newline from the line breaking.
            Assert.Equal("警告信息|m" + Environment.NewLine + "|确认", seen.Single());
        }

        [Fact]
        public void ShowsEachButtonSetWithItsResults()
        {
            // Each set lists its button texts in display order and the result each button returns.
            // OKCopy's 复制 button also returns OK.
            var sets = new (MsgBoxButtons buttons, string[] texts, DialogResult[] results)[]
            {
                (MsgBoxButtons.OK, new[] { "确认" }, new[] { DialogResult.OK }),
                (MsgBoxButtons.OKCancel, new[] { "确认", "取消" }, new[] { DialogResult.OK, DialogResult.Cancel }),
                (MsgBoxButtons.YesNo, new[] { "是", "否" }, new[] { DialogResult.Yes, DialogResult.No }),
                (MsgBoxButtons.YesNoCancel, new[] { "是", "否", "取消" }, new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }),
                (MsgBoxButtons.AbortRetryIgnore, new[] { "终止", "重试", "忽略" }, new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore }),
                (MsgBoxButtons.RetryCancel, new[] { "重试", "取消" }, new[] { DialogResult.Retry, DialogResult.Cancel }),
                (MsgBoxButtons.OKCopy, new[] { "确认", "复制" }, new[] { DialogResult.OK, DialogResult.OK }),
            };
            foreach (var set in sets)
            {
                for (int i = 0; i < set.texts.Length; i++)
                {
                    seen.Clear();
                    // Each button of each set is pressed in its own run, so seen is cleared first
                    // and must hold exactly one dialog.
                    Assert.Equal(set.results[i], Answer(() => MsgBox.Show(owner, "m", "c", set.buttons, MsgBoxIcon.Question, ref shownForm), Press(set.texts[i])));
                    Assert.Equal("c|m" + Environment.NewLine + "|" + string.Join("|", set.texts), seen.Single());
                }
            }
        }

        [Fact]
        public void CopyPutsTheMessageOnTheClipboard()
        {
            // Seeding the clipboard with other text makes the check fail unless pressing 复制
            // actually replaced it.
            Clipboard.SetText("before");

            Answer(() => MsgBox.Show(owner, "要复制的信息", "c", MsgBoxButtons.OKCopy, MsgBoxIcon.Information, ref shownForm), Press("复制"));

            Assert.Equal("要复制的信息", Clipboard.GetText());
        }

        [Fact]
        public void CutsTextIntoLinesAndShowsTheIcon()
        {
            // 95 characters wrap into 40, 40 and 15, and the final newline leaves an empty last
            // piece, giving lengths 40, 40, 15 and 0.
            string text = new string('a', 95);
            foreach (MsgBoxIcon icon in System.Enum.GetValues(typeof(MsgBoxIcon)))
            {
                // The form is built but never shown, so the constructor alone must lay out the
                // label, the 32x32 icon and a size of at least 200 by 150.
                using (DialogForm form = new DialogForm(text, "c", MsgBoxButtons.OK, icon))
                {
                    Label label = AllControls(form).OfType<Label>().Single();
                    Assert.Equal(new[] { 40, 40, 15, 0 }, label.Text.Split('\n').Select(line => line.TrimEnd('\r').Length));
                    Assert.Equal(new System.Drawing.Size(32, 32), AllControls(form).OfType<PictureBox>().Single().Image.Size);
                    Assert.True(form.Width >= 200 && form.Height >= 150);
                }
            }
        }
    }
}
