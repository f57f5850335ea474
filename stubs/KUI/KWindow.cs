// Stand-in for KUI.Windows.KWindow, the WPF window of the KUI library, which no registry here
// serves. It adds nothing to System.Windows.Window. WPF does not exist under Mono, so this only
// compiles here.
namespace KUI.Windows
{
    /// <summary>
    /// Stand-in: the plain WPF window that BaseWindow derives from.
    /// </summary>
    public class KWindow : System.Windows.Window
    {
    }
}
