"""Service-data instruction to the central address cent_adr (21); first_send "1" on the first one.
The units then send their monitoring frames. Exit 1 when the central does not take it."""
import sys
import spy

sys.exit(0 if spy.status(int(spy.get("cent_adr")), spy.COM_SERVICE_DATA, [int(spy.get("first_send"))]) == 0 else 1)
