// Stand-in for the client's own library ZALRIREN.Framework.FCClientInfrastructure, which is not to be had here.
namespace ZALRIREN.Framework.FCClientInfrastructure.Response
{
    /// <summary>
    /// The error codes that a server response carries.
    /// </summary>
    public static class ResponseCodeUtil
    {
        /// <summary>
        /// The call succeeded.
        /// </summary>
        public const string RESPONSE_SUCCESS_CODE = "0";
    }
}
