#!/usr/bin/env python3
"""Stand-in device for Link Tool UV: the serial link adapter and the VRF air-conditioning system behind it.

Not the maker's adapter nor a model of real units: a plain device on a pseudo-terminal that answers from the
small system in SYSTEM below, so that the program's communication, traffic log and scripts can run here.

Start:  python3 stubs/link_adapter_device.py
  It makes a pseudo-terminal and prints its path (e.g. /dev/pts/3) as the first line on stdout; the program
  opens that path as its serial port (CommPortConfig.PortName; the baud rate does not matter on a pty).
  Lines on stdin steer it: "monitor on [SECONDS]", "monitor off", "raw HEX" (writes the bytes HEX to the line
  as they are, e.g. a broken frame), "check ADDR CODE" (the unit at hex address ADDR reports the check code CODE,
  e.g. E03, or 2P17 with the outdoor unit number first; "---" for none, as at the start). It ends when stdin closes.

Link adapter frame (both ways, as 001 LinkAdapterFrame):
  SOH | count: 2 ASCII hex | 16 x 00 | STX | text: the TccLink bytes as upper-case ASCII hex | ETX | CRC: 4 ASCII hex | EOT
  CRC-16 (init FFFF, reflected poly A001) over the text characters. A frame with a wrong CRC is dropped.

TccLink frame (001 TccLinkFrame), addresses big-endian:
  FMT (00 OLD / 01 NEW) | BC = 12 + n | SA(2) | DA(2) | CC | SSA(2) | SDA(2) | DG | COM | DAT(n) | CHK = XOR of all bytes before it
  A frame with a wrong BC or CHK is dropped.

Command / answer:
  A request goes to DA = SYSTEM["central"], BROADCAST (the central answers) or a unit address in SYSTEM["outdoor"] /
  SYSTEM["indoor"]; any other address stays silent (the program times out). COMMANDS maps a command code (COM) to handler(request, unit),
  where unit is the addressed unit's dict (SYSTEM itself for the central address); it returns the answer DAT
  (bytes) or None for no answer, and may read and change SYSTEM. The answer goes from the addressed unit (the central
  for BROADCAST) to the request's SA, swaps SSA/SDA and keeps FMT, CC, DG and COM. A COM with no handler is answered
  with DAT = FF (not supported). The commands the program's scripts send, with their DAT, are listed in the
  docstring of 008_LinkToolUv/python/lib/spy.py; the handlers below answer them.

Monitoring frames (unsolicited, while SYSTEM["monitor"]["on"]): every "period" seconds one frame per unit,
  outdoor units first, each in address order:
  SA = unit address, DA = SYSTEM["monitor"]["to"], CC 00, SSA/SDA 0000, DG = 00 outdoor / 01 indoor, COM = 50,
  DAT = for each item of the unit's "values" in item order: item number (1 byte) + value (2 bytes, big-endian, signed).
  Outdoor items: 01 Td discharge temp [0.1 C], 02 Ps suction pressure [0.01 MPa], 03 Pd discharge pressure
  [0.01 MPa], 04 TO outdoor air temp [0.1 C], 05 compressor frequency [0.1 Hz].
  Indoor items: 01 TA room temp [0.1 C], 02 TC1 [0.1 C], 03 TC2 [0.1 C], 04 PMV opening [pulse].
  Last, on both: 10 the unit's type code, 11 its check code (0 = none; the two bytes as DataFrames reads them:
  outdoor HI = number << 4 | code >> 5, LO = category << 5 | code & 1F; indoor the same two bytes swapped;
  category index in CHECK_CATEGORIES).
"""
import os, select, time, tty

SOH, STX, ETX, EOT = 1, 2, 3, 4
COM_MONITOR = 0x50
ITEM_TYPE, ITEM_CHECK = 0x10, 0x11
CHECK_CATEGORIES = "ACEFHJLP"
BROADCAST = 0xFFFF
NOT_SUPPORTED = b"\xff"


def dn_table(*rows):
    """DN parameter table: DN code -> pm (value), ul/ll (upper/lower limit), signed (0/1)."""
    return {dn: {"pm": pm, "ul": ul, "ll": ll, "signed": sg} for dn, pm, ul, ll, sg in rows}


def outdoor(type_, text, serial, values):
    return {"type": type_, "type_text": text, "version": 0x0102, "serial_num": serial, "values": values, "check": 0,
            "manual": [0] * 16, "pmv_kinds": 0, "comp_time": [12000, 8000], "elapsed_time": 20000,
            "dn": dn_table((0x01, 0, 3, 0, 0), (0x02, 1, 1, 0, 0), (0x10, 0xFE, 5, -5, 1))}


# The indoor DNs that the program's DN setting screens read and write: Easy DN (01 filter sign, 02 dirt, 06 suction
# temperature shift, 28 restart, 2E remote controller, 31 ventilation), addresses (13 indoor, 14 group, 03 central
# control, 255 = unset), FS unit (254, 261-264) and notification codes (384-393).
SETTING_DNS = [(0x01, 0, 5, 0, 0), (0x02, 0, 1, 0, 0), (0x06, 0, 10, -10, 1), (0x28, 0, 1, 0, 0), (0x2E, 0, 1, 0, 0),
               (0x31, 0, 1, 0, 0), (0x13, 1, 128, 1, 0), (0x14, 0, 2, 0, 0), (0x03, 255, 255, 1, 0)] + \
              [(dn, 0, 255, 0, 0) for dn in (254, 261, 262, 263, 264, *range(384, 394))]


def indoor(type_, text, serial, values):
    return {"type": type_, "type_text": text, "version": 0x0201, "serial_num": serial, "values": values, "check": 0,
            "run": 0, "mode": 1, "fan": 2, "set_temp": 240, "swing": 0,
            "dn": dn_table((0x0D, 0, 1, 0, 0), (0x0F, 1, 1, 0, 0), (0x32, 2, 10, 0, 0), *SETTING_DNS)}


# The system behind the adapter: plain data that the command handlers read and write.
SYSTEM = {
    "central": 0x0001,
    "outdoor": {
        0x0101: outdoor(1, "OUT-HEADER", "OU0001", {1: 812, 2: 95, 3: 285, 4: 350, 5: 604}),
        0x0102: outdoor(2, "OUT-FOLLOWER", "OU0002", {1: 795, 2: 94, 3: 283, 4: 350, 5: 580}),
    },
    "indoor": {
        0x0201: indoor(10, "IN-4WAY", "IU0001", {1: 265, 2: 120, 3: 95, 4: 300}),
        0x0202: indoor(11, "IN-WALL", "IU0002", {1: 258, 2: 118, 3: 97, 4: 280}),
        0x0203: indoor(12, "IN-DUCT", "IU0003", {1: 271, 2: 125, 3: 99, 4: 310}),
    },
    "monitor": {"on": False, "period": 1.0, "to": 0xFFFF},
    "halt": False,
}

# Command code (COM) -> handler(request, unit) returning the answer DAT, or None for no answer.
COMMANDS = {}
DONE, REFUSED, OUT_OF_LIMITS = b"\x00", b"\x01", b"\x02"


def u16s(*numbers):
    return b"".join(n.to_bytes(2, "big", signed=n < 0) for n in numbers)


def unit_info(req, unit):
    if "type" not in unit:
        return NOT_SUPPORTED
    text, serial = unit["type_text"].encode(), unit["serial_num"].encode()
    return bytes([unit["type"]]) + u16s(unit["version"]) + bytes([len(text)]) + text + serial


def service_data(req, unit):
    SYSTEM["monitor"]["on"] = True
    return DONE


def halt(on):
    def handler(req, unit):
        SYSTEM["halt"] = on
        return DONE
    return handler


def dn_info(req, unit):
    return b"".join(u16s(dn) + bytes([row["pm"]]) + u16s(row["ul"], row["ll"]) + bytes([row["signed"]])
                    for dn, row in sorted(unit.get("dn", {}).items())) or NOT_SUPPORTED


def dn_read(req, unit):
    row = unit.get("dn", {}).get(int.from_bytes(req.dat[:2], "big"))
    return req.dat[:2] + (bytes([row["pm"]]) if row else b"")


def dn_write(req, unit):
    row = unit.get("dn", {}).get(int.from_bytes(req.dat[:2], "big"))
    if row is None or len(req.dat) != 3:
        return REFUSED
    pm = req.dat[2]
    if not row["ll"] <= (pm - 256 if row["signed"] and pm > 127 else pm) <= row["ul"]:
        return OUT_OF_LIMITS
    row["pm"] = pm
    return DONE


def flap_swing(req, unit):
    units = list(SYSTEM["indoor"].values()) if unit is SYSTEM else [unit]
    if not req.dat or any("swing" not in u for u in units):
        return REFUSED
    for u in units:
        u["swing"] = req.dat[0]
    return DONE


# Remote-control commands: the 2-byte values of DAT in this order into the indoor unit's keys.
RC_ITEMS = {0x30: ("run",), 0x31: ("mode",), 0x32: ("target_mode", "fan", "fan_shift"),
            0x33: ("target_mode", "set_temp", "set_temp_cool", "set_temp_heat"), 0x34: ("target_mode", "flap"),
            0x35: ("test_run",)}


def rc_set(req, unit):
    keys = RC_ITEMS[req.com]
    values = [int.from_bytes(req.dat[i:i + 2], "big", signed=True) for i in range(0, len(req.dat), 2)]
    if "run" not in unit or len(values) != len(keys) or (keys[0].endswith("mode") and not 0 <= values[0] <= 4):
        return REFUSED
    unit.update(zip(keys, values))
    return DONE


def manual_read(req, unit):
    return bytes(unit["manual"]) if "manual" in unit else NOT_SUPPORTED


def manual_set(req, unit):
    if "manual" not in unit or len(req.dat) != 17:
        return REFUSED
    unit["pmv_kinds"], unit["manual"] = req.dat[0], list(req.dat[1:])
    return DONE


def reset_comp_time(req, unit):
    if "comp_time" not in unit or len(req.dat) != 1 or not 1 <= req.dat[0] <= len(unit["comp_time"]):
        return REFUSED
    unit["comp_time"][req.dat[0] - 1] = 0
    return DONE


def reset_elapsed_time(req, unit):
    if "elapsed_time" not in unit:
        return REFUSED
    unit["elapsed_time"] = 0
    return DONE


COMMANDS.update({
    0x83: lambda req, unit: u16s(SYSTEM["central"]),
    0x1B: lambda req, unit: u16s(*sorted(SYSTEM["outdoor"])),
    0x0E: lambda req, unit: u16s(*sorted(SYSTEM["indoor"])),
    0x20: unit_info, 0x21: service_data, 0x40: halt(True), 0x41: halt(False),
    0x42: dn_info, 0x43: dn_read, 0x44: dn_write, 0x45: flap_swing,
    0x60: manual_read, 0x61: manual_set, 0x62: reset_comp_time, 0x63: reset_elapsed_time,
})
COMMANDS.update({com: rc_set for com in RC_ITEMS})


class TccLink:
    """One TccLink frame (the layout in this file's header)."""

    def __init__(self, fmt=1, sa=0, da=0, cc=0, ssa=0, sda=0, dg=0, com=0, dat=b""):
        self.fmt, self.sa, self.da, self.cc, self.ssa, self.sda = fmt, sa, da, cc, ssa, sda
        self.dg, self.com, self.dat = dg, com, bytes(dat)

    @staticmethod
    def parse(b):
        if len(b) < 14 or b[1] != len(b) - 2 or xor(b[:-1]) != b[-1]:
            return None
        u16 = lambda i: b[i] << 8 | b[i + 1]
        return TccLink(b[0], u16(2), u16(4), b[6], u16(7), u16(9), b[11], b[12], b[13:-1])

    def to_bytes(self):
        b = bytes([self.fmt, 12 + len(self.dat)]) + self.sa.to_bytes(2, "big") + self.da.to_bytes(2, "big") \
            + bytes([self.cc]) + self.ssa.to_bytes(2, "big") + self.sda.to_bytes(2, "big") \
            + bytes([self.dg, self.com]) + self.dat
        return b + bytes([xor(b)])


def xor(b):
    chk = 0
    for x in b:
        chk ^= x
    return chk


def crc16(data):
    crc = 0xFFFF
    for x in data:
        crc ^= x
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return crc


def adapter_frame(count, text):
    hex_text = text.hex().upper().encode()
    return bytes([SOH]) + b"%02X" % (count & 0xFF) + bytes(16) + bytes([STX]) + hex_text \
        + bytes([ETX]) + b"%04X" % crc16(hex_text) + bytes([EOT])


def take_frames(buf):
    """Takes the complete link adapter frames out of buf (a bytearray); returns the TccLink bytes of the sound ones."""
    texts = []
    while True:
        start = buf.find(SOH)
        if start < 0:
            buf.clear()
            return texts
        del buf[:start]
        end = buf.find(EOT)
        if end < 0:
            return texts
        frame, nxt = bytes(buf[:end + 1]), buf.find(SOH, 1, end)
        del buf[:nxt if nxt > 0 else end + 1]
        if nxt > 0 or STX not in frame or ETX not in frame:
            continue
        hex_text = frame[frame.index(STX) + 1:frame.index(ETX)]
        try:
            if int(frame[frame.index(ETX) + 1:-1], 16) == crc16(hex_text):
                texts.append(bytes.fromhex(hex_text.decode()))
        except ValueError:
            pass


def send(master, data):
    try:
        os.write(master, data)
    except BlockingIOError:
        pass  # nobody reads the port: the bytes go nowhere, as on a real line


def find_unit(adr):
    if adr in (SYSTEM["central"], BROADCAST):
        return SYSTEM
    return SYSTEM["outdoor"].get(adr) or SYSTEM["indoor"].get(adr)


def answer(req):
    unit = find_unit(req.da)
    if unit is None:
        return None
    handler = COMMANDS.get(req.com)
    dat = handler(req, unit) if handler else NOT_SUPPORTED
    if dat is None:
        return None
    sa = SYSTEM["central"] if req.da == BROADCAST else req.da
    return TccLink(req.fmt, sa, req.sa, req.cc, req.sda, req.ssa, req.dg, req.com, dat)


def monitor_frames():
    frames = []
    for dg, kind in ((0, "outdoor"), (1, "indoor")):
        for adr, unit in sorted(SYSTEM[kind].items()):
            items = sorted(unit["values"].items()) + [(ITEM_TYPE, unit["type"]), (ITEM_CHECK, unit["check"])]
            dat = b"".join(bytes([item]) + value.to_bytes(2, "big", signed=value < 0) for item, value in items)
            frames.append(TccLink(1, adr, SYSTEM["monitor"]["to"], 0, 0, 0, dg, COM_MONITOR, dat))
    return frames


def check_code(kind, code):
    """The check code text (E03, 2P17, --- for none) as the item value that a unit of kind sends."""
    if code == "---":
        return 0
    number, category, no = int(code[:-3] or 0), CHECK_CATEGORIES.index(code[-3]), int(code[-2:])
    hi, lo = number << 4 | no >> 5, category << 5 | no & 0x1F
    return hi << 8 | lo if kind == "outdoor" else lo << 8 | hi


def control(line, master):
    words = line.split()
    if words[:2] == ["monitor", "on"]:
        SYSTEM["monitor"]["on"] = True
        if len(words) > 2:
            SYSTEM["monitor"]["period"] = float(words[2])
    elif words[:2] == ["monitor", "off"]:
        SYSTEM["monitor"]["on"] = False
    elif words[:1] == ["check"]:
        adr = int(words[1], 16)
        kind = "outdoor" if adr in SYSTEM["outdoor"] else "indoor"
        SYSTEM[kind][adr]["check"] = check_code(kind, words[2])
    elif words[:1] == ["raw"]:
        send(master, bytes.fromhex("".join(words[1:])))


def main():
    master, slave = os.openpty()
    tty.setraw(slave)  # the device end stays open, so the program may close and reopen the port
    os.set_blocking(master, False)
    print(os.ttyname(slave), flush=True)
    buf, ctl, count, next_monitor = bytearray(), b"", 0, 0.0
    while True:
        ready, _, _ = select.select([master, 0], [], [], 0.1)
        if 0 in ready:
            data = os.read(0, 4096)
            if not data:
                return
            *lines, ctl = (ctl + data).split(b"\n")
            for line in lines:
                control(line.decode(), master)
        if master in ready:
            buf += os.read(master, 4096)
            for text in take_frames(buf):
                req = TccLink.parse(text)
                ans = req and answer(req)
                if ans:
                    send(master, adapter_frame(count, ans.to_bytes()))
                    count += 1
        if SYSTEM["monitor"]["on"] and time.monotonic() >= next_monitor:
            next_monitor = time.monotonic() + SYSTEM["monitor"]["period"]
            for frame in monitor_frames():
                send(master, adapter_frame(count, frame.to_bytes()))
                count += 1


if __name__ == "__main__":
    main()
