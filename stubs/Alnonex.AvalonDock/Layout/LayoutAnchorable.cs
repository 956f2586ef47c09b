// Stand-in for the client's docking library (Alnonex.AvalonDock), which is not to be had here.
using System.Windows.Controls;

namespace Alnonex.AvalonDock.Layout
{
    /// <summary>
    /// Holds one control, named by <see cref="ContentId"/>.
    /// </summary>
    public class LayoutAnchorable : ContentControl
    {
        /// <summary>
        /// The name under which the layout knows this content.
        /// </summary>
        public string ContentId { get; set; }
    }
}
