/*
 * Serves requests whose Type is "System": reading, writing and deleting entries of the shared
 * string dictionary, counting and listing its keys, and sending a script message to the log.
 * Action picks the private method by Method name. Each method checks its parameters and calls the
 * matching FunctionProvider delegate inside a try block, so a failing callback becomes Error
 * rather than an exception. retJson is filled only when there is something to return, and Resource
 * is ignored by every method here.
 */
using System;
using Newtonsoft.Json.Linq;

namespace ScriptProcess
{
    internal class ScriptActionSystem : IScriptActions
    {
        public string TypeNameKeyword { get; private set; } = "System";

        public const string JKW_METHOD_GETLEN = "GetLen";
        public const string JKW_GETLEN_LEN = "Length";

        public const string JKW_METHOD_GETKEYS = "GetKeys";
        public const string JKW_GETKEYS_KEYS = "Keys";

        public const string JKW_METHOD_GETVAL = "GetVal";
        /// <summary>
        /// GetVal, SetVal and DelItem all read the same "Key" field, and the methods below use
        /// literal names equal to these constants.
        /// </summary>
        public const string JKW_GETVAL_KEY = "Key";
        public const string JKW_GETVAL_VAL = "Value";

        public const string JKW_METHOD_SETVAL = "SetVal";
        public const string JKW_SETVAL_KEY = "Key";
        public const string JKW_SETVAL_VAL = "Value";

        public const string JKW_METHOD_DELITEM = "DelItem";
        public const string JKW_DELITEM_KEY = "Key";

        public const string JKW_METHOD_LOG = "Log";
        public const string JKW_LOG_MSG = "Message";

        /// <summary>
        /// 処理要求に対する処理
        /// </summary>
        public ScriptResponseStatusTypes Action(FunctionProvider func, string resource, string method, JObject parameter, out JObject retJson)
        {
            ScriptResponseStatusTypes status = ScriptResponseStatusTypes.Error;
            retJson = null;

            // Matching is case-sensitive string equality, so "getval" answers NoMethod.
            switch (method)
            {
                case JKW_METHOD_LOG:
                    status = logOutput(func, parameter, out retJson);
                    break;

                case JKW_METHOD_GETLEN:
                    status = getLen(func, parameter, out retJson);
                    break;

                case JKW_METHOD_GETKEYS:
                    status = getKeys(func, parameter, out retJson);
                    break;

                case JKW_METHOD_GETVAL:
                    status = getValue(func, parameter, out retJson);
                    break;

                case JKW_METHOD_SETVAL:
                    status = setValue(func, parameter, out retJson);
                    break;

                case JKW_METHOD_DELITEM:
                    status = delItem(func, parameter, out retJson);
                    break;

                default:
                    status = ScriptResponseStatusTypes.NoMethod;
                    break;
            }

            return status;
        }


        private ScriptResponseStatusTypes logOutput(FunctionProvider func, JObject param,  out JObject ret)
        {
            ret = null;

            string msg;
            try
            {
                // Message must be present and castable to string; otherwise the answer is
                // InvalidParam and nothing is logged.
                msg = (string)param[JKW_LOG_MSG];
                if (msg == null)
                {
                    return ScriptResponseStatusTypes.InvalidParam;
                }
            }
            catch
            {
                return ScriptResponseStatusTypes.InvalidParam;
            }

            //ログを出力する
            try
            {
                // Goes out as a Message trace, which ScriptProcessor records at TraceLevel 2 or
                // higher and also forwards through RequestedLogOutput.
                func.LogOutput(ScriptTraceTypes.Message, msg);
            }
            catch
            {
                return ScriptResponseStatusTypes.Error;
            }

            return ScriptResponseStatusTypes.OK;

        }


        /// <summary>
        /// Parameter is not read; with three shared items the Return is {"Length":3}.
        /// </summary>
        private ScriptResponseStatusTypes getLen(FunctionProvider func, JObject param, out JObject ret)
        {
            ret = null;

            try
            {
                int len = func.GetItemsLength();

                ret = new JObject();
                ret[JKW_GETLEN_LEN] = len;

            }
            catch
            {
                return ScriptResponseStatusTypes.Error;
            }

            return ScriptResponseStatusTypes.OK;
        }

        private ScriptResponseStatusTypes getKeys(FunctionProvider func, JObject param, out JObject ret)
        {
            ret = null;

            try
            {
                var keys = func.GetItemKeys();
                // A null key list still answers OK, just without a Return object; an empty list
                // gives "Keys":[].
                if (keys != null)
                {
                    ret = new JObject();
                    ret[JKW_GETKEYS_KEYS] = new JArray(keys);
                }
                else
                {
                    ret = null;
                }
            }
            catch
            {
                return ScriptResponseStatusTypes.Error;
            }

            return ScriptResponseStatusTypes.OK;
        }

        private ScriptResponseStatusTypes getValue(FunctionProvider func, JObject param, out JObject ret)
        {
            ret = null;

            string key;
            try
            {
                key = ((string)param["Key"]);
                // A missing Key is InvalidParam, not NoItem.
                if (key == null) return ScriptResponseStatusTypes.InvalidParam;
            }
            catch
            {
                return ScriptResponseStatusTypes.InvalidParam;
            }

            try
            {
                bool r = func.GetValue(key, out string val);

                if (!r)
                {
                    // A key absent from the dictionary answers NoItem with no Return.
                    return ScriptResponseStatusTypes.NoItem;
                }
                else
                {
                    ret = new JObject();
                    // A key stored with a null value answers OK with an empty Return object, which
                    // lets the script tell it apart from a missing key.
                    if (val != null) ret["Value"] = val;
                }
            }
            catch
            {
                return ScriptResponseStatusTypes.Error;
            }

            return ScriptResponseStatusTypes.OK;
        }

        private ScriptResponseStatusTypes setValue(FunctionProvider func, JObject param, out JObject ret)
        {
            ret = null;

            string key, val;
            try
            {
                // Only Key is required; a missing Value passes null through and is stored as null.
                key = ((string)param["Key"]);
                val = ((string)param["Value"]);
                if (key == null) return ScriptResponseStatusTypes.InvalidParam;
            }
            catch
            {
                return ScriptResponseStatusTypes.InvalidParam;
            }

            try
            {
                // Overwrites an existing entry or adds a new one, so this method has no NoItem
                // case.
                func.SetValue(key, val);
            }
            catch
            {
                return ScriptResponseStatusTypes.Error;
            }

            return ScriptResponseStatusTypes.OK;
        }

        private ScriptResponseStatusTypes delItem(FunctionProvider func, JObject param, out JObject ret)
        {
            ret = null;

            string key;
            try
            {
                key = ((string)param["Key"]);
                if (key == null) return ScriptResponseStatusTypes.InvalidParam;
            }
            catch
            {
                return ScriptResponseStatusTypes.InvalidParam;
            }

            try
            {
                // False from the callback means the key was not present, reported as NoItem.
                bool r = func.DelItem(key);

                if (!r)
                {
                    return ScriptResponseStatusTypes.NoItem;
                }
            }
            catch
            {
                return ScriptResponseStatusTypes.Error;
            }

            return ScriptResponseStatusTypes.OK;
        }


    }
}
