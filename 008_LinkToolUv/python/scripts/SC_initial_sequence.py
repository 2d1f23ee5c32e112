"""Initial sequence: finds the central address (83), then the outdoor (1B) and indoor (0E) unit addresses.
Out: result (0 done, -1 no link, -2 answer in another format, -3/-4/-5 no answer to 83/1B/0E), cent_adr, out_adrs, in_adrs."""
import spy


def ask(da, com):
    answer = spy.request(da, com)
    if answer is not None and (answer["Format"] != "NEW" or len(answer["DATA"]) % 2):
        raise ValueError
    return answer


def initial_sequence():
    try:
        central = ask(spy.BROADCAST, spy.COM_CENTRAL_ADR)
        if central is None or len(central["DATA"]) != 2:
            return -3
        cent_adr = spy.addresses(central["DATA"])[0]
        outdoor = ask(cent_adr, spy.COM_OUT_ADRS)
        if outdoor is None:
            return -4
        indoor = ask(cent_adr, spy.COM_IN_ADRS)
        if indoor is None:
            return -5
    except spy.LinkError:
        return -1
    except ValueError:
        return -2
    spy.put("cent_adr", str(cent_adr))
    spy.put("out_adrs", spy.addresses(outdoor["DATA"]))
    spy.put("in_adrs", spy.addresses(indoor["DATA"]))
    return 0


spy.put("result", str(initial_sequence()))
