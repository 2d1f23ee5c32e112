"""Compressor operating time reset: compressor comp (1, 2) of the outdoor units in adrs (62). Out: results (0 = reset)."""
import spy

spy.set_each(spy.COM_RESET_COMP_TIME, bytes([int(spy.get("comp"))]))
