/*
 * Results a script action reports; OK is zero, the others follow from one.
 */
namespace ScriptProcess
{
    internal enum ScriptResponseStatusTypes
    {
        OK = 0,
        NoType,
        NoMethod,
        NoResource,
        NotSupport,
        InvalidParam,
        Timeout,
        NoItem,
        IllegalJson,
        Error,
    }
}
