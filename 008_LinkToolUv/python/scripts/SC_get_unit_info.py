"""Unit information of every unit in out_adrs and in_adrs (20): the answers go into the traffic log.
Exit 1 when a unit does not answer."""
import sys
import spy

missing = [adr for adr in spy.get_json("out_adrs") + spy.get_json("in_adrs")
           if spy.request(adr, spy.COM_UNIT_INFO) is None]
if missing:
    spy.msg("no unit information from %s" % missing)
sys.exit(1 if missing else 0)
