/*
 * Turns script calls named Send, Receive, BufStart and BufEnd into the matching FunctionProvider
 * TccLink calls for a named resource. Action dispatches on the method string. Each handler reads
 * its fields from the JSON parameter, calls the provider, and maps the provider's integer status
 * onto ScriptResponseStatusTypes. Send builds a TccLinkFrame from JSON, turning the DATA hex
 * string into bytes. Receive does the reverse, writing the received frame back as JSON with DATA
 * as uppercase hex. The class holds no state between calls.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using CommFrames;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ScriptProcess
{
    internal class ScriptActionTccLink : IScriptActions
    {
        /// <summary>
        /// Type name this handler answers to; the private setter keeps it fixed at this value.
        /// </summary>
        public string TypeNameKeyword { get; private set; } = "TccLink";
        /// <summary>
        /// Method names are matched exactly and case-sensitively by Action's switch.
        /// </summary>
        public const string JKW_METHOD_SEND = "Send";
        public const string JKW_METHOD_RECV = "Receive";
        public const string JKW_METHOD_BUFST = "BufStart";
        public const string JKW_METHOD_BUFEN = "BufEnd";
        /// <summary>
        /// JSON keys for frame fields; Send reads all of them, and Receive writes the same keys
        /// back except Attr, which is only ever read.
        /// </summary>
        public const string JKW_TL_FORMAT = "Format";
        public const string JKW_TL_FORMAT_NEW = "NEW";
        public const string JKW_TL_FORMAT_OLD = "OLD";
        public const string JKW_TL_SA = "SA";
        public const string JKW_TL_DA = "DA";
        public const string JKW_TL_CC = "CC";
        public const string JKW_TL_SSA = "SSA";
        public const string JKW_TL_SDA = "SDA";
        public const string JKW_TL_DG = "DG";
        public const string JKW_TL_COM = "COM";
        public const string JKW_TL_DATA = "DATA";
        public const string JKW_TL_ATTR = "Attr";
        public const string JKW_TL_RECV_PARAM_TIMEOUT = "Timeout";
        public const string JKW_TL_BUFST_PARAM_CLEAR = "Clear";

        /// <summary>
        /// Routes by method name; an unknown name gives NoMethod, and retJson is non-null only
        /// after a successful Receive.
        /// </summary>
        public ScriptResponseStatusTypes Action(FunctionProvider func, string resource, string method, JObject parameter, out JObject retJson)
        {
            ScriptResponseStatusTypes ret = ScriptResponseStatusTypes.Error;
            retJson = null;
            switch (method)
            {
                case JKW_METHOD_SEND:
                    ret = Send(func, resource, parameter, out retJson);break;
                case JKW_METHOD_RECV:
                    ret = Receive(func, resource, parameter, out retJson);break;
                case JKW_METHOD_BUFST:
                    ret = BufStart(func, resource, parameter, out retJson);break;
                case JKW_METHOD_BUFEN:
                    ret = BufEnd(func, resource, parameter, out retJson);break;
                default:
                    ret = ScriptResponseStatusTypes.NoMethod;break;
            }
            return ret;
        }

        /// <summary>
        /// 送信メソッド
        /// </summary>
        private ScriptResponseStatusTypes Send(FunctionProvider func, string resource, JObject param, out JObject ret)
        {
            // Send never returns JSON, on success or on failure.
            ret = null;

            TccLinkFrame sendData = new TccLinkFrame(false, null);
            UInt32 attr = 0;

            // 要素が一つでも足りない、または型が違っていた場合は不正なパラメータエラー
            try
            {
                // NEWまたはOLDか？
                string sfm = (string)param[JKW_TL_FORMAT];
                // ToUpper makes the match case-insensitive, so "new" or "Old" are accepted; other
                // text gives InvalidParam, and a missing Format key leaves sfm null so ToUpper
                // throws into the catch below.
                switch(sfm.ToUpper())
                {
                    case JKW_TL_FORMAT_NEW:
                        sendData.Format = TccLinkFrame.FormatTypes.NEW; break;
                    case JKW_TL_FORMAT_OLD:
                        sendData.Format = TccLinkFrame.FormatTypes.OLD; break;
                    default:
                        return ScriptResponseStatusTypes.InvalidParam;
                }
                // それ以外の要素
                sendData.SA = (ushort)param[JKW_TL_SA];
                sendData.DA = (ushort)param[JKW_TL_DA];
                // CC arrives as one byte and is wrapped in a ControlCode; Receive turns it back
                // into a byte with GetByte.
                sendData.CC = new TccLinkFrame.ControlCode((byte)param[JKW_TL_CC]);
                sendData.SSA = (ushort)param[JKW_TL_SSA];
                sendData.SDA = (ushort)param[JKW_TL_SDA];
                sendData.DG = (byte)param[JKW_TL_DG];
                sendData.COM = (byte)param[JKW_TL_COM];
                // DATA holds two hex characters per byte, e.g. "0A1F" becomes {0x0A, 0x1F}; bad or
                // odd-length text throws here and is caught.
                sendData.DAT = hexStr2bin((string)param[JKW_TL_DATA]);
                attr = (UInt32)param[JKW_TL_ATTR];
            }
            catch
            {
                return ScriptResponseStatusTypes.InvalidParam;
            }

            // 送信関数を呼び出す
            int status = func.TccLinkSend(resource, sendData, attr);
            // Provider status: 0 succeeds, -1 means NoResource, and every other value becomes a
            // generic Error.
            switch(status)
            {
                case 0:
                    return ScriptResponseStatusTypes.OK;
                case -1:
                    return ScriptResponseStatusTypes.NoResource;
                default:
                    return ScriptResponseStatusTypes.Error;
            }
        }


        /// <summary>
        /// 受信メソッド
        /// </summary>
        private ScriptResponseStatusTypes Receive(FunctionProvider func, string resource, JObject param, out JObject ret)
        {
            ret = null;

            int timeout = 0;
            UInt32 attr = 0;

            // 要素が一つでも足りない、または型が違っていた場合は不正なパラメータエラー
            try
            {
                // Both keys are required; a missing Timeout or Attr fails its cast and returns
                // InvalidParam before the provider is called.
                timeout = (int)param[JKW_TL_RECV_PARAM_TIMEOUT];
                attr = (UInt32)param[JKW_TL_ATTR];
            }
            catch
            {
                return ScriptResponseStatusTypes.InvalidParam;
            }

            // 受信関数を呼び出す
            TccLinkFrame recvData;
            int status = func.TccLinkReceive(resource, timeout, out recvData, attr);
            switch (status)
            {
                case 0:
                    // A zero status without a frame still counts as failure, so callers never get
                    // OK with no JSON.
                    if (recvData is null)
                        return ScriptResponseStatusTypes.Error;
                    ret = new JObject();
                    switch(recvData.Format)
                    {
                        case TccLinkFrame.FormatTypes.OLD:
                            ret[JKW_TL_FORMAT] = JKW_TL_FORMAT_OLD; break;
                        case TccLinkFrame.FormatTypes.NEW:
                            ret[JKW_TL_FORMAT] = JKW_TL_FORMAT_NEW; break;
                        default:
                            // An unrecognised format discards the partly built JSON, so Error is
                            // returned with ret null.
                            ret = null;
                            return ScriptResponseStatusTypes.Error;
                    }
                    // Values go out under the same keys Send reads, so this output can feed a Send
                    // call once an Attr value is added.
                    ret[JKW_TL_SA] = recvData.SA;
                    ret[JKW_TL_DA] = recvData.DA;
                    ret[JKW_TL_CC] = recvData.CC.GetByte();
                    ret[JKW_TL_SSA] = recvData.SSA;
                    ret[JKW_TL_SDA] = recvData.SDA;
                    ret[JKW_TL_DG] = recvData.DG;
                    ret[JKW_TL_COM] = recvData.COM;
                    // Bytes become uppercase hex, e.g. {0x0A, 0xFF} gives "0AFF".
                    ret[JKW_TL_DATA] = bin2HexStr(recvData.DAT);
                    return ScriptResponseStatusTypes.OK;
                    
                // -2 maps to Timeout and -4 to NoItem; -3 and any unlisted code both end up as
                // Error.
                case -1:
                    return ScriptResponseStatusTypes.NoResource;
                case -2:
                    return ScriptResponseStatusTypes.Timeout;
                case -3:
                    return ScriptResponseStatusTypes.Error;
                case -4:
                    return ScriptResponseStatusTypes.NoItem;
                default:
                    return ScriptResponseStatusTypes.Error;
            }
        }

        /// <summary>
        /// 受信バッファリング開始メソッド
        /// </summary>
        private ScriptResponseStatusTypes BufStart(FunctionProvider func, string resource, JObject param, out JObject ret)
        {
            ret = null;
            bool clr = true;

            // 要素が一つでも足りない、または型が違っていた場合は不正なパラメータエラー
            try
            {
                // Clear is required and must be an integer: 0 gives false, any other value true; a
                // missing key throws, so the initial true never reaches the provider.
                clr = ((int)param[JKW_TL_BUFST_PARAM_CLEAR] != 0) ? true : false;
            }
            catch
            {
                return ScriptResponseStatusTypes.InvalidParam;
            }

            // バッファリング開始関数を呼び出す
            int status = func.TccLinkBufStart(resource, clr);
            // Same mapping as Send: 0 is OK, -1 is NoResource, anything else is Error.
            switch (status)
            {
                case 0:
                    return ScriptResponseStatusTypes.OK;
                case -1:
                    return ScriptResponseStatusTypes.NoResource;
                default:
                    return ScriptResponseStatusTypes.Error;
            }
        }


        /// <summary>
        /// 受信バッファ終了＆一括受信メソッド
        /// </summary>
        private ScriptResponseStatusTypes BufEnd(FunctionProvider func, string resource, JObject param, out JObject ret)
        {
            ret = null;

            // 受信関数を呼び出す
            int status = func.TccLinkBufEnd(resource);
            switch (status)
            {
                case 0:
                    return ScriptResponseStatusTypes.OK;
                case -1:
                    return ScriptResponseStatusTypes.NoResource;
                default:
                    return ScriptResponseStatusTypes.Error;
            }
        }

        /// <summary>
        /// HEX数字列をバイナリに変換する
        /// </summary>
        private byte[] hexStr2bin(string str)
        {
            List<byte> ret = new List<byte>();
            char[] hex = str.ToCharArray();
            // Steps two characters at a time; an odd length makes hex[i + 1] run past the end and
            // throw, while an empty string gives an empty array.
            for (int i = 0; i < hex.Length; i += 2)
            {
                char[] hs = { hex[i + 0], hex[i + 1] };
                try
                {
                    // Parses base 16 then narrows with Convert.ToByte; two hex digits always fit,
                    // e.g. "FF" is 255, and a non-hex character throws to the caller.
                    short b = Convert.ToInt16(new string(hs), 16);
                    ret.Add(Convert.ToByte(b));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return ret.ToArray();
        }

        /// <summary>
        /// 16進数表現のテキスト
        /// </summary>
        private string bin2HexStr(byte[] bin)
        {
            try
            {
                string hexs = "";
                // Each byte adds exactly two digits, so the output is twice the input length; an
                // empty array gives an empty string.
                for (int i = 0; i < bin.Length; i++)
                {
                    hexs += bin[i].ToString("X2");
                }
                return hexs;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
