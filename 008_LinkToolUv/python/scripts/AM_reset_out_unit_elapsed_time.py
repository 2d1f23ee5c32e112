"""Elapsed operating time reset of the outdoor units in adrs (63). Out: results (0 = reset)."""
import spy

spy.set_each(spy.COM_RESET_ELAPSED_TIME, b"")
