// Stand-in for the client's own library ZALRIREN.Framework.FCClientInfrastructure, which is not to be had here.
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Alnonex.Framework.Api;

namespace ZALRIREN.Framework.FCClientInfrastructure.Wpf
{
    /// <summary>
    /// Base of the view models: tells bindings when a property changes.
    /// </summary>
    public class FCViewModelBase : INotifyPropertyChanged
    {
        public FCViewModelBase(ILoggerContext loggerContext)
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises <see cref="PropertyChanged"/> for the calling property, or for the one named.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
