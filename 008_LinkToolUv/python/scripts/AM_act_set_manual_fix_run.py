"""Sets the manual fixed run params[i] (UvCommand.ManualFixRunParam) of the outdoor unit adrs[i] (61), PMVkinds as the
unit's PMV kinds. Out: results (0 = set)."""
import spy

kinds = bytes([spy.pmv_kinds()])
spy.put("results", [spy.status(adr, spy.COM_MANUAL_SET, kinds + bytes(param[key] for key in spy.MANUAL_KEYS))
                    for adr, param in zip(spy.get_json("adrs"), spy.get_json("params"))])
