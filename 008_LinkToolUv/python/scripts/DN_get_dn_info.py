"""DN information of the unit adr (42). Out: info_list [{dn, pm, ul, ll, signed}]. Exit 1 when the unit does not answer."""
import sys
import spy

answer = spy.request(int(spy.get("adr")), spy.COM_DN_INFO)
if answer is None:
    sys.exit(1)
dat = answer["DATA"]
spy.put("info_list", [{"dn": int.from_bytes(dat[i:i + 2], "big"), "pm": dat[i + 2],
                       "ul": int.from_bytes(dat[i + 3:i + 5], "big", signed=True),
                       "ll": int.from_bytes(dat[i + 5:i + 7], "big", signed=True), "signed": dat[i + 7]}
                      for i in range(0, len(dat) - 7, 8)])
