/*
 * Lists the choices a dialog reports back after it closes.
 */
using System.Timers;
using System.Windows;

namespace LinkToolUv
{
    public enum SelectMode
    {
        SM_RETURN,
        SM_LOAD,
        SM_SETTING,
        SM_USER_SETTING,
        SM_USER_MNG,
    };
}
