// Stand-in for the API of the client that loads these plug-ins, which is not to be had here.
using System;
using System.Windows.Controls;

namespace Hundsun.Framework.PluginBase
{
    /// <summary>
    /// One screen of the client. The client sets <see cref="Id"/> and <see cref="Item"/>, then calls
    /// <see cref="RaiseCreated"/>, <see cref="GetView"/>, <see cref="RaiseLoaded"/> and
    /// <see cref="RaiseClosed"/> in that order.
    /// </summary>
    public abstract class Plugin
    {
        public string Id { get; set; }

        /// <summary>
        /// The menu entry that opened the screen.
        /// </summary>
        public PluginItem Item { get; set; }

        protected abstract Control ProvideView();

        protected virtual void OnCreated(object sender, EventArgs args)
        {
        }

        protected virtual void OnLoaded(object sender, EventArgs args)
        {
        }

        protected virtual void OnClosed(object sender, EventArgs args)
        {
        }

        public void RaiseCreated()
        {
            OnCreated(this, EventArgs.Empty);
        }

        public Control GetView()
        {
            return ProvideView();
        }

        public void RaiseLoaded()
        {
            OnLoaded(this, EventArgs.Empty);
        }

        public void RaiseClosed()
        {
            OnClosed(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// The menu entry of a plug-in.
    /// </summary>
    public class PluginItem
    {
        /// <summary>
        /// The client's own menu item.
        /// </summary>
        public object MenuItem { get; set; }
    }
}
