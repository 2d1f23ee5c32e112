/*
 * Serves requests whose Type is "DataBase". Its only method, "Access", passes Parameter.SQL and
 * the request's Resource to the DbAccess callback and maps the integer result to a response
 * status, returning the callback's text under "Answer" on success.
 */
using System;
using Newtonsoft.Json.Linq;

namespace ScriptProcess
{
    internal class ScriptActionDataBase : IScriptActions
    {
        public string TypeNameKeyword { get; private set; } = "DataBase";

        public const string JKW_METHOD_ACCESS = "Access";
        public const string JKW_ACCESS_SQL = "SQL";
        public const string JKW_ACCESS_ANS = "Answer";

        /// <summary>
        /// 処理要求に対する処理
        /// </summary>
        public ScriptResponseStatusTypes Action(FunctionProvider func, string resource, string method, JObject parameter, out JObject retJson)
        {
            ScriptResponseStatusTypes status = ScriptResponseStatusTypes.Error;
            retJson = null;

            if (method == JKW_METHOD_ACCESS)
            {
                status = Access(func, resource, parameter, out retJson);
            }
            else
            {
                status = ScriptResponseStatusTypes.NoMethod;
            }

            return status;
        }

        private ScriptResponseStatusTypes Access(FunctionProvider func, string resource, JObject param, out JObject ret)
        {
            ScriptResponseStatusTypes status;
            ret = null;

            string res_text = "";

            string sql;
            try
            {
                // A missing SQL key gives null, and a value the string cast rejects throws; both
                // answer InvalidParam before the callback is called.
                sql = (string)param[JKW_ACCESS_SQL];
                if (sql == null)
                {
                    return ScriptResponseStatusTypes.InvalidParam;
                }
            }
            catch
            {
                return ScriptResponseStatusTypes.InvalidParam;
            }

            try
            {
                int res = func.DbAccess(resource, sql, out res_text);
                // 0 is OK with Answer, -1 is NoResource, -2 is InvalidParam and anything else is
                // Error. With no RequestedDbAccess handler, the event's default ResultCode of -100
                // lands here as Error.
                switch (res)
                {
                    case 0:
                        ret = new JObject();
                        ret[JKW_ACCESS_ANS] = res_text;
                        status = ScriptResponseStatusTypes.OK;
                        break;
                    case -1:
                        status = ScriptResponseStatusTypes.NoResource;
                        break;
                    case -2:
                        status = ScriptResponseStatusTypes.InvalidParam;
                        break;
                    default:
                        status = ScriptResponseStatusTypes.Error;
                        break;
                }
            }
            catch
            {
                // An exception from the callback or its event handlers becomes Error, and no
                // Return is sent.
                return ScriptResponseStatusTypes.Error;
            }

            return status;
        }

    }
}
