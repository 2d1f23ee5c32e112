/*
 * Three select modes, numbered 0, 1 and 2 in declared order.
 */
namespace LinkToolUv
{
    public enum SelectMode
    {
        SM_RETURN,
        SM_LOAD,
        SM_SETTING
    }
}
