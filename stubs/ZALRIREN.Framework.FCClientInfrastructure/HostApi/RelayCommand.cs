// Stand-in for the API of the client that loads these plug-ins, which is not to be had here.
// Both commands hand on to MvvmLight's.
using System;

namespace Hundsun.Framework.Utility
{
    /// <summary>
    /// A command that runs an action.
    /// </summary>
    public class RelayCommand : GalaSoft.MvvmLight.CommandWpf.RelayCommand
    {
        public RelayCommand(Action execute, bool keepTargetAlive) : base(execute, keepTargetAlive)
        {
        }
    }

    /// <summary>
    /// A command that runs an action with its parameter.
    /// </summary>
    public class RelayCommand<T> : GalaSoft.MvvmLight.CommandWpf.RelayCommand<T>
    {
        public RelayCommand(Action<T> execute, bool keepTargetAlive) : base(execute, keepTargetAlive)
        {
        }
    }
}
