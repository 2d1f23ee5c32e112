"""Reboots the system after DN setting (41, broadcast). Exit 1 when it is not taken."""
import sys
import spy

sys.exit(0 if spy.status(spy.BROADCAST, spy.COM_REBOOT) == 0 else 1)
