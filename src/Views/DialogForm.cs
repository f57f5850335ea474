/*
 * Builds a message-box-style XtraForm at run time from a text, a caption, a button set and an
 * icon. The constructor splits the text into 40-character lines and sizes the form from the
 * measured text. It then adds buttons to the bottom panel, either through SetButton, where each
 * button sets a DialogResult, or through SetExportImportButton, which offers saving the text to a
 * file beside a confirm button. The icon is picked from the project resources and the form is kept
 * topmost. The parameterless constructor only runs InitializeComponent and adds no text, buttons
 * or icon.
 */
using DevExpress.XtraEditors;
using TALDAVEL.Framework.Utils.Properties;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace TALDAVEL.Framework.Utils.Views
{
    public class DialogForm : XtraForm
    {
        /// <summary>
        /// Bottom strip that holds the buttons. It is anchored to the bottom, left and right, so it
        /// widens with the form while its height stays 30, and buttons are placed relative to its
        /// centre.
        /// </summary>
        private Panel pnlButtonContainer;
        /// <summary>
        /// Auto-sized label that shows the wrapped text built in the constructor.
        /// </summary>
        private Label labmsg;
        private PictureBox pictureBox1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// text must not be null, since its Length is read at once. buttons is ignored when
        /// IsExportOrImport is true.
        /// </summary>
        public DialogForm(string text, string caption, Utility.MsgBoxButtons buttons, Utility.MsgBoxIcon icon, bool IsExportOrImport = false)
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogForm));
            InitializeComponent();
            this.TopMost = true;
            // The caption becomes the title bar text, replacing the designer's default title.
            this.Text = caption;
            #region 处理文本过长的问题
            // line is the ceiling of length/40. For example, 95 characters give 2 full lines plus
            // a remainder of 15, so 3 lines of 40, 40 and 15. An empty text gives 0 lines and an
            // empty label.
            int length = text.Length;
            int line = length / 40;
            int remainder = length % 40;
            if (remainder > 0)
            {
                line++;
            }

            StringBuilder sb = new StringBuilder();
            string textLine = "";
            int cnt = 0;

            for (int i = 0; i < line; i++)
            {
                // Every line but the last takes 40 characters and the last takes what is left, so
                // Substring never reads past the end. Lines are cut by character count only, so
                // line breaks already in the text stay in and count toward the 40.
                cnt = (i == line - 1) ? (length - i * 40) : 40;
                textLine = text.Substring(i * 40, cnt);
                sb.AppendLine(textLine);
            }

            labmsg.Text = sb.ToString();

            // The wrapped text is measured with a 9-point font on a Graphics from the label, and
            // both the font and the Graphics are disposed right after the measurement.
            Graphics g = this.labmsg.CreateGraphics();

            int currenWidth = this.Width;
            int currentHeight = this.Height;

            System.Drawing.Font measureFont = new System.Drawing.Font("宋体", 9);
            Size size = g.MeasureString(sb.ToString(), measureFont).ToSize();
            measureFont.Dispose();
            g.Dispose();

            // The form is made 200 pixels wider and 150 taller than the measured text, so text
            // measuring 280 by 36 gives a 480 by 186 form. This resize happens before any buttons
            // are added, so SetButton reads the panel width after the anchored panel has widened.
            this.Width = size.Width + 200 < 200 ? 200 : size.Width + 200;
            this.Height = size.Height + 150 < 150 ? 150 : size.Height + 150;
            #endregion
            // The title-bar icon is turned off; the message icon is shown in pictureBox1 instead.
            this.ShowIcon = false;
            // Export/import mode replaces the chosen button set with the export and confirm pair.
            // It passes the full original text, not the wrapped copy, as the export content.
            if (IsExportOrImport)
                SetExportImportButton(text);
            else
                SetButton(buttons, text);

            //设置Icon
            if (icon == Utility.MsgBoxIcon.Error)
            {
                // Each icon value is checked separately, so any value other than these four leaves
                // the picture box empty.
                this.pictureBox1.Image = Resources.Error;
            }

            if (icon == Utility.MsgBoxIcon.Information)
            {
                this.pictureBox1.Image = Resources.Information;
            }

            if (icon == Utility.MsgBoxIcon.Warning)
            {
                this.pictureBox1.Image = Resources.Warning;
            }

            if (icon == Utility.MsgBoxIcon.Question)
            {
                this.pictureBox1.Image = Resources.Question;
            }
        }

        public DialogForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds 70 by 23 buttons to the panel for the chosen set. Each button's Click sets
        /// DialogResult, which closes a modally shown form and becomes the value ShowDialog
        /// returns.
        /// </summary>
        private void SetButton(Utility.MsgBoxButtons buttons, string text)
        {
            // Positions are relative to the panel: x is offset from its horizontal centre, and y
            // is the panel height minus 30. With the designer height of 30, every button sits at y
            // 0; with the designer width of 342, the centre is 171.
            int centerPosition = this.pnlButtonContainer.Width / 2;
            int ypositon = this.pnlButtonContainer.Height;
            int xpositon = 0;
            int ypostion = 0;

            switch (buttons)
            {
                // A single OK button at centre minus 30 spans centre-30 to centre+40; for a centre
                // of 171 that is x 141.
                case Utility.MsgBoxButtons.OK:
                    xpositon = centerPosition - 30;
                    ypostion = ypositon - 30;

                    DevExpress.XtraEditors.SimpleButton btnOK = new DevExpress.XtraEditors.SimpleButton();
                    btnOK.Size = new System.Drawing.Size(70, 23);
                    btnOK.Font = new System.Drawing.Font("宋体", 9F);
                    btnOK.Location = new System.Drawing.Point(xpositon, ypostion);
                    btnOK.Name = "btnOK";
                    btnOK.Text = "确认";
                    btnOK.Click += delegate (object sender, System.EventArgs e)
                    {
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    };
                    this.pnlButtonContainer.Controls.Add(btnOK);
                    break;

                // Two-button layout, also used by YesNo, RetryCancel and OKCopy. The left button
                // spans centre-80 to centre-10 and the right one starts at centre+5, leaving a
                // 15-pixel gap just left of the centre.
                case Utility.MsgBoxButtons.OKCancel:
                    xpositon = centerPosition - 80;
                    ypostion = ypositon - 30;

                    DevExpress.XtraEditors.SimpleButton btnOKCancel = new DevExpress.XtraEditors.SimpleButton();
                    btnOKCancel.Size = new System.Drawing.Size(70, 23);
                    btnOKCancel.Font = new System.Drawing.Font("宋体", 9F);
                    btnOKCancel.Location = new System.Drawing.Point(xpositon, ypostion);
                    btnOKCancel.Name = "btnOK";
                    btnOKCancel.Text = "确认";
                    btnOKCancel.Click += delegate (object sender, System.EventArgs e)
                    {
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    };
                    this.pnlButtonContainer.Controls.Add(btnOKCancel);

                    xpositon = centerPosition + 5;
                    ypostion = ypositon - 30;
                    DevExpress.XtraEditors.SimpleButton btnCancel = new DevExpress.XtraEditors.SimpleButton();
                    btnCancel.Size = new System.Drawing.Size(70, 23);
                    btnCancel.Font = new System.Drawing.Font("宋体", 9F);
                    btnCancel.Location = new System.Drawing.Point(xpositon, ypostion);
                    btnCancel.Name = "btnCancel";
                    btnCancel.Text = "取消";
                    btnCancel.Click += delegate (object sender, System.EventArgs e)
                    {
                        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    };
                    this.pnlButtonContainer.Controls.Add(btnCancel);
                    break;

                // Yes and No return DialogResult.Yes and DialogResult.No. No button in this set
                // returns Cancel; closing from the title bar gives DialogResult.Cancel, as for any
                // modal form.
                case Utility.MsgBoxButtons.YesNo:
                    xpositon = centerPosition - 80;
                    ypostion = ypositon - 30;

                    DevExpress.XtraEditors.SimpleButton btnYesNoYes = new DevExpress.XtraEditors.SimpleButton();
                    btnYesNoYes.Size = new System.Drawing.Size(70, 23);
                    btnYesNoYes.Font = new System.Drawing.Font("宋体", 9F);
                    btnYesNoYes.Location = new System.Drawing.Point(xpositon, ypostion);
                    btnYesNoYes.Name = "btnYes";
                    btnYesNoYes.Text = "是";
                    btnYesNoYes.Click += delegate (object sender, System.EventArgs e)
                    {
                        this.DialogResult = System.Windows.Forms.DialogResult.Yes;
                    };
                    this.pnlButtonContainer.Controls.Add(btnYesNoYes);

                    xpositon = centerPosition + 5;
                    ypostion = ypositon - 30;

                    DevExpress.XtraEditors.SimpleButton btnYesNoNo = new DevExpress.XtraEditors.SimpleButton();
                    btnYesNoNo.Size = new System.Drawing.Size(70, 23);
                    btnYesNoNo.Font = new System.Drawing.Font("宋体", 9F);
                    btnYesNoNo.Location = new System.Drawing.Point(xpositon, ypostion);
                    btnYesNoNo.Name = "btnNo";
                    btnYesNoNo.Text = "否";
                    btnYesNoNo.Click += delegate (object sender, System.EventArgs e)
                    {
                        this.DialogResult = System.Windows.Forms.DialogResult.No;
                    };
                    this.pnlButtonContainer.Controls.Add(btnYesNoNo);
                    break;

                // Three-button layout, shared with AbortRetryIgnore. Buttons start at centre-120,
                // centre-35 and centre+50, so the middle one spans centre-35 to centre+35 and each
                // gap is 15 pixels.
                case Utility.MsgBoxButtons.YesNoCancel:
                    xpositon = centerPosition - 120;
                    ypostion = ypositon - 30;

                    DevExpress.XtraEditors.SimpleButton btnYesNoCancelYes = new DevExpress.XtraEditors.SimpleButton();
                    btnYesNoCancelYes.Size = new System.Drawing.Size(70, 23);
                    btnYesNoCancelYes.Font = new System.Drawing.Font("宋体", 9F);
                    btnYesNoCancelYes.Location = new System.Drawing.Point(xpositon, ypostion);
                    btnYesNoCancelYes.Name = "btnYes";
                    btnYesNoCancelYes.Text = "是";
                    btnYesNoCancelYes.Click += delegate (object sender, System.EventArgs e)
                    {
                        this.DialogResult = System.Windows.Forms.DialogResult.Yes;
                    };
                    this.pnlButtonContainer.Controls.Add(btnYesNoCancelYes);

                    xpositon = centerPosition - 35;
                    ypostion = ypositon - 30;

                    DevExpress.XtraEditors.SimpleButton btnYesNoCancelNo = new DevExpress.XtraEditors.SimpleButton();
                    btnYesNoCancelNo.Size = new System.Drawing.Size(70, 23);
                    btnYesNoCancelNo.Font = new System.Drawing.Font("宋体", 9F);
                    btnYesNoCancelNo.Location = new System.Drawing.Point(xpositon, ypostion);
                    btnYesNoCancelNo.Name = "btnNo";
                    btnYesNoCancelNo.Text = "否";
                    btnYesNoCancelNo.Click += delegate (object sender, System.EventArgs e)
                    {
                        this.DialogResult = System.Windows.Forms.DialogResult.No;
                    };
                    this.pnlButtonContainer.Controls.Add(btnYesNoCancelNo);

                    xpositon = centerPosition + 50;
                    ypostion = ypositon - 30;

                    DevExpress.XtraEditors.SimpleButton btnYesNoCancelCancel = new DevExpress.XtraEditors.SimpleButton();
                    btnYesNoCancelCancel.Size = new System.Drawing.Size(70, 23);
                    btnYesNoCancelCancel.Font = new System.Drawing.Font("宋体", 9F);
                    btnYesNoCancelCancel.Location = new System.Drawing.Point(xpositon, ypostion);
                    btnYesNoCancelCancel.Name = "btnCancel";
                    btnYesNoCancelCancel.Text = "取消";
                    btnYesNoCancelCancel.Click += delegate (object sender, System.EventArgs e)
                    {
                        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    };
                    this.pnlButtonContainer.Controls.Add(btnYesNoCancelCancel);
                    break;

                // Abort, Retry and Ignore map to the matching DialogResult values, in the same
                // three positions as YesNoCancel.
                case Utility.MsgBoxButtons.AbortRetryIgnore:
                    xpositon = centerPosition - 120;
                    ypostion = ypositon - 30;

                    DevExpress.XtraEditors.SimpleButton btnAbortRetryIgnoreAbort = new DevExpress.XtraEditors.SimpleButton();
                    btnAbortRetryIgnoreAbort.Size = new System.Drawing.Size(70, 23);
                    btnAbortRetryIgnoreAbort.Font = new System.Drawing.Font("宋体", 9F);
                    btnAbortRetryIgnoreAbort.Location = new System.Drawing.Point(xpositon, ypostion);
                    btnAbortRetryIgnoreAbort.Name = "btnAbort";
                    btnAbortRetryIgnoreAbort.Text = "终止";
                    btnAbortRetryIgnoreAbort.Click += delegate (object sender, System.EventArgs e)
                    {
                        this.DialogResult = System.Windows.Forms.DialogResult.Abort;
                    };
                    this.pnlButtonContainer.Controls.Add(btnAbortRetryIgnoreAbort);

                    xpositon = centerPosition - 35;
                    ypostion = ypositon - 30;

                    DevExpress.XtraEditors.SimpleButton btnAbortRetryIgnoreRetry = new DevExpress.XtraEditors.SimpleButton();
                    btnAbortRetryIgnoreRetry.Size = new System.Drawing.Size(70, 23);
                    btnAbortRetryIgnoreRetry.Font = new System.Drawing.Font("宋体", 9F);
                    btnAbortRetryIgnoreRetry.Location = new System.Drawing.Point(xpositon, ypostion);
                    btnAbortRetryIgnoreRetry.Name = "btnRetry";
                    btnAbortRetryIgnoreRetry.Text = "重试";
                    btnAbortRetryIgnoreRetry.Click += delegate (object sender, System.EventArgs e)
                    {
                        this.DialogResult = System.Windows.Forms.DialogResult.Retry;
                    };
                    this.pnlButtonContainer.Controls.Add(btnAbortRetryIgnoreRetry);

                    xpositon = centerPosition + 50;
                    ypostion = ypositon - 30;

                    DevExpress.XtraEditors.SimpleButton btnAbortRetryIgnoreIgnore = new DevExpress.XtraEditors.SimpleButton();
                    btnAbortRetryIgnoreIgnore.Size = new System.Drawing.Size(70, 23);
                    btnAbortRetryIgnoreIgnore.Font = new System.Drawing.Font("宋体", 9F);
                    btnAbortRetryIgnoreIgnore.Location = new System.Drawing.Point(xpositon, ypostion);
                    btnAbortRetryIgnoreIgnore.Name = "btnIgnore";
                    btnAbortRetryIgnoreIgnore.Text = "忽略";
                    btnAbortRetryIgnoreIgnore.Click += delegate (object sender, System.EventArgs e)
                    {
                        this.DialogResult = System.Windows.Forms.DialogResult.Ignore;
                    };
                    this.pnlButtonContainer.Controls.Add(btnAbortRetryIgnoreIgnore);
                    break;

                case Utility.MsgBoxButtons.RetryCancel:
                    xpositon = centerPosition - 80;
                    ypostion = ypositon - 30;

                    DevExpress.XtraEditors.SimpleButton btnRetryCancelRetry = new DevExpress.XtraEditors.SimpleButton();
                    btnRetryCancelRetry.Size = new System.Drawing.Size(70, 23);
                    btnRetryCancelRetry.Font = new System.Drawing.Font("宋体", 9F);
                    btnRetryCancelRetry.Location = new System.Drawing.Point(xpositon, ypostion);
                    btnRetryCancelRetry.Name = "btnRetry";
                    btnRetryCancelRetry.Text = "重试";
                    btnRetryCancelRetry.Click += delegate (object sender, System.EventArgs e)
                    {
                        this.DialogResult = System.Windows.Forms.DialogResult.Retry;
                    };
                    this.pnlButtonContainer.Controls.Add(btnRetryCancelRetry);

                    xpositon = centerPosition + 5;
                    ypostion = ypositon - 30;

                    DevExpress.XtraEditors.SimpleButton btnRetryCancelCancel = new DevExpress.XtraEditors.SimpleButton();
                    btnRetryCancelCancel.Size = new System.Drawing.Size(70, 23);
                    btnRetryCancelCancel.Font = new System.Drawing.Font("宋体", 9F);
                    btnRetryCancelCancel.Location = new System.Drawing.Point(xpositon, ypostion);
                    btnRetryCancelCancel.Name = "btnCancel";
                    btnRetryCancelCancel.Text = "取消";
                    btnRetryCancelCancel.Click += delegate (object sender, System.EventArgs e)
                    {
                        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    };
                    this.pnlButtonContainer.Controls.Add(btnRetryCancelCancel);
                    break;

                // Copy puts the message text on the clipboard, then closes with OK like the OK
                // button.
                case Utility.MsgBoxButtons.OKCopy:
                    xpositon = centerPosition - 80;
                    ypostion = ypositon - 30;

                    DevExpress.XtraEditors.SimpleButton btnOKCopyOK = new DevExpress.XtraEditors.SimpleButton();
                    btnOKCopyOK.Size = new System.Drawing.Size(70, 23);
                    btnOKCopyOK.Font = new System.Drawing.Font("宋体", 9F);
                    btnOKCopyOK.Location = new System.Drawing.Point(xpositon, ypostion);
                    btnOKCopyOK.Name = "btnOK";
                    btnOKCopyOK.Text = "确认";
                    btnOKCopyOK.Click += delegate (object sender, System.EventArgs e)
                    {
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    };
                    this.pnlButtonContainer.Controls.Add(btnOKCopyOK);

                    xpositon = centerPosition + 5;
                    ypostion = ypositon - 30;
                    DevExpress.XtraEditors.SimpleButton btnOKCopyCopy = new DevExpress.XtraEditors.SimpleButton();
                    btnOKCopyCopy.Size = new System.Drawing.Size(70, 23);
                    btnOKCopyCopy.Font = new System.Drawing.Font("宋体", 9F);
                    btnOKCopyCopy.Location = new System.Drawing.Point(xpositon, ypostion);
                    btnOKCopyCopy.Name = "btnCopy";
                    btnOKCopyCopy.Text = "复制";
                    btnOKCopyCopy.Click += delegate (object sender, System.EventArgs e)
                    {
                        // text is the original unwrapped message captured by the delegate. On an
                        // empty text, Clipboard.SetText throws before DialogResult is set.
                        Clipboard.SetText(text);
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    };
                    this.pnlButtonContainer.Controls.Add(btnOKCopyCopy);
                    break;

                // Any button value not matched by a case above gets the same single OK button as
                // the OK case.
                default:
                    xpositon = centerPosition - 30;
                    ypostion = ypositon - 30;
                    DevExpress.XtraEditors.SimpleButton btnDefault = new DevExpress.XtraEditors.SimpleButton();
                    btnDefault.Size = new System.Drawing.Size(70, 23);
                    btnDefault.Font = new System.Drawing.Font("宋体", 9F);
                    btnDefault.Location = new System.Drawing.Point(xpositon, ypostion);
                    btnDefault.Name = "btnOK";
                    btnDefault.Text = "确认";
                    btnDefault.Click += delegate (object sender, System.EventArgs e)
                    {
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    };
                    this.pnlButtonContainer.Controls.Add(btnDefault);
                    break;
            }
        }

        /// <summary>
        /// Export at centre-55 ends at centre+15, and confirm starts at centre+30, a 15-pixel gap.
        /// Only the confirm button sets DialogResult, so Export leaves the dialog open whether the
        /// user saves or cancels.
        /// </summary>
        private void SetExportImportButton(string content)
        {
            int centerPosition = this.pnlButtonContainer.Width / 2;
            int ypositon = this.pnlButtonContainer.Height;
            int xpositon = 0;
            int ypostion = 0;

            xpositon = centerPosition - 55;
            ypostion = ypositon - 30;

            DevExpress.XtraEditors.SimpleButton btnExport = new DevExpress.XtraEditors.SimpleButton();
            btnExport.Size = new System.Drawing.Size(70, 23);
            btnExport.Font = new System.Drawing.Font("宋体", 9F);
            btnExport.Location = new System.Drawing.Point(xpositon, ypostion);
            btnExport.Name = "btnExport";
            btnExport.Text = "导出";
            btnExport.Click += delegate (object sender, System.EventArgs e)
            {
                // The save dialog suggests a default file name and offers only .txt files.
                // Choosing Cancel writes nothing.
                SaveFileDialog sfd = new SaveFileDialog { Title = "保存导出报告", Filter = "文本文件(*.txt)|*.txt", FileName = "导出报告" };
                DialogResult result = sfd.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    // FileMode.Create overwrites an existing file. An error while writing is not
                    // caught here and is raised on the Click event, after the file is closed.
                    System.IO.FileStream fr = new System.IO.FileStream(sfd.FileName, System.IO.FileMode.Create);
                    // A StreamWriter made without an encoding argument writes UTF-8 without a
                    // byte-order mark.
                    System.IO.StreamWriter sw = new System.IO.StreamWriter(fr);
                    try
                    {
                        sw.Write(content);
                        sw.Flush();
                    }
                    finally
                    {
                        // Closing the writer also closes fr, so the later fr.Close has nothing
                        // left to release.
                        sw.Close();
                        fr.Close();
                    }
                }
            };
            this.pnlButtonContainer.Controls.Add(btnExport);

            xpositon = centerPosition + 30;
            ypostion = ypositon - 30;
            DevExpress.XtraEditors.SimpleButton btnOK = new DevExpress.XtraEditors.SimpleButton();
            btnOK.Size = new System.Drawing.Size(70, 23);
            btnOK.Font = new System.Drawing.Font("宋体", 9F);
            btnOK.Location = new System.Drawing.Point(xpositon, ypostion);
            btnOK.Name = "btnOK";
            btnOK.Text = "确认";
            btnOK.Click += delegate (object sender, System.EventArgs e)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            };
            this.pnlButtonContainer.Controls.Add(btnOK);
        }

        #region 非公共方法
        /// <summary>
        /// Disposes the designer components container when disposing. The buttons added at run time
        /// are children of the panel and go with the base control disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The panel starts at (30, 57), sized 342 by 30, inside a 393 by 91 client area. The label
        /// sits at (65, 22) beside the 32 by 32 icon box at (23, 12). The form has a fixed single
        /// border, no minimize or maximize box, and starts centred on the screen. Layout is
        /// suspended while the controls are set up and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlButtonContainer = new System.Windows.Forms.Panel();
            this.labmsg = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlButtonContainer
            // 
            this.pnlButtonContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlButtonContainer.Location = new System.Drawing.Point(30, 57);
            this.pnlButtonContainer.Name = "pnlButtonContainer";
            this.pnlButtonContainer.Size = new System.Drawing.Size(342, 30);
            this.pnlButtonContainer.TabIndex = 0;
            // 
            // labmsg
            // 
            this.labmsg.AutoSize = true;
            this.labmsg.Location = new System.Drawing.Point(65, 22);
            this.labmsg.Name = "labmsg";
            this.labmsg.Size = new System.Drawing.Size(0, 14);
            this.labmsg.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(23, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // DialogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(393, 91);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labmsg);
            this.Controls.Add(this.pnlButtonContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "提示框";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
