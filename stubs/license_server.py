#!/usr/bin/env python3
"""Stand-in for the web licence / update server of Link Tool UV (not the real service).

It answers, on 127.0.0.1 only, the four POST endpoints that WebActivationController calls,
in the controller's JSON format, and it ALWAYS REFUSES: registration is refused, the
licence check answers "Refused" (datastatusflg 9), no update is offered and downloads are
refused. There is no approved path.

    python3 stubs/license_server.py [--port N]     (0 = a free port; the port is printed)

Point the library at it with LINKTOOLUV_LICENSE_SERVER=http://127.0.0.1:N
"""
import argparse
import json
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

REFUSED = "Refused by the stand-in licence server: no licence is granted."

ANSWERS = {
    "/ts/regist": (200, {"status": 0, "message": REFUSED, "registrationid": ""}),
    "/ts/datacheck/updateinfo": (200, {"status": 1, "authority": 0, "datastatusflg": 9,
                                       "expirationdate": "", "appregion": "", "UpdateInfos": []}),
    "/ts/datacheck/version": (200, {"status": 0, "expirationdate": "", "applications": []}),
    "/ts/download": (403, {"status": 0, "message": REFUSED}),
}


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        try:
            request = json.loads(body)
            ok = isinstance(request, dict) and "key" in request
        except ValueError:
            ok = False
        if self.path not in ANSWERS:
            code, answer = 404, {"status": 0, "message": "unknown endpoint"}
        elif not ok:
            code, answer = 400, {"status": 0, "message": "the request is not a JSON object with a key"}
        else:
            code, answer = ANSWERS[self.path]
        data = json.dumps(answer).encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, fmt, *args):
        pass


def main():
    parser = argparse.ArgumentParser(description="Refusing stand-in licence server")
    parser.add_argument("--port", type=int, default=0)
    server = ThreadingHTTPServer(("127.0.0.1", parser.parse_args().port), Handler)
    print(f"listening on http://127.0.0.1:{server.server_address[1]}", flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
