/*
 * Contract for a handler that runs a named method on a resource, taking JSON parameters and
 * optionally returning JSON.
 */
using System;
using Newtonsoft.Json.Linq;

namespace ScriptProcess
{
    internal interface IScriptActions
    {
        string TypeNameKeyword { get; }
        ScriptResponseStatusTypes Action(FunctionProvider func, string resource, string method, JObject parameter, out JObject retJson);
    }
}
