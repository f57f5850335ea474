// Stand-in for DevExpress.XtraBars (commercial, not served by any registry here): the shortcut
// that a tooltip title shows, with its text from Windows Forms.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// Stand-in: a key combination and its text, e.g. Ctrl+S.
    /// </summary>
    public class BarShortcut
    {
        public BarShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; }

        public override string ToString()
        {
            return new KeysConverter().ConvertToString(Key);
        }
    }
}
