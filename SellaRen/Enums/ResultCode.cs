/*
 * Gives each numeric status code a name. TestLogin and GetCameraList return these values, and
 * ReplayVideo, PlayLiveVideo and DiscoverDescendents compare the result with ResultCode_Success to
 * decide whether to go on. Because the values are set explicitly, inserting or reordering members
 * does not change any stored or compared number.
 */
namespace SellaRen.Enums
{
    /// <summary>
    /// Codes fall in bands: 0 is success, 1 to 14 are general and socket errors, 101 to 114 are
    /// command and resource errors, 190 is a session timeout, 200 to 210 are device errors, 301 to
    /// 303 are system errors, and 10001 and up are SDK states. The wrapper itself returns only
    /// Success or Failure.
    /// </summary>
    public enum ResultCode
    {
        /// <summary>
        /// ReplayVideo and PlayLiveVideo stop and return null for any value other than this one, so
        /// a new code returned from TestLogin would also stop playback.
        /// </summary>
        ResultCode_Success = 0,
        ResultCode_GeneralError = 1,
        ResultCode_XmlParseError = 2,
        ResultCode_ScriptNotFound = 3,
        ResultCode_ScriptReadFail = 4,
        ResultCode_ScriptInvalidArgument = 5,
        ResultCode_ScriptExecuteFail = 6,
        ResultCode_ThreadError = 7,
        ResultCode_SocketCreateFail = 8,
        ResultCode_SocketConnectFail = 9,
        ResultCode_SocketSendFail = 10,
        ResultCode_SocketRecvFail = 11,
        ResultCode_SocketCloseFail = 12,
        ResultCode_EncoderIndexInvalid = 13,
        ResultCode_ResourceExhausted = 14,
        ResultCode_InvalidArgument = 101,
        ResultCode_InvalidData = 102,
        ResultCode_CommandUnknown = 103,
        ResultCode_NotImplemented = 104,
        ResultCode_PropertyReadonly = 105,
        ResultCode_AccessDenied = 106,
        ResultCode_CommandParseFail = 107,
        ResultCode_PropertyNotWritable = 108,
        ResultCode_ResourceNotFound = 109,
        ResultCode_ResourceNotConfigured = 110,
        /// <summary>
        /// The wrapper returns this value, 111, for every failure, including a caught exception in
        /// TestLogin. A check against ResultCode_GeneralError, which is 1, would never match it.
        /// </summary>
        ResultCode_Failure = 111,
        ResultCode_ExecuteConflict = 112,
        ResultCode_ConnectionLost = 113,
        ResultCode_ParameterExist = 114,
        ResultCode_SessionTimeout = 190,
        ResultCode_DeviceGeneralError = 200,
        ResultCode_InputNotConfigrued = 201,
        ResultCode_DeviceDown = 202,
        ResultCode_DeviceHandlerGeneralError = 203,
        ResultCode_DeviceTimeout = 204,
        ResultCode_DeviceConnectionLost = 205,
        ResultCode_DeviceBadAuth = 206,
        ResultCode_DeviceAccessDenied = 207,
        ResultCode_DeviceException = 208,
        ResultCode_DeviceInputUnsupported = 209,
        ResultCode_DeviceResourceExhausted = 210,
        ResultCode_SysErrInvalidParameter = 301,
        ResultCode_IPAddrRetrievalFail = 302,
        ResultCode_PostgreSQLAccessFail = 303,
        /// <summary>
        /// The SDK states start at 10001, well above the highest server code, 303, so the two
        /// groups cannot overlap.
        /// </summary>
        ResultCode_Unknown = 10001,
        ResultCode_NotSupported = 10002,
        ResultCode_SdkNotInit = 10003,
        ResultCode_AlertsAlreadyInit = 10004,
        ResultCode_AlertsNotInit = 10005,
        ResultCode_SdkClosing = 10006,
        ResultCode_NoValue = 10007
    }
}
