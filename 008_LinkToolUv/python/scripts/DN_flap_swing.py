"""Swings the flaps (sw "on") or stops them ("off") of the units in adrs (45); a name (ALL, IN_ALL, OUT_ALL) in adrs
addresses every indoor unit at once. Exit 1 when a unit does not take it."""
import sys
import spy

on = [1 if spy.get("sw") == "on" else 0]
results = [spy.status(adr if isinstance(adr, int) else spy.BROADCAST, spy.COM_FLAP_SWING, on)
           for adr in spy.get_json("adrs")]
sys.exit(0 if all(r == 0 for r in results) else 1)
