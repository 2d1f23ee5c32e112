"""Manual fixed run (limit time, PMV openings, SV valves) of the outdoor units in adrs (60), PMVkinds as the unit's
PMV kinds. Out: params (UvCommand.ManualFixRunParam per unit). Exit 1 when a unit does not answer."""
import sys
import spy

kinds = bytes([spy.pmv_kinds()])
answers = [spy.request(adr, spy.COM_MANUAL_READ, kinds) for adr in spy.get_json("adrs")]
if any(answer is None or len(answer["DATA"]) != len(spy.MANUAL_KEYS) for answer in answers):
    sys.exit(1)
spy.put("params", [dict(zip(spy.MANUAL_KEYS, answer["DATA"])) for answer in answers])
