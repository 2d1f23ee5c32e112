"""Writes pm_list[i] (hex) to DN dn_list[i] of the unit adr (44). Out: results (0 = written)."""
import spy

adr = int(spy.get("adr"))
spy.put("results", [spy.write_dn(adr, dn, pm) for dn, pm in zip(spy.get_json("dn_list"), spy.get_json("pm_list"))])
