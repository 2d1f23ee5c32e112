"""Writes pm_list[i] (hex) to DN dn of the unit adrs[i] (44). Out: results (0 = written)."""
import spy

dn = int(spy.get("dn"))
spy.put("results", [spy.write_dn(adr, dn, pm) for adr, pm in zip(spy.get_json("adrs"), spy.get_json("pm_list"))])
