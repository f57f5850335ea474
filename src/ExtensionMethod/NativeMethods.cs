/*
 * Imports GetSystemMetrics from user32 for callers in this assembly, indexed by the SM enum's one
 * member.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TALDAVEL.Framework.Utils.ExtensionMethod
{
    internal static class NativeMethods
    {
        [DllImport("user32.dll")]
        internal static extern int GetSystemMetrics(SM nIndex);
    }

    public enum SM
    {
        CXPADDEDBORDER = 92,
    }
}
