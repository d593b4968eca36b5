// Stand-in for the GARSAREX library: the error codes a machine answers a request with.
namespace GARSAREX
{
    public enum ErrorCode
    {
        None = 0,
        UnknownAttribute,
        AttributeNotSupported,
        Unsupported,
        ErrorUnsupported,
        InvalidObject,
        InvalidActionType,
        InvalidOperationRejected,
        ReadError,
        WrongValue,
        WriteIDNotFound,
        WriteAttemptOnReadOnly,
        WriteValueOutOfLimit,
        WriteValueOutOfLowLimit,
        WriteValueOutOfHighLimit,
        ProxyAborted,
        ProxyBusy,
        ProxyComm,
        ProxyFailed,
        ProxyNoBus,
        ProxyNoMapping,
        ProxyNotFloat,
        ProxyNotMapped,
        ProxyTargetBusy,
        ProxyTimeout,
        MemInvalid_ConflictingOverridesWithTriggerMode,
        MemInvalid_TrigModeNotSupported,
        ERROR_MEMORYSETUP_LOADMEMORY,
        ERROR_MEMORYSETUP_REMOTETYPE,
        ERROR_MEMORYSETUP_TRIGGERMODE,
        ERROR_MEMORYSETUP_WELDMODE,
    }
}
