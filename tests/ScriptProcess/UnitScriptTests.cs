/*
 * Each test gets its own device process and ScriptHost, because xUnit builds a new instance of the
 * class per test. Run turns key, value pairs into the shared dictionary, runs one script through
 * the host, checks its exit code and hands the dictionary back so the test can read what the
 * script wrote. Some tests also read host.Received, which collects every frame arriving on the
 * link from the moment the host connects. Addresses are given in decimal: 257 and 258 are 0x0101
 * and 0x0102, 513 to 515 are 0x0201 to 0x0203, and 2457 is 0x0999.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using LinkToolUv.Tests.Support;
using Xunit;

namespace LinkToolUv.Tests.ScriptProcess
{
    /// <summary>
    /// The program's unit scripts run by ScriptProcessor, their frames carried by a Communicator to the stand-in device
    /// (units 0101, 0102 outdoor and 0201..0203 indoor; 0999 does not exist and never answers).
    /// </summary>
    public sealed class UnitScriptTests : IDisposable
    {
        /// <summary>
        /// Declared first so that its initializer has already started the device process, and set
        /// PortName, when the constructor passes PortName to ScriptHost.
        /// </summary>
        readonly DeviceStandIn device = new DeviceStandIn();
        readonly ScriptHost host;

        public UnitScriptTests() { host = new ScriptHost(device.PortName); }

        public void Dispose()
        {
            // The host's Communicator is closed before the device process behind its port is
            // stopped.
            host.Dispose();
            device.Dispose();
        }

        /// <summary>Runs script on the shared items given as key, value pairs; returns the items afterwards.</summary>
        Dictionary<string, string> Run(string script, int exitCode, params string[] items)
        {
            var shared = new Dictionary<string, string>();
            // Items are read two at a time, so ("dn", "50", "adrs", "[513]") gives two entries, a
            // later duplicate key overwrites an earlier one, and an odd count makes items[i + 1]
            // throw.
            for (int i = 0; i < items.Length; i += 2) shared[items[i]] = items[i + 1];
            // The exit code is checked before any value is returned, so a wrong code fails the
            // test first.
            Assert.Equal(exitCode, host.Run(script, shared));
            return shared;
        }

        [Fact]
        public void InitialSequenceFindsTheCentralOutdoorAndIndoorAddresses()
        {
            var shared = Run("SC_initial_sequence.py", 0);
            Assert.Equal(("0", "1", "[257,258]", "[513,514,515]"), (shared["result"], shared["cent_adr"], shared["out_adrs"], shared["in_adrs"]));
        }

        [Fact]
        public void InitialSequenceWithoutTheLinkGivesTheConnectionError()
        {
            // With the link down the host answers each send with -1, and the script reports this
            // in result while still ending with exit code 0.
            host.Communicator.Disconnect();
            Assert.Equal("-1", Run("SC_initial_sequence.py", 0)["result"]);
        }

        [Fact]
        public void DnValueWrittenByAddressListIsReadBackAndAUnitThatDoesNotAnswerGivesNoValue()
        {
            // One code per address, in list order; 2457 never answers and gets -1.
            Assert.Equal("[0,2,-1]", Run("DN_set_param_by_adr_pm_list.py", 0, "dn", "50", "adrs", "[513,514,2457]", "pm_list", "[\"7\",\"B\",\"1\"]")["results"]);
            Assert.Equal("[0,-1]", Run("DN_set_param_by_adr_list.py", 0, "dn", "13", "pm", "1", "adrs", "[515,2457]")["results"]);
            // 514 reads back "2" rather than the "B" written to it, which matches its non-zero
            // result, and the unit that does not answer gives an empty string.
            Assert.Equal("[\"7\",\"2\",\"\"]", Run("DN_get_param_by_adr_list.py", 0, "dn", "50", "adrs", "[513,514,2457]")["pm_list"]);
            Assert.Equal("[\"1\"]", Run("DN_get_param_by_adr_list.py", 0, "dn", "13", "adrs", "[515]")["pm_list"]);
        }

        [Fact]
        public void DnValuesWrittenByDnListAreReadBackAndTheUnitsDnInformationShowsThem()
        {
            Assert.Equal("[0,0,1]", Run("DN_set_param_by_dn_list.py", 0, "adr", "257", "dn_list", "[1,16,153]", "pm_list", "[\"3\",\"FB\",\"0\"]")["results"]);
            Assert.Equal("[\"3\",\"FB\",\"\"]", Run("DN_get_param_by_dn_list.py", 0, "adr", "257", "dn_list", "[1,16,153]")["pm_list"]);
            // pm 251 is the hex "FB" written to dn 16 above.
            Assert.Contains("{\"dn\":16,\"pm\":251,\"ul\":5,\"ll\":-5,\"signed\":1}", Run("DN_get_dn_info.py", 0, "adr", "257")["info_list"]);
            Run("DN_get_dn_info.py", 1, "adr", "2457");
        }

        [Fact]
        public void UnitInformationGivesTheUnitsTypesVersionsAndSerialNumbers()
        {
            Run("SC_get_unit_info.py", 0, "out_adrs", "[257,258]", "in_adrs", "[513]");
            // Only frames with COM 0x20 are kept, and their source addresses arrive in the order
            // of the request lists.
            Assert.Equal(new[] { 257, 258, 513 }, host.Received.Where(f => f.COM == 0x20).Select(f => (int)f.SA));
            Run("SC_get_unit_info.py", 1, "out_adrs", "[2457]", "in_adrs", "[]");
            Assert.Equal("[{\"type\":1,\"type_text\":\"OUT-HEADER\",\"version\":258,\"serial_num\":\"OU0001\"},{}]",
                Run("ETC_get_out_unit_info.py", 0, "out_adrs", "[257,2457]")["info_list"]);
            Assert.Equal("[{\"type\":12,\"type_text\":\"IN-DUCT\",\"version\":513,\"serial_num\":\"IU0003\"}]",
                Run("ETC_get_in_unit_info.py", 0, "in_adrs", "[515]")["info_list"]);
        }

        [Fact]
        public void ServiceDataInstructionMakesTheMonitoringFramesArrive()
        {
            // Before the instruction nothing arrives for 1.2 s.
            Assert.False(host.Received.TryTake(out _, 1200));
            Run("SC_service_data_instruction.py", 0, "cent_adr", "1", "first_send", "1");
            // Take blocks until the next frame; the first frame after the script has COM 0x21.
            Assert.Equal(0x21, host.Received.Take().COM);
            // The monitoring frame from 0x0101 must then arrive within 3 s.
            Assert.True(host.Received.TryTake(out var frame, 3000));
            Assert.Equal((0x50, 0x0101), (frame.COM, frame.SA));
        }

        [Fact]
        public void SystemHaltFlapSwingAndRebootAreTaken()
        {
            Run("DN_system_halt.py", 0);
            Run("DN_flap_swing.py", 0, "sw", "on", "adrs", "[513,514]");
            Run("DN_flap_swing.py", 0, "sw", "off", "adrs", "[\"ALL\"]");
            // An outdoor address makes the script end with exit code 1.
            Run("DN_flap_swing.py", 1, "sw", "on", "adrs", "[257]");
            Run("DN_reboot.py", 0);
        }

        [Theory]
        [InlineData("AM_rc_set_run.py", "on_off", "on")]
        [InlineData("AM_rc_set_run_mode.py", "mode", "DRY")]
        [InlineData("AM_rc_set_wind_speed.py", "mode", "COOL", "wind_speed", "3", "fan_shift", "-1")]
        [InlineData("AM_rc_set_temperature.py", "mode", "AUTO", "st", "24", "stc", "26", "sth", "22")]
        [InlineData("AM_rc_set_flap.py", "mode", "HEAT", "flap", "F3")]
        [InlineData("AM_rc_set_test_run.py", "on_off", "off")]
        public void RemoteControlSettingIsTakenByIndoorUnitsOnly(string script, params string[] items)
        {
            // Appending the address pair keeps the item count even; the expected codes are 0 for
            // indoor 513, 1 for outdoor 257 and -1 for the unit that never answers.
            Assert.Equal("[0,1,-1]", Run(script, 0, items.Concat(new[] { "adrs", "[513,257,2457]" }).ToArray())["results"]);
        }

        [Theory]
        [InlineData("AM_reset_comp_on_time.py", "comp", "2")]
        [InlineData("AM_reset_out_unit_elapsed_time.py")]
        public void OperatingTimeResetIsTakenByOutdoorUnitsOnly(string script, params string[] items)
        {
            // Same codes as the indoor case, with the first two addresses swapped.
            Assert.Equal("[0,1,-1]", Run(script, 0, items.Concat(new[] { "adrs", "[257,513,2457]" }).ToArray())["results"]);
        }

        [Fact]
        public void ManualFixedRunSetIsReadBack()
        {
            const string param = "{\"Time\":30,\"PMV1\":3,\"PMV2\":0,\"PMV3\":0,\"PMV4\":1,\"PMV5\":0,\"PMV6\":0,\"SV41\":1,\"SV42\":2,\"SV3D\":0,\"SV3F\":0,\"SV5B\":0,\"SV2\":0,\"SV51\":0,\"SV61\":0,\"SV7\":0}";
            const string kinds = "[\"1\",\"0\",\"0\",\"0\",\"0\",\"0\",\"0\"]";
            Assert.Equal("[0]", Run("AM_act_set_manual_fix_run.py", 0, "adrs", "[258]", "params", "[" + param + "]", "PMVkinds", kinds)["results"]);
            var read = Run("AM_act_get_manual_fix_run.py", 0, "adrs", "[258]", "PMVkinds", kinds)["params"];
            // The read-back text must match the written one exactly, key order and formatting
            // included.
            Assert.Equal("[" + param + "]", read);
            Run("AM_act_get_manual_fix_run.py", 1, "adrs", "[513]", "PMVkinds", kinds);
        }

        [Fact]
        public void ScriptCancelledWhileItWaitsForAnAnswerEndsAndTheNextScriptIsAnswered()
        {
            // Run goes on another thread, and the two addresses that never answer keep the script
            // waiting.
            var waiting = Task.Run(() => host.Run("DN_get_param_by_adr_list.py", new Dictionary<string, string> { ["dn"] = "50", ["adrs"] = "[2457,2457]" }));
            // Gives the script time to reach its wait before Kill.
            Thread.Sleep(1000);
            host.Kill();
            // Kill must make Run return within 2 s.
            Assert.True(waiting.Wait(2000));
            // Run's finally removed the killed script's receiver, so this script gets the answer
            // from 514.
            Assert.Equal("[\"2\"]", Run("DN_get_param_by_adr_list.py", 0, "dn", "50", "adrs", "[514]")["pm_list"]);
        }

        [Fact]
        public void MalformedRequestsGetTheProtocolsErrorStatus()
        {
            // The space in the name is part of the test; since the path is rooted, Path.Combine in
            // ScriptHost.Run uses it as it stands.
            var script = Path.Combine(Directory.CreateTempSubdirectory().FullName, "malformed request.py");
            File.WriteAllText(script, "import json, spy\n"
                + "invalid = spy.call('TccLink', 'Send', {'Format': 'NEW', 'DA': 513}, spy.RESOURCE)[0]\n"
                + "not_an_object = spy.call('System', 'Log', 'text')[0]\n"
                + "print('not json', flush=True)\n"
                + "spy.put('statuses', [invalid, not_an_object, json.loads(input())['Status']])\n");
            // One status for each bad request, in the order the script makes them.
            Assert.Equal("[\"InvalidParam\",\"Error\",\"IllegalJson\"]", Run(script, 0)["statuses"]);
        }
    }
}
