"""Writes pm (hex) to DN dn of every unit in adrs (44). Out: results (0 = written)."""
import spy

dn, pm = int(spy.get("dn")), spy.get("pm")
spy.put("results", [spy.write_dn(adr, dn, pm) for adr in spy.get_json("adrs")])
