"""Test run (on_off "on") or its end of the indoor units in adrs (35). Out: results (0 = set)."""
import spy

spy.set_each(spy.COM_RC_TEST_RUN, spy.values(spy.get("on_off") == "on"))
