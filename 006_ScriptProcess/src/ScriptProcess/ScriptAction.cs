/*
 * Turns one JSON request line from the script into one JSON response line. RequestExecute parses
 * the text and checks the envelope. It then picks the handler in scriptActionList whose
 * TypeNameKeyword equals Type, and that handler fills in a status and an optional Return object.
 * The response always echoes Id, with 0 used when the request could not be read.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace ScriptProcess
{
    internal static class ScriptAction
    {
        public static readonly string JKW_ID = "Id";
        public static readonly string JKW_TYPE = "Type";
        public static readonly string JKW_RESOURCE = "Resource";
        public static readonly string JKW_METHOD = "Method";
        public static readonly string JKW_PARAMETER = "Parameter";
        public static readonly string JKW_STATUS = "Status";
        public static readonly string JKW_RETURN = "Return";


        /// <summary>
        /// Searched in order and the first keyword match wins, so a later handler sharing a keyword
        /// is never reached.
        /// </summary>
        private static List<IScriptActions> scriptActionList = new List<IScriptActions>()
        {
            new ScriptActionSystem(),
            new ScriptActionTccLink(),
            new ScriptActionDataBase()
        };

        /// <summary>
        /// 要求された処理を実行してレスポンスを返す
        /// </summary>
        /// <param name="func"></param>
        /// <param name="req_str"></param>
        /// <returns></returns>
        public static string RequestExecute(FunctionProvider func, string req_str)
        {
            JObject req;
            //パースに失敗したらエラー
            try
            {
                req = JObject.Parse(req_str);
            }
            catch
            {
                func.LogOutput(ScriptTraceTypes.Error, req_str);
                JObject res_cant_parse = new JObject();
                res_cant_parse[JKW_ID] = 0;
                res_cant_parse[JKW_STATUS] = ScriptResponseStatusTypes.IllegalJson.ToString();
                return JsonConvert.SerializeObject(res_cant_parse);
            }

            int id;
            ScriptResponseStatusTypes status;
            JObject ret_json = null;

            //正常なパラメータが渡された判定
            if (req.ContainsKey(JKW_ID) && req.ContainsKey(JKW_TYPE) && req.ContainsKey(JKW_RESOURCE) && req.ContainsKey(JKW_METHOD) && req.ContainsKey(JKW_PARAMETER)
                && req[JKW_PARAMETER] is JObject && TryGetId(req[JKW_ID], out id))
            {
                IScriptActions actionClass = null;
                string actionKeyword = (string)req[JKW_TYPE];

                //リクエストを分析して振り分け
                foreach (var ac in scriptActionList)
                {
                    if (ac.TypeNameKeyword == actionKeyword)
                    {
                        actionClass = ac;
                        break;
                    }
                }
                if (actionClass != null)
                {
                    status = actionClass.Action(func, (string)req[JKW_RESOURCE], (string)req[JKW_METHOD], (JObject)req[JKW_PARAMETER], out ret_json);
                }
                else
                {
                    // An unknown Type answers NoType without touching any callback.
                    status = ScriptResponseStatusTypes.NoType;
                }
            }
            else
            {
                // Reached when any of Id, Type, Resource, Method or Parameter is missing, when
                // Parameter is not an object, or when Id does not convert to int. The reply then
                // carries Id 0 and Status Error with no Return.
                id = 0;
                status = ScriptResponseStatusTypes.Error;
                ret_json = null;
            }

            //レスポンスを返す
            JObject res = new JObject();
            res[JKW_ID] = id;
            res[JKW_STATUS] = status.ToString();
            if (ret_json != null)
            {
                res[JKW_RETURN] = ret_json;
            }

            // Example: {"Id":5,"Type":"System","Resource":"","Method":"GetLen","Parameter":{}}
            // with three shared items yields {"Id":5,"Status":"OK","Return":{"Length":3}}. The
            // default unindented output keeps the response on one line for the script to read.
            return JsonConvert.SerializeObject(res);
        }

        /// <summary>
        /// Uses Json.NET's explicit int conversion; any token it rejects, such as an object or
        /// array, gives false and id 0.
        /// </summary>
        private static bool TryGetId(JToken token, out int id)
        {
            try
            {
                id = (int)token;
                return true;
            }
            catch (Exception)
            {
                id = 0;
                return false;
            }
        }

    }
}
