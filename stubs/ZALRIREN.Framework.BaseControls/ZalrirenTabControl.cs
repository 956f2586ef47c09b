// Stand-in for the client's control library (ZALRIREN.Framework.BaseControls), which is not to be had here.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ZALRIREN.Framework.BaseControls
{
    /// <summary>
    /// A TabControl whose panel can be collapsed; the stand-in draws no collapse button and
    /// raises <see cref="Collapsed"/> when it is double-clicked.
    /// </summary>
    public class ZalrirenTabControl : TabControl
    {
        /// <summary>
        /// Identifies the <see cref="Collapsed"/> routed event.
        /// </summary>
        public static readonly RoutedEvent CollapsedEvent = EventManager.RegisterRoutedEvent(
            nameof(Collapsed), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ZalrirenTabControl));

        /// <summary>
        /// Raised when the tab panel is collapsed.
        /// </summary>
        public event RoutedEventHandler Collapsed
        {
            add { AddHandler(CollapsedEvent, value); }
            remove { RemoveHandler(CollapsedEvent, value); }
        }

        /// <summary>
        /// Raises <see cref="Collapsed"/>.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            RaiseEvent(new RoutedEventArgs(CollapsedEvent, this));
        }
    }
}
