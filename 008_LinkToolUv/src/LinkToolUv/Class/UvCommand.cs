/*
 * Wraps a set of Python scripts that talk to connected units, turning typed C# arguments into a
 * string dictionary and typed results back out. Each wrapper builds a script path under
 * SCRIPTS_DIR and fills a Dictionary<string,string> with scalars as plain text and lists as JSON.
 * It then hands the dictionary to the shared MainModel instance and, on a zero status, reads
 * output keys back from the same dictionary and decodes their JSON. Synchronous methods start
 * scripts through ExecuteScriptBackground and return its ulong? value without waiting. Async
 * methods await ExecuteScriptAsync and return null or an error result when the status is not zero.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using LinkToolUv.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LinkToolUv {
    public class UvCommand {
        /// <summary>
        /// Resolves to the user's roaming application data folder, then App.ApplicationName, python
        /// and scripts. Every wrapper combines its script file name with this folder.
        /// </summary>
        public static readonly string SCRIPTS_DIR = Path.Combine( Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), App.ApplicationName, "python", "scripts");
        /// <summary>
        /// One shared MainModel instance. Every script launch, kill and PID query in the class goes
        /// through it, so all wrappers share whatever process state it keeps.
        /// </summary>
        private static readonly MainModel model = MainModel.Instance;

        /// <summary>
        /// Outcome codes for InitialSequence. SUCCESS through E_CMD0E and E_UNEXPECTED come from
        /// the script's "result" value. E_SCRIPT and E_EXEC_ENV come from the execution status
        /// itself.
        /// </summary>
        public enum InitSeqResultType {
            SUCCESS = 0,
            E_CONNECTION,
            E_FORMAT,
            E_CMD83,
            E_CMD1B,
            E_CMD0E,
            E_SCRIPT,
            E_EXEC_ENV,
            E_UNEXPECTED,
        }

        /// <summary>
        /// Result of InitialSequence. CenterAddress and the two address lists are filled only for
        /// SUCCESS. For every error type they keep the constructor defaults of 0 and null.
        /// </summary>
        public class InitSeqResult {
            public InitSeqResultType Result;
            public ushort CenterAddress;
            public List<ushort> OutAddressList;
            public List<ushort> InAddressList;

            public InitSeqResult( InitSeqResultType result, ushort centerAddress = 0, List<ushort> outAddressList = null, List<ushort> inAddressList = null) {
                this.Result = result;
                this.CenterAddress = centerAddress;
                this.OutAddressList = outAddressList;
                this.InAddressList = inAddressList;
            }
        }

        /// <summary>
        /// Forwards to MainModel.KillScript. The default here is 0, while every other optional pid
        /// parameter in the class defaults to null, so a call with no argument passes 0 rather than
        /// null.
        /// </summary>
        public static void KillProcess( ulong? pid = 0 ) {
            model.KillScript(pid);
        }

        public static ulong? GetPID() {
            return model.GetPID();
        }

        /// <summary>
        /// Runs the initial sequence script with no inputs. It classifies the run in two stages:
        /// the execution status first, then the script's own "result" output.
        /// </summary>
        public static async Task<InitSeqResult> InitialSequence( ulong? pid = null ) {
            var script = Path.Combine(SCRIPTS_DIR, "SC_initial_sequence.py");
            // Starts empty because the script takes no arguments. After the await, the code
            // expects the output keys "result", "cent_adr", "out_adrs" and "in_adrs" in this same
            // dictionary.
            var dict = new Dictionary<string, string>();
            
            var res = await model.ExecuteScriptAsync(script, dict, pid);
            // Only statuses 0 and -1 go on to read the script's outputs. Any other status is
            // treated as a failure of the run itself.
            if ( res != 0 && res != -1 ) {
                switch ( res ) {
                    // int.MaxValue is the one status singled out as an execution-environment
                    // failure. For example, a status of 2 falls to default and yields E_SCRIPT.
                    case int.MaxValue:
                        return new InitSeqResult(InitSeqResultType.E_EXEC_ENV);
                    default:
                        return new InitSeqResult(InitSeqResultType.E_SCRIPT);
                }
            }
            else {
                // 中断されたスクリプト（-1）は result を書いていないことがある: 想定外の終了とする
                var result = dict.TryGetValue("result", out var text) ? int.Parse(text) : int.MinValue;

                // The script's result codes map one to one onto the enum. For example, a "result"
                // of "-3" gives E_CMD83. A missing key gives int.MinValue, which matches no case
                // and yields E_UNEXPECTED. A non-numeric text makes int.Parse throw.
                switch (result) {
                    case 0:
                        // Only the success case reads the address keys, so error outcomes never
                        // need them present.
                        var cent_adr = ushort.Parse(dict["cent_adr"]);
                        var out_adrs = new List<ushort>();
                        // Each JSON number is cast to ushort through Newtonsoft's explicit
                        // conversion. A value outside 0..65535 throws an OverflowException instead
                        // of wrapping. For example, "[1,2]" becomes a list of 1 and 2.
                        foreach ( ushort element in (JArray)JsonConvert.DeserializeObject(dict["out_adrs"])) {
                            out_adrs.Add(element);
                        }
                        var in_adrs = new List<ushort>();
                        foreach (ushort element in (JArray)JsonConvert.DeserializeObject(dict["in_adrs"])) {
                            in_adrs.Add(element);
                        }
                        return new InitSeqResult(InitSeqResultType.SUCCESS, cent_adr, out_adrs, in_adrs);
                    case -1:
                        return new InitSeqResult(InitSeqResultType.E_CONNECTION);
                    case -2:
                        return new InitSeqResult(InitSeqResultType.E_FORMAT);
                    case -3:
                        return new InitSeqResult(InitSeqResultType.E_CMD83);
                    case -4:
                        return new InitSeqResult(InitSeqResultType.E_CMD1B);
                    case -5:
                        return new InitSeqResult(InitSeqResultType.E_CMD0E);
                    default:
                        return new InitSeqResult(InitSeqResultType.E_UNEXPECTED);
                }
            }
        }

        /// <summary>
        /// Starts the unit-information script through ExecuteScriptBackground and returns its
        /// ulong? result immediately, without waiting for the script. errCallback is passed through
        /// so script errors can be reported later.
        /// </summary>
        public static ulong? GetUnitInformation( List<ushort> outAddressList, List<ushort> inAddressList, MainModel.DelegateScriptRaisedError errCallback = null ) {
            var script = Path.Combine(SCRIPTS_DIR, "SC_get_unit_info.py");
            var parameters = new Dictionary<string, string>();
            // Newtonsoft serializes the list as a JSON array. For example, addresses 1 and 2
            // become "[1,2]"; a null list becomes "null".
            parameters["out_adrs"] = JsonConvert.SerializeObject(outAddressList);
            parameters["in_adrs"] = JsonConvert.SerializeObject(inAddressList);

            return model.ExecuteScriptBackground(script, null, errCallback, null, parameters);
        }

        /// <summary>
        /// Starts the service-data script in the background in the same way as GetUnitInformation,
        /// passing the center address returned by InitialSequence's SUCCESS result.
        /// </summary>
        public static ulong? StartServiceDataInstruction( ushort centerAddress, bool firstSend = true, MainModel.DelegateScriptRaisedError errCallback = null ) {
            var script = Path.Combine(SCRIPTS_DIR, "SC_service_data_instruction.py");
            var parameters = new Dictionary<string, string>();
            parameters["cent_adr"] = centerAddress.ToString();
            // The flag travels as "1" or "0" text rather than as "True" or "False".
            parameters["first_send"] = (firstSend ? 1 : 0).ToString();

            return model.ExecuteScriptBackground(script, null, errCallback, null, parameters);
        }

        /// <summary>
        /// Returns the raw execution status with no output decoding. A pid of null is passed
        /// through unchanged to ExecuteScriptAsync.
        /// </summary>
        public static async Task<int> StartSystemHaltInstruction( ulong? pid = null ) {
            var script = Path.Combine(SCRIPTS_DIR, "DN_system_halt.py");
            return await model.ExecuteScriptAsync(script, null, pid);
        }

        /// <summary>
        /// Same pattern as StartSystemHaltInstruction: the caller receives the bare status and must
        /// interpret it.
        /// </summary>
        public static async Task<int> RebootInstruction( ulong? pid = null ) {
            var script = Path.Combine(SCRIPTS_DIR, "DN_reboot.py");
            return await model.ExecuteScriptAsync(script, null, pid);
        }

        /// <summary>
        /// One entry decoded from the "info_list" output of GetDnInfo. Undef is null when the
        /// script omitted the "undef" key for that entry.
        /// </summary>
        public class DnInfo {
            public ushort Dn;
            public byte Pm;
            public int Ul;
            public int Ll;
            public int? Undef;
            public bool Signed;
        }

        /// <summary>
        /// Queries the entries available at one unit address. It returns null on any non-zero
        /// status; otherwise it returns one DnInfo per element of the script's "info_list" JSON
        /// array.
        /// </summary>
        public static async Task<List<DnInfo>> GetDnInfo( ushort address, ulong? pid = null ) {
            var script = Path.Combine(SCRIPTS_DIR, "DN_get_dn_info.py");
            var dict = new Dictionary<string, string>();
            dict["adr"] = address.ToString();

            var res = await model.ExecuteScriptAsync(script, dict, pid);
            // Unlike InitialSequence, a status of -1 is not accepted here; anything other than 0
            // yields null.
            if ( res != 0 ) {
                return null;
            }

            // Requires the script to have written "info_list". A missing key throws
            // KeyNotFoundException, and a top-level value that is not an array fails the JArray
            // cast.
            var obj = (JArray)JsonConvert.DeserializeObject(dict["info_list"]);
            var list = new List<DnInfo>();
            foreach (JToken token in obj) {
                JObject element = (JObject)token;
                // Signed is decoded from an integer, where 0 means false and any other value means
                // true. For example, 2 gives true. Undef uses ContainsKey, so only an absent key
                // yields null.
                var info = new DnInfo() {
                    Dn = (ushort)element["dn"],
                    Pm = (byte)element["pm"],
                    Ul = (int)element["ul"],
                    Ll = (int)element["ll"],
                    Signed = (int)element["signed"] == 0 ? false : true,
                    Undef = element.ContainsKey("undef") ? (int)element["undef"] : null,
                };
                list.Add(info);
            }

            return list;
        }

        /// <summary>
        /// Reads one parameter number across many addresses. The result holds one byte? per element
        /// of "pm_list", in the script's order.
        /// </summary>
        public static async Task<List<byte?>> GetDnParam( ushort dn, List<ushort> addressList, ulong? pid = null ) {
            var script = Path.Combine(SCRIPTS_DIR, "DN_get_param_by_adr_list.py");
            var dict = new Dictionary<string, string>();
            dict["dn"] = dn.ToString();
            dict["adrs"] = JsonConvert.SerializeObject(addressList);

            var res = await model.ExecuteScriptAsync(script, dict, pid);
            if ( res != 0 ) {
                return null;
            }

            var obj = (JArray)JsonConvert.DeserializeObject(dict["pm_list"]);
            var list = new List<byte?>();
            foreach ( var element in obj ) {
                var pm = (string)element;
                // An empty string or JSON null in "pm_list" becomes a null entry, so the list
                // keeps one position per element.
                if ( string.IsNullOrEmpty(pm) ) {
                    list.Add(null);
                }
                else {
                    // Values arrive as hexadecimal text. For example, "1F" becomes 31 and "FF"
                    // becomes 255. Text longer than a byte's range makes Convert.ToByte throw.
                    list.Add(Convert.ToByte(pm, 16));
                }
            }

            return list;
        }


        /// <summary>
        /// Mirror of the address-list overload: many parameter numbers read at a single address.
        /// Decoding of "pm_list" is the same, with empty or null entries becoming null.
        /// </summary>
        public static async Task<List<byte?>> GetDnParam( List<ushort> dnList, ushort address, ulong? pid = null ) {
            var script = Path.Combine(SCRIPTS_DIR, "DN_get_param_by_dn_list.py");
            var dict = new Dictionary<string, string>();
            dict["dn_list"] = JsonConvert.SerializeObject(dnList);
            dict["adr"] = address.ToString();

            var res = await model.ExecuteScriptAsync(script, dict, pid);
            if (res != 0) {
                return null;
            }

            var obj = (JArray)JsonConvert.DeserializeObject(dict["pm_list"]);
            var list = new List<byte?>();
            foreach( var element in obj ) {
                var pm = (string)element;
                if ( string.IsNullOrEmpty(pm) ) {
                    list.Add(null);
                }
                else {
                    list.Add(Convert.ToByte(pm, 16));
                }
            }
            return list;
        }

        /// <summary>
        /// Writes one value of one parameter number to many addresses. It returns one bool per
        /// element of "results", where true means that element's code was 0.
        /// </summary>
        public static async Task<List<bool>> SetDnParam( ushort dn, byte pm, List<ushort> addressList, ulong? pid = null ) {
            var script = Path.Combine(SCRIPTS_DIR, "DN_set_param_by_adr_list.py");
            var dict = new Dictionary<string, string>();
            dict["dn"] = dn.ToString();
            // The value is sent as uppercase hex without padding, matching what GetDnParam parses.
            // For example, 10 becomes "A" and 255 becomes "FF".
            dict["pm"] = pm.ToString("X");
            dict["adrs"] = JsonConvert.SerializeObject(addressList);

            var res = await model.ExecuteScriptAsync(script, dict, pid);
            if (res != 0) {
                return null;
            }

            var obj = (JArray)JsonConvert.DeserializeObject(dict["results"]);
            var list = new List<bool>();
            foreach( var element in obj ) {
                var result = (int)element;
                // Only a code of exactly 0 counts as success. For example, [0, 4, 0] gives true,
                // false, true. This is the same rule convToBoolList applies.
                list.Add(result == 0 ? true : false);
            }
            return list;
        }

        /// <summary>
        /// Writes several parameter numbers at one address. dnList and pmList are serialized
        /// separately, and the code does not check that their lengths match.
        /// </summary>
        public static async Task<List<bool>> SetDnParam( List<ushort> dnList, List<byte> pmList, ushort address, ulong? pid = null ) {
            var script = Path.Combine(SCRIPTS_DIR, "DN_set_param_by_dn_list.py");
            var dict = new Dictionary<string, string>();
            dict["adr"] = address.ToString();
            dict["dn_list"] = JsonConvert.SerializeObject(dnList);
            // Each byte is turned into uppercase hex text before serialization. For example,
            // pmList [10, 200] becomes ["A","C8"].
            var temp_list = new List<string>();
            foreach (var pm in pmList) {
                temp_list.Add(pm.ToString("X"));
            }
            dict["pm_list"] = JsonConvert.SerializeObject(temp_list);

            var res = await model.ExecuteScriptAsync(script, dict, pid);
            if (res != 0) {
                return null;
            }

            var obj = (JArray)JsonConvert.DeserializeObject(dict["results"]);
            var list = new List<bool>();
            foreach (var element in obj) {
                var result = (int)element;
                list.Add(result == 0 ? true : false);
            }
            return list;
        }

        /// <summary>
        /// Writes one parameter number with a separate value per address, pairing pmList with
        /// addressList in the script. The lengths are not compared here.
        /// </summary>
        public static async Task<List<bool>> SetDnParam( ushort dn, List<byte> pmList, List<ushort> addressList, ulong? pid = null) {
            var script = Path.Combine(SCRIPTS_DIR, "DN_set_param_by_adr_pm_list.py");
            var dict = new Dictionary<string, string>();
            dict["dn"] = dn.ToString();
            var temp_list = new List<string>();
            foreach (var pm in pmList) {
                temp_list.Add(pm.ToString("X"));
            }
            dict["pm_list"] = JsonConvert.SerializeObject(temp_list);
            dict["adrs"] = JsonConvert.SerializeObject(addressList);

            var res = await model.ExecuteScriptAsync(script, dict, pid);
            if (res != 0) {
                return null;
            }

            var obj = (JArray)JsonConvert.DeserializeObject(dict["results"]);
            var list = new List<bool>();
            foreach (var element in obj) {
                var result = (int)element;
                list.Add(result == 0 ? true : false);
            }
            return list;
        }

        /// <summary>
        /// Targets explicit numeric addresses. Both public overloads end in _setFlapSwing and
        /// differ only in how "adrs" is encoded.
        /// </summary>
        public static async Task<int> SetFlapSwing( bool sw, List<ushort> addressList, ulong? pid = null ) {
            return await _setFlapSwing(sw, JsonConvert.SerializeObject(addressList), pid);
        }

        /// <summary>
        /// Targets a group by enum name rather than by number. With the default, "adrs" becomes
        /// ["ALL"]; with IN_ALL it becomes ["IN_ALL"].
        /// </summary>
        public static async Task<int> SetFlapSwing(bool sw, SpecialAddress spAddress = SpecialAddress.ALL, ulong? pid = null) {
            var addr_list = new List<string>() { spAddress.ToString() };
            return await _setFlapSwing(sw, JsonConvert.SerializeObject(addr_list), pid);
        }

        /// <summary>
        /// Shared body for both SetFlapSwing overloads. It returns the raw status and reads no
        /// outputs, so per-address success is not reported.
        /// </summary>
        private static async Task<int> _setFlapSwing( bool sw, string adrString, ulong? pid = null ) {
            var script = Path.Combine(SCRIPTS_DIR, "DN_flap_swing.py");
            var dict = new Dictionary<string, string>();
            dict["sw"] = sw ? "on" : "off";
            dict["adrs"] = adrString;

            var res = await model.ExecuteScriptAsync(script, dict, pid);
            return res;
        }

        /// <summary>
        /// Decoded entry from "info_list" of GetOutUnitInformation. Its fields are read from the
        /// JSON keys "type", "type_text", "version" and "serial_num".
        /// </summary>
        public class OutUnitInfoFromCommand {
            public int Type;
            public string TypeText;
            public int Version;
            public string SerialNumber;
        }

        /// <summary>
        /// Queries outdoor-unit details for the given addresses. It returns null on a non-zero
        /// status; otherwise one entry per element of "info_list".
        /// </summary>
        public static async Task<List<OutUnitInfoFromCommand>> GetOutUnitInformation( List<ushort> outAddressList, ulong? pid = null ) {
            var script = Path.Combine(SCRIPTS_DIR, "ETC_get_out_unit_info.py");
            var dict = new Dictionary<string, string>();
            dict["out_adrs"] = JsonConvert.SerializeObject(outAddressList);

            var res = await model.ExecuteScriptAsync(script, dict, pid);
            if ( res != 0 ) {
                return null;
            }

            var obj = (JArray)JsonConvert.DeserializeObject(dict["info_list"]);
            var list = new List<OutUnitInfoFromCommand>();
            foreach ( var element in obj ) {
                // An element with no children, such as {}, is recorded as null instead of being
                // skipped, so list positions still follow the script's element order.
                if (element.Count() == 0) {
                    list.Add(null);
                    continue;
                }
                var e = (JObject)element;
                var info = new OutUnitInfoFromCommand() {
                    Type = (int)e["type"],
                    TypeText = (string)e["type_text"],
                    Version = (int)e["version"],
                    SerialNumber = (string)e["serial_num"],
                };
                list.Add(info);
            }

            return list;
        }

        /// <summary>
        /// Same shape as OutUnitInfoFromCommand, decoded from the indoor-unit script.
        /// </summary>
        public class InUnitInfoFromCommand {
            public int Type;
            public string TypeText;
            public int Version;
            public string SerialNumber;
        }

        /// <summary>
        /// Indoor counterpart of GetOutUnitInformation, sending "in_adrs" and applying the same
        /// null-for-empty rule.
        /// </summary>
        public static async Task<List<InUnitInfoFromCommand>> GetInUnitInformation(List<ushort> inAddressList, ulong? pid = null) {
            var script = Path.Combine(SCRIPTS_DIR, "ETC_get_in_unit_info.py");
            var dict = new Dictionary<string, string>();
            dict["in_adrs"] = JsonConvert.SerializeObject(inAddressList);

            var res = await model.ExecuteScriptAsync(script, dict, pid);
            if ( res != 0 ) {
                return null;
            }

            var obj = (JArray)JsonConvert.DeserializeObject(dict["info_list"]);
            var list = new List<InUnitInfoFromCommand>();
            foreach ( var element in obj ) {
                if (element.Count() == 0) {
                    list.Add(null);
                    continue;
                }
                var e = (JObject)element;
                var info = new InUnitInfoFromCommand() {
                    Type = (int)e["type"],
                    TypeText = (string)e["type_text"],
                    Version = (int)e["version"],
                    SerialNumber = (string)e["serial_num"],
                };
                list.Add(info);
            }

            return list;
        }

        /// <summary>
        /// Sets run on or off for each address. It returns convToBoolList of "results", or null
        /// when the status is not zero.
        /// </summary>
        public static async Task<List<bool>> SetRun( List<ushort> addressList, bool onOff, ulong? pid = null ) {
            var script = Path.Combine(SCRIPTS_DIR, "AM_rc_set_run.py");
            var dict = new Dictionary<string, string>();
            dict["adrs"] = JsonConvert.SerializeObject(addressList);
            dict["on_off"] = onOff ? "on" : "off";

            var res = await model.ExecuteScriptAsync(script, dict, pid);
            if (res != 0) {
                return null;
            }

            var boolist = convToBoolList(dict["results"]);
            return boolist;
        }

        /// <summary>
        /// Sent to scripts by name through ToString, so renaming a member changes the text the
        /// scripts receive. For example, COOL is sent as "COOL", not "1".
        /// </summary>
        public enum RunMode {
            HEAT = 0,
            COOL = 1,
            BLOW = 2,
            DRY = 3,
            AUTO = 4,
        }

        public static async Task<List<bool>> SetRunMode( List<ushort> addressList, RunMode mode, ulong? pid = null ) {
            var script = Path.Combine(SCRIPTS_DIR, "AM_rc_set_run_mode.py");
            var dict = new Dictionary<string, string>();
            dict["adrs"] = JsonConvert.SerializeObject(addressList);
            // The enum name is sent, not its number.
            dict["mode"] = mode.ToString();
            
            var res = await model.ExecuteScriptAsync(script, dict, pid);
            if (res != 0) {
                return null;
            }

            var boolist = convToBoolList(dict["results"]);
            return boolist;
        }

        /// <summary>
        /// windSpeed and fanShift are passed as decimal text with no range check here; validation,
        /// if any, is left to the script.
        /// </summary>
        public static async Task<List<bool>> SetWindSpeed( List<ushort> addressList, RunMode targetMode, int windSpeed, int fanShift, ulong? pid = null ) {
            var script = Path.Combine(SCRIPTS_DIR, "AM_rc_set_wind_speed.py");
            var dict = new Dictionary<string, string>();
            dict["adrs"] = JsonConvert.SerializeObject(addressList);
            dict["mode"] = targetMode.ToString();
            dict["wind_speed"] = windSpeed.ToString();
            dict["fan_shift"] = fanShift.ToString();

            var res = await model.ExecuteScriptAsync(script, dict, pid);
            if (res != 0) {
                return null;
            }

            var boolist = convToBoolList(dict["results"]);
            return boolist;
        }

        /// <summary>
        /// st, stc and sth are sent as separate decimal strings alongside the mode name.
        /// Per-address success comes back through convToBoolList.
        /// </summary>
        public static async Task<List<bool>> SetTemperature( List<ushort> addressList, RunMode targetMode, int st, int stc, int sth, ulong? pid = null ) {
            var script = Path.Combine(SCRIPTS_DIR, "AM_rc_set_temperature.py");
            var dict = new Dictionary<string, string>();
            dict["adrs"] = JsonConvert.SerializeObject(addressList);
            dict["mode"] = targetMode.ToString();
            dict["st"] = st.ToString();
            dict["stc"] = stc.ToString();
            dict["sth"] = sth.ToString();

            var res = await model.ExecuteScriptAsync(script, dict, pid);
            if (res != 0) {
                return null;
            }

            var boolist = convToBoolList(dict["results"]);
            return boolist;
        }

        /// <summary>
        /// Also sent by name through ToString; SWING is sent as "SWING".
        /// </summary>
        public enum FlapMode {
            SWING = 0,
            F1 = 1,
            F2 = 2,
            F3 = 3,
            F4 = 4,
            F5 = 5,
        }

        /// <summary>
        /// Sends the run mode and flap position as enum names and returns per-address success from
        /// "results".
        /// </summary>
        public static async Task<List<bool>> SetFlap( List<ushort> addressList, RunMode targetMode, FlapMode flap, ulong? pid = null ) {
            var script = Path.Combine(SCRIPTS_DIR, "AM_rc_set_flap.py");
            var dict = new Dictionary<string, string>();
            dict["adrs"] = JsonConvert.SerializeObject(addressList);
            dict["mode"] = targetMode.ToString();
            dict["flap"] = flap.ToString();

            var res = await model.ExecuteScriptAsync(script, dict, pid);
            if (res != 0) {
                return null;
            }

            var boolist = convToBoolList(dict["results"]);
            return boolist;
        }

        /// <summary>
        /// Same on/off encoding as SetRun, sent to the test-run script.
        /// </summary>
        public static async Task<List<bool>> SetTestRun( List<ushort> addressList, bool onOff, ulong? pid = null ) {
            var script = Path.Combine(SCRIPTS_DIR, "AM_rc_set_test_run.py");
            var dict = new Dictionary<string, string>();
            dict["adrs"] = JsonConvert.SerializeObject(addressList);
            dict["on_off"] = onOff ? "on" : "off";

            var res = await model.ExecuteScriptAsync(script, dict, pid);
            if (res != 0) {
                return null;
            }

            var boolist = convToBoolList(dict["results"]);
            return boolist;
        }

        /// <summary>
        /// compNo is sent as decimal text under the key "comp"; each address's reset result is
        /// decoded by convToBoolList.
        /// </summary>
        public static async Task<List<bool>> ResetCompOnTime( List<ushort> addressList, int compNo, ulong? pid = null ) {
            var script = Path.Combine(SCRIPTS_DIR, "AM_reset_comp_on_time.py");
            var dict = new Dictionary<string, string>();
            dict["adrs"] = JsonConvert.SerializeObject(addressList);
            dict["comp"] = compNo.ToString();

            var res = await model.ExecuteScriptAsync(script, dict, pid);
            if (res != 0) {
                return null;
            }

            var boolist = convToBoolList(dict["results"]);
            return boolist;
        }

        /// <summary>
        /// Sends only the address list; the result list follows "results" order.
        /// </summary>
        public static async Task<List<bool>> ResetOutUnitElapsedTime( List<ushort> addressList, ulong? pid = null ) {
            var script = Path.Combine(SCRIPTS_DIR, "AM_reset_out_unit_elapsed_time.py");
            var dict = new Dictionary<string, string>();
            dict["adrs"] = JsonConvert.SerializeObject(addressList);

            var res = await model.ExecuteScriptAsync(script, dict, pid);
            if (res != 0) {
                return null;
            }

            var boolist = convToBoolList(dict["results"]);
            return boolist;
        }

        /// <summary>
        /// Used by SetFlapSwing, which sends the member name, for example "OUT_ALL", instead of the
        /// number.
        /// </summary>
        public enum SpecialAddress {
            IN_ALL = 0,
            OUT_ALL = 1,
            ALL = 2,
        }

        /// <summary>
        /// ManualFixRunParam fields of this type are serialized by Newtonsoft's default enum
        /// handling as integers. For example, MAX goes out as 3 and ERROR as -1.
        /// </summary>
        public enum PmvParamType {
            NONE = 0,
            MIN = 1,
            MED = 2,
            MAX = 3,
            ERROR = -1,
        }

        public enum SvParamType {
            NONE = 0,
            ON = 1,
            OFF = 2,
            ERROR = -1,
        }

        /// <summary>
        /// Serialized as a JSON object whose keys are the JsonProperty names. The same names are
        /// used to rebuild instances in GetManualFixRun.
        /// </summary>
        [JsonObject]
        public class ManualFixRunParam {
            [JsonProperty("Time")] public int Time;
            [JsonProperty("PMV1")] public PmvParamType PMV1;
            [JsonProperty("PMV2")] public PmvParamType PMV2;
            [JsonProperty("PMV3")] public PmvParamType PMV3;
            [JsonProperty("PMV4")] public PmvParamType PMV4;
            [JsonProperty("PMV5")] public PmvParamType PMV5;
            [JsonProperty("PMV6")] public PmvParamType PMV6;
            [JsonProperty("SV41")] public SvParamType SV41;
            [JsonProperty("SV42")] public SvParamType SV42;
            [JsonProperty("SV3D")] public SvParamType SV3D;
            [JsonProperty("SV3F")] public SvParamType SV3F;
            [JsonProperty("SV5B")] public SvParamType SV5B;
            [JsonProperty("SV2")] public SvParamType SV2;
            [JsonProperty("SV51")] public SvParamType SV51;
            [JsonProperty("SV61")] public SvParamType SV61;
            [JsonProperty("SV7")] public SvParamType SV7;
        }

        /// <summary>
        /// The script file name comes from the caller. Path.Combine discards SCRIPTS_DIR if path is
        /// rooted, so an absolute path runs from its own location.
        /// </summary>
        public static async Task<List<bool>> SetManualFixRun( string path, List<ushort> addressList, List<ManualFixRunParam> paramList, string[] PMVkindsList, ulong? pid = null ) {
            var script = Path.Combine(SCRIPTS_DIR, path);
            var dict = new Dictionary<string, string>();
            dict["adrs"] = JsonConvert.SerializeObject(addressList);
            // The whole list becomes one JSON array of objects. For example, a single entry with
            // Time 10 and PMV1 MAX serializes with "Time":10 and "PMV1":3.
            dict["params"] = JsonConvert.SerializeObject(paramList);
            dict["PMVkinds"] = JsonConvert.SerializeObject(PMVkindsList);

            var res = await model.ExecuteScriptAsync(script, dict, pid);
            if (res != 0) {
                return null;
            }

            var boolist = convToBoolList(dict["results"]);
            return boolist;
        }

        /// <summary>
        /// Reads manual fixed-run settings through a caller-chosen script. It returns null on a
        /// non-zero status.
        /// </summary>
        public static async Task<List<ManualFixRunParam>> GetManualFixRun( string path, List<ushort> addressList, string[] PMVkindsList, ulong? pid = null ) {
            var script = Path.Combine(SCRIPTS_DIR, path);
            var dict = new Dictionary<string, string>();
            dict["adrs"] = JsonConvert.SerializeObject(addressList);
            dict["PMVkinds"] = JsonConvert.SerializeObject(PMVkindsList);

            var res = await model.ExecuteScriptAsync(script, dict, pid);
            if (res != 0) {
                return null;
            }

            // Deserializes directly into ManualFixRunParam using its JsonProperty names. Absent
            // keys leave their fields at default values: 0 for Time and NONE for the enums.
            var list = JsonConvert.DeserializeObject<List<ManualFixRunParam>>(dict["params"]);
            return list;
        }

        /// <summary>
        /// Shared decoder for the "results" arrays of the AM_ wrappers and SetManualFixRun. Each
        /// integer becomes true only when it is 0. For example, "[0,1,0]" gives true, false, true,
        /// and "[]" gives an empty list.
        /// </summary>
        private static List<bool> convToBoolList( string jsonBoolListStr ) {
            var array = (JArray)JsonConvert.DeserializeObject(jsonBoolListStr);
            var list = new List<bool>();

            foreach (var element in array) {
                var result = (int)element;
                list.Add(result == 0 ? true : false);
            }
            return list;
        }
    }
}
