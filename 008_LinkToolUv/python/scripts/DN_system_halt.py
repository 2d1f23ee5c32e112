"""Halts the system for DN setting (40, broadcast). Exit 1 when it is not taken."""
import sys
import spy

sys.exit(0 if spy.status(spy.BROADCAST, spy.COM_HALT) == 0 else 1)
