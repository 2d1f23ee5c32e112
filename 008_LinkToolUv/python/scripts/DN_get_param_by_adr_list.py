"""Reads DN dn of every unit in adrs (43). Out: pm_list (hex strings, "" = no value)."""
import spy

dn = int(spy.get("dn"))
spy.put("pm_list", [spy.read_dn(adr, dn) for adr in spy.get_json("adrs")])
