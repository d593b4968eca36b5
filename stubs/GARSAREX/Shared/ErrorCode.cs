// Stand-in for the GARSAREX library: the error codes a machine answers with (ArcLinkError.error).
// The names are those the suite calls; the numbers are the stand-in's own.
namespace GARSAREX
{
    public enum ErrorCode
    {
        None = 0,
        AttributeNotFound,
        AttributeHighLimit,
        AttributeLowLimit,
        AttributeLimitError,
        AttributeReadOnly,
        AttributeTypeInvalid,
        AttributeNotSupported,
        InvalidObject,
        ErrorUnsupported,
        Unsupported,
    }
}
