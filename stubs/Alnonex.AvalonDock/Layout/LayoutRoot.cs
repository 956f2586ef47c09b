// Stand-in for the client's docking library (Alnonex.AvalonDock), which is not to be had here.
using System.Windows.Controls;

namespace Alnonex.AvalonDock.Layout
{
    /// <summary>
    /// The root of a layout: holds one <see cref="LayoutPanel"/> as its content.
    /// </summary>
    public class LayoutRoot : ContentControl
    {
    }
}
