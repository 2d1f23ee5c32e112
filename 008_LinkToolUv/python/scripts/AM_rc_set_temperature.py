"""Set temperatures st, stc (cool) and sth (heat) for the run mode mode of the indoor units in adrs (33). Out: results."""
import spy

spy.set_each(spy.COM_RC_TEMP, spy.values(spy.MODES.index(spy.get("mode")), spy.get("st"), spy.get("stc"), spy.get("sth")))
