"""Information of the outdoor units in out_adrs (20). Out: info_list ({type, type_text, version, serial_num}, {} = no answer)."""
import spy

spy.put("info_list", [spy.unit_info(adr) for adr in spy.get_json("out_adrs")])
