"""Reads every DN in dn_list of the unit adr (43). Out: pm_list (hex strings, "" = no value)."""
import spy

adr = int(spy.get("adr"))
spy.put("pm_list", [spy.read_dn(adr, dn) for dn in spy.get_json("dn_list")])
