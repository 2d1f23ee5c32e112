/*
 * Kinds of trace output, numbered from zero: message, error, raw input.
 */
namespace ScriptProcess
{
    public enum ScriptTraceTypes
    {
        Message = 0,
        Error,
        RawInput,
    }
}
