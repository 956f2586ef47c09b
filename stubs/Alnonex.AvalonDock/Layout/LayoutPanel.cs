// Stand-in for the client's docking library (Alnonex.AvalonDock), which is not to be had here.
using System.Windows.Controls;

namespace Alnonex.AvalonDock.Layout
{
    /// <summary>
    /// Stacks the panels and panes it holds along its <see cref="StackPanel.Orientation"/>.
    /// </summary>
    public class LayoutPanel : StackPanel
    {
    }
}
