/*
 * Thrown when a script cannot be launched: already running, or a path is missing.
 */
using System;

namespace ScriptProcess
{
    public class ScriptException : Exception
    {
        public ScriptException( string msg):base(msg)
        {
        }
    }
}
