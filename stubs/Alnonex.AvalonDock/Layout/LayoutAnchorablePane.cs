// Stand-in for the client's docking library (Alnonex.AvalonDock), which is not to be had here.
using System.Windows.Controls;

namespace Alnonex.AvalonDock.Layout
{
    /// <summary>
    /// Stacks the <see cref="LayoutAnchorable"/>s it holds.
    /// </summary>
    public class LayoutAnchorablePane : StackPanel
    {
    }
}
