using System;
using DevExpress.Utils;
using System.Windows.Forms;
using DevExpress.XtraBars;
using System.Collections;

namespace TALDAVEL.Framework.Utils.Helper
{
    /// <summary>
    /// Static helpers for building DevExpress tooltips and breaking long text into lines.
    /// </summary>
    public class ShowToolTipHelper
    {
        /// <summary>
        /// Builds a tooltip laid out as title, separator, then content. It returns null if building
        /// fails, so callers must check for null.
        /// </summary>
        public static SuperToolTip GetToolTip(string title, string content, BarShortcut shortcut = null)
        {
            try
            {
                SuperToolTip toolTip = new SuperToolTip();

                ToolTipTitleItem titleItem = new ToolTipTitleItem();
                ToolTipItem cTips = new ToolTipItem();
                ToolTipSeparatorItem spSeparator = new ToolTipSeparatorItem();

                // The shortcut text is appended only when a real key is bound. A null shortcut, or
                // one whose key is None, leaves the title unchanged.
                if (shortcut != null && shortcut.Key != System.Windows.Forms.Keys.None)
                {
                    title = title + "(" + shortcut.ToString() + ")";
                }

                titleItem.Text = title;
                toolTip.Items.Add(titleItem);
                toolTip.Items.Add(spSeparator);
                cTips.Text = content;
                toolTip.Items.Add(cTips);

                return toolTip;
            }
            catch (Exception ex)
            {
                LogAPI.Debug("创建超级工具ToolTip提示 时异常，异常信息如下：");
                LogAPI.Debug(ex);
                LogAPI.Debug("创建超级工具ToolTip提示 时异常信息结束");
                return null;
            }
        }

        /// <summary>
        /// Inserts a '\n' at each break index found. blenAdd shifts later indexes by the newlines
        /// already inserted. For example, breaks at 5 and 10 land at 5 and 11.
        /// </summary>
        public static string BreakLongString(String SubjectString, int lineLength)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(SubjectString);


            int blenAdd = 0;
            System.Collections.ArrayList breakIndex =
                      buildInsertIndexList(SubjectString, lineLength);
            for (int x = 0; x < breakIndex.Count; x++)
            {
                sb.Insert((int)(breakIndex[x]) + blenAdd, '\n');
                blenAdd += 1;
            }
            return sb.ToString();
        }

        /// <summary>
        /// Counts only the CJK Unified Ideographs block U+4E00 to U+9FA5. Chinese punctuation and
        /// full-width characters are not included.
        /// </summary>
        public static bool IsChinese(char c)
        {
            if (c >= 0x4E00 && c <= 0x9FA5)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Counts width with Chinese characters as 2 and everything else as 1. Once the count
        /// exceeds maxLen, it records the current index and restarts the count at the width of
        /// the character that begins the new line.
        /// </summary>
        private static ArrayList buildInsertIndexList(String str, int maxLen)
        {
            int strLen = 0;
            ArrayList tmp = new ArrayList();
            // Every character is counted; no break goes before the first one, so an empty or
            // one-character string gives no breaks.
            for (int i = 0; i < str.Length; i++)
            {
                if (IsChinese(str[i]))
                {
                    strLen += 2;
                }
                else
                {
                    strLen++;
                }
                // The break goes before the character at i, so the next line starts with its
                // width. For example, with maxLen 4 and "aaaaaaa", the first break lands at index 4.
                if (strLen > maxLen && i > 0)
                {
                    strLen = IsChinese(str[i]) ? 2 : 1;
                    tmp.Add(i);
                }
            }
            return tmp;
        }
        /// <summary>
        /// The controller of the last hint, released when the next hint is shown.
        /// </summary>
        private static ToolTipController lastToolTipController;

        /// <summary>
        /// 冒泡提示
        /// </summary>
        /// <param name="ctl">控件</param>
        /// <param name="content">提示内容</param>
        /// <param name="isAutoHide">鼠标移开是否自动消失</param>
        /// <param name="imgIndex">图标</param>
        /// <param name="title">标题</param>
        /// <param name="showTime">显示时间</param>
        /// <param name="toolTipType">组件类型：正常or超级提示</param>
        /// <param name="tipIconType">图标类型：消息提示or粗体提示</param>
        /// <param name="tipLocation">窗口显示位置</param>
        /// <param name="imgList"></param>
        public static void NewToolTip(System.Windows.Forms.Control ctl, string content, bool isAutoHide = false, int imgIndex = 0, string title = "", int showTime = 5000, DevExpress.Utils.ToolTipType toolTipType = ToolTipType.SuperTip, ToolTipIconType tipIconType = ToolTipIconType.None, ToolTipLocation tipLocation = ToolTipLocation.BottomLeft, ImageList imgList = null)
        {
            // A new controller is created on every call; the one before is disposed, which closes
            // its hint and unhooks it from its control.
            try
            {
                ToolTipController toolTipController = new ToolTipController();
                lastToolTipController?.Dispose();
                lastToolTipController = toolTipController;
                ToolTipControllerShowEventArgs e = toolTipController.CreateShowArgs();
                if (string.IsNullOrEmpty(content))
                {
                    // Empty or null content is replaced with placeholder text, so a hint is always
                    // shown.
                    content = "???";
                }
                if (string.IsNullOrWhiteSpace(title))
                {
                    title = "温馨提示";
                }
                toolTipController.ToolTipType = toolTipType;
                toolTipController.ImageList = imgList;
                // Without an image list the index is forced to 0, whatever imgIndex was passed.
                toolTipController.ImageIndex = imgList == null ? 0 : imgIndex;
                // AutoHide is set on args that are never passed to ShowHint below, so isAutoHide
                // has no effect on the hint shown here.
                e.AutoHide = isAutoHide;//鼠标移开自动消失
                toolTipController.ShowBeak = true;
                toolTipController.ShowShadow = true;//阴影
                toolTipController.Rounded = true;//圆角
                // A showTime of 0 is turned into 2000 ms; any other value, negative ones included,
                // is used as is.
                toolTipController.AutoPopDelay = showTime == 0 ? 2000 : showTime;//显示时间

                toolTipController.SetToolTip(ctl, content);
                toolTipController.SetTitle(ctl, title);
                toolTipController.SetToolTipIconType(ctl, tipIconType);
                toolTipController.Active = true;
                // Any open hint is hidden first, so only one balloon is shown at a time.
                toolTipController.HideHint();
                toolTipController.ShowHint(content, title, ctl, tipLocation);
            }
            catch (Exception ex)
            {
                LogAPI.Debug("冒泡提示 时异常，异常信息如下：");
                LogAPI.Debug(ex);
                LogAPI.Debug("冒泡提示 时异常信息结束");
            }
        }
    }
}
