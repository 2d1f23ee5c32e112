"""Fan speed wind_speed and fan shift fan_shift for the run mode mode of the indoor units in adrs (32). Out: results."""
import spy

spy.set_each(spy.COM_RC_FAN, spy.values(spy.MODES.index(spy.get("mode")), spy.get("wind_speed"), spy.get("fan_shift")))
