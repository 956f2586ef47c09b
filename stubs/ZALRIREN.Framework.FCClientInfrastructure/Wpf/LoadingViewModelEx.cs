// Stand-in for the client's own library ZALRIREN.Framework.FCClientInfrastructure, which is not to be had here.
using System;
using ZALRIREN.Framework.DataCenter;
using ZALRIREN.Framework.Models;

namespace ZALRIREN.Framework.FCClientInfrastructure.Wpf
{
    /// <summary>
    /// Which windows show that a service call is running.
    /// </summary>
    public enum FunctionLoadingType
    {
        AllWindowsLoading,
        MainWindowLoading,
    }

    /// <summary>
    /// Runs a view model's service calls. The stand-in shows no busy indicator: it runs the call at
    /// once and hands its response to the callback.
    /// </summary>
    public static class LoadingViewModelEx
    {
        public static void BusyAndServiceExecute(this FCViewModelBase viewModel, IDataCenterContext dataCenterContext, FunctionLoadingType loadingType,
            Func<IDataCenterContext, ServerResponse> service, Action<ServerResponse> callback)
        {
            callback(service(dataCenterContext));
        }

        /// <summary>
        /// The form that takes the loading window and the time-out as numbers; the stand-in uses neither.
        /// </summary>
        public static void BusyAndServiceExecute(this FCViewModelBase viewModel, IDataCenterContext dataCenterContext, int loadingWindow,
            Func<IDataCenterContext, ServerResponse> service, Action<ServerResponse> callback, int timeout)
        {
            callback(service(dataCenterContext));
        }
    }
}
