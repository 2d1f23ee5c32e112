"""Run mode (HEAT, COOL, BLOW, DRY, AUTO) of the indoor units in adrs (31). Out: results (0 = set)."""
import spy

spy.set_each(spy.COM_RC_MODE, spy.values(spy.MODES.index(spy.get("mode"))))
