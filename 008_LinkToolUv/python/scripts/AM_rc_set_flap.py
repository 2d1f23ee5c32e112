"""Flap (SWING, F1..F5) for the run mode mode of the indoor units in adrs (34). Out: results (0 = set)."""
import spy

flaps = ["SWING", "F1", "F2", "F3", "F4", "F5"]
spy.set_each(spy.COM_RC_FLAP, spy.values(spy.MODES.index(spy.get("mode")), flaps.index(spy.get("flap"))))
