"""spy: the library of Link Tool UV's unit scripts (python/scripts/*.py).

A script is run by 006 ScriptProcess.ScriptProcessor with this folder on PYTHONPATH (its UserLibraryPath). It talks to
its host with one JSON object per line: a request on stdout
  {"Id": n, "Type": "System|TccLink|DataBase", "Resource": "...", "Method": "...", "Parameter": {...}}
and the answer on stdin {"Id": n, "Status": "OK|NoResource|InvalidParam|Timeout|...", "Return": {...}}.
Inputs and outputs are the host's shared dictionary (System GetVal / SetVal, strings; lists are JSON); the exit code is
the script's result (0 = done). spy.msg() is the System Log the host traces at level 2.

TccLink frames go through the Resource RESOURCE ("LinkAdapter"): Send with Attr 3 (start the receive buffer, cleared),
then Receive until the answer comes: the frame to PC_ADR from the addressed unit (any unit for BROADCAST) with the
request's COM. Requests: FMT NEW, SA PC_ADR, CC 10, SSA/SDA 0000, DG 00. Addresses and 2-byte values are big-endian,
values signed. A unit that does not answer within TIMEOUT ms counts as no answer.

Commands (COM, to whom: request DAT -> answer DAT; "status" is one byte, 00 = done):
  83 central address  BROADCAST: -                  -> central address (2)
  1B outdoor addresses central:   -                  -> the outdoor unit addresses (2 each)
  0E indoor addresses  central:   -                  -> the indoor unit addresses (2 each)
  20 unit information  unit:      -                  -> type (1) | version (2) | n (1) | type text (n, ASCII) | serial number (ASCII)
  21 service data      central:   first send (1)     -> status; the units send monitoring frames (COM 50) from then on
  40 system halt       BROADCAST: -                  -> status
  41 reboot            BROADCAST: -                  -> status
  42 DN information    unit:      -                  -> per DN: DN (2) | pm (1) | upper limit (2) | lower limit (2) | signed (1)
  43 DN read           unit:      DN (2)             -> DN (2) | pm (1); DN (2) alone when the unit has no such DN
  44 DN write          unit:      DN (2) | pm (1)    -> status: 00 written, 01 no such DN, 02 out of the DN's limits
  45 flap swing        unit or BROADCAST (all indoor units): on (1) -> status
  30 run               indoor:    on (2)             -> status: 00 set, 01 refused (wrong values or not an indoor unit)
  31 run mode          indoor:    mode (2)           -> status (modes: HEAT 0, COOL 1, BLOW 2, DRY 3, AUTO 4)
  32 fan speed         indoor:    mode (2) | speed (2) | fan shift (2)          -> status
  33 temperature       indoor:    mode (2) | st (2) | st cool (2) | st heat (2) -> status
  34 flap              indoor:    mode (2) | flap (2) (SWING 0, F1..F5 1..5)    -> status
  35 test run          indoor:    on (2)             -> status
  60 manual fixed run read outdoor: PMV kinds (1)    -> time (1) | PMV1..6 (1 each) | SV41 SV42 SV3D SV3F SV5B SV2 SV51 SV61 SV7 (1 each)
  61 manual fixed run set  outdoor: PMV kinds (1) | the 16 bytes of 60's answer -> status
  62 compressor time reset outdoor: compressor no (1, from 1) -> status (its operating time starts again from 0)
  63 elapsed time reset    outdoor: -                  -> status (the unit's elapsed operating time starts again from 0)
  PMV kinds: bit n = the n-th entry of the "PMVkinds" list is "1". PMV values NONE 0, MIN 1, MED 2, MAX 3; SV NONE 0, ON 1, OFF 2.
"""
import json
import sys
import time

RESOURCE = "LinkAdapter"
PC_ADR = 0x00FE
BROADCAST = 0xFFFF
TIMEOUT = 1000

COM_CENTRAL_ADR, COM_OUT_ADRS, COM_IN_ADRS = 0x83, 0x1B, 0x0E
COM_UNIT_INFO, COM_SERVICE_DATA = 0x20, 0x21
COM_HALT, COM_REBOOT, COM_DN_INFO, COM_DN_READ, COM_DN_WRITE, COM_FLAP_SWING = 0x40, 0x41, 0x42, 0x43, 0x44, 0x45
COM_RC_RUN, COM_RC_MODE, COM_RC_FAN, COM_RC_TEMP, COM_RC_FLAP, COM_RC_TEST_RUN = 0x30, 0x31, 0x32, 0x33, 0x34, 0x35
COM_MANUAL_READ, COM_MANUAL_SET = 0x60, 0x61
COM_RESET_COMP_TIME, COM_RESET_ELAPSED_TIME = 0x62, 0x63

MODES = ["HEAT", "COOL", "BLOW", "DRY", "AUTO"]
MANUAL_KEYS = ["Time", "PMV1", "PMV2", "PMV3", "PMV4", "PMV5", "PMV6",
               "SV41", "SV42", "SV3D", "SV3F", "SV5B", "SV2", "SV51", "SV61", "SV7"]

_id = 0


class LinkError(Exception):
    """The host could not send on RESOURCE (no link)."""


def call(type_, method, parameter, resource=""):
    """One request to the host; returns (Status, Return)."""
    global _id
    _id += 1
    print(json.dumps({"Id": _id, "Type": type_, "Resource": resource, "Method": method, "Parameter": parameter}),
          flush=True)
    answer = json.loads(sys.stdin.readline())
    return answer["Status"], answer.get("Return", {})


def msg(text):
    call("System", "Log", {"Message": str(text)})


def get(key):
    """The shared item key (a string), or None when the host has none."""
    return call("System", "GetVal", {"Key": key})[1].get("Value")


def get_json(key):
    return json.loads(get(key))


def put(key, value):
    """Sets the shared item key: a string as it is, anything else as JSON."""
    call("System", "SetVal", {"Key": key, "Value": value if isinstance(value, str) else json.dumps(value, separators=(",", ":"))})


def values(*numbers):
    """2-byte signed big-endian values."""
    return b"".join(int(n).to_bytes(2, "big", signed=True) for n in numbers)


def addresses(dat):
    return [int.from_bytes(dat[i:i + 2], "big") for i in range(0, len(dat) - 1, 2)]


def request(da, com, dat=b""):
    """Sends one request and waits for its answer. Returns the answer's fields (DATA as bytes) or None when none
    comes within TIMEOUT; raises LinkError when the host cannot send."""
    status, _ = call("TccLink", "Send", {"Format": "NEW", "SA": PC_ADR, "DA": da, "CC": 0x10, "SSA": 0, "SDA": 0,
                                         "DG": 0, "COM": com, "DATA": bytes(dat).hex().upper(), "Attr": 3}, RESOURCE)
    if status != "OK":
        raise LinkError(status)
    deadline = time.monotonic() + TIMEOUT / 1000
    while True:
        left = int((deadline - time.monotonic()) * 1000)
        if left <= 0:
            return None
        status, answer = call("TccLink", "Receive", {"Timeout": left, "Attr": 0}, RESOURCE)
        if status != "OK":
            return None
        if answer["COM"] == com and answer["DA"] == PC_ADR and da in (BROADCAST, answer["SA"]):
            answer["DATA"] = bytes.fromhex(answer["DATA"])
            return answer


def status(da, com, dat=b""):
    """A set command's status byte (0 = done), or -1 when the unit does not answer."""
    answer = request(da, com, dat)
    return answer["DATA"][0] if answer and answer["DATA"] else -1


def set_each(com, dat, key="adrs"):
    """Sends one set command to every address in the shared list key and returns their statuses in "results"."""
    results = [status(adr, com, dat) for adr in get_json(key)]
    put("results", results)
    return results


def read_dn(adr, dn):
    """The unit's pm of DN dn as a hex string, "" when the unit does not answer or has no such DN."""
    answer = request(adr, COM_DN_READ, dn.to_bytes(2, "big"))
    return "%X" % answer["DATA"][2] if answer and len(answer["DATA"]) == 3 else ""


def write_dn(adr, dn, pm):
    """Writes pm (a hex string) to DN dn of the unit; its status, -1 when it does not answer."""
    return status(adr, COM_DN_WRITE, dn.to_bytes(2, "big") + bytes([int(pm, 16)]))


def unit_info(adr):
    """The unit's information {type, type_text, version, serial_num}, {} when it does not answer."""
    answer = request(adr, COM_UNIT_INFO)
    dat = answer["DATA"] if answer else b""
    if len(dat) < 4:
        return {}
    return {"type": dat[0], "type_text": dat[4:4 + dat[3]].decode("ascii"), "version": int.from_bytes(dat[1:3], "big"),
            "serial_num": dat[4 + dat[3]:].decode("ascii")}


def pmv_kinds():
    """The shared list "PMVkinds" as bits: bit n = its n-th entry is "1"."""
    return sum(1 << n for n, kind in enumerate(get_json("PMVkinds")) if kind == "1")
