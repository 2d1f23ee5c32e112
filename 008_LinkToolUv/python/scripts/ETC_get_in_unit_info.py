"""Information of the indoor units in in_adrs (20). Out: info_list ({type, type_text, version, serial_num}, {} = no answer)."""
import spy

spy.put("info_list", [spy.unit_info(adr) for adr in spy.get_json("in_adrs")])
