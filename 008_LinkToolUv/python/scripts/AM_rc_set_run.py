"""Remote-control run (on_off "on") or stop of the indoor units in adrs (30). Out: results (0 = set)."""
import spy

spy.set_each(spy.COM_RC_RUN, spy.values(spy.get("on_off") == "on"))
