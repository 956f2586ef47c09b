// Stand-in for the client's docking library (Alnonex.AvalonDock), which is not to be had here.
// It lays its content out with WPF's own controls and has no docking behaviour.
using System.Windows.Controls;

namespace Alnonex.AvalonDock
{
    /// <summary>
    /// Hosts one <see cref="Layout.LayoutRoot"/>, given as its XAML content.
    /// </summary>
    public class DockingManager : ContentControl
    {
    }
}
