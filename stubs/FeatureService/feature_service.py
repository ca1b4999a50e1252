#!/usr/bin/env python3
"""Stand-in for the maker's feature service (https://services.bratetro.example/FeatureService/1.0/
Feature.aspx), which this machine cannot reach: an HTTPS server for the calls WinLaunch makes.

  m=feature          records the feature used (i, f, v and the optional d)
  m=option           records the installation attribute (i, a, v) and answers Success
  m=exceptionReport  records the posted report (t, ts, me, s, i, v, e, os, ov, l and p, the
                     parent's key for an inner exception) and answers Success
  m=license          records the request and always refuses it

Each request it accepts or refuses is appended to the record file as one JSON line
{"time", "m", "fields", "success"}. Replies are the JSON that AjaxResult reads: Success, Message.
Python 3's standard library only; start it with start.sh (hosts entry, certificate, trust).
"""
import argparse
import datetime
import json
import ssl
import threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qsl, urlsplit

PATH = "/FeatureService/1.0/Feature.aspx"

# The fields each call must carry, as FeatureService sends them.
REQUIRED = {
    "feature": ("i", "f", "v"),
    "option": ("i", "a", "v"),
    "exceptionReport": ("t", "me", "i", "v", "e"),
}


class Handler(BaseHTTPRequestHandler):
    record_file = None
    lock = threading.Lock()

    def do_GET(self):
        self.handle_call(b"")

    def do_POST(self):
        self.handle_call(self.rfile.read(int(self.headers.get("Content-Length") or 0)))

    def handle_call(self, body):
        url = urlsplit(self.path)
        if url.path.lower() != PATH.lower():
            return self.reply(404, False, "Not found: %s" % url.path)
        fields = dict(parse_qsl(url.query, keep_blank_values=True))
        fields.update(parse_qsl(body.decode("ascii", "replace"), keep_blank_values=True))
        method = fields.pop("m", "")

        if method == "license":
            success, message = False, "The licence could not be validated."
        elif method in REQUIRED:
            missing = [name for name in REQUIRED[method] if not fields.get(name)]
            success = not missing
            message = "Missing: %s" % ", ".join(missing) if missing else "Recorded %s." % method
        else:
            return self.reply(400, False, "Unknown method: %s" % method)

        self.record(method, fields, success)
        self.reply(200, success, message)

    def record(self, method, fields, success):
        line = json.dumps({"time": datetime.datetime.now().isoformat(), "m": method,
                           "fields": fields, "success": success})
        with self.lock, open(self.record_file, "a", encoding="utf-8") as f:
            f.write(line + "\n")

    def reply(self, status, success, message):
        data = json.dumps({"Success": success, "Message": message}).encode("ascii")
        self.send_response(status)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("--port", type=int, default=443)
    parser.add_argument("--cert", required=True, help="PEM certificate for services.bratetro.example")
    parser.add_argument("--key", required=True, help="its PEM private key")
    parser.add_argument("--record", required=True, help="file the calls are appended to (JSON lines)")
    args = parser.parse_args()

    Handler.record_file = args.record
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.load_cert_chain(args.cert, args.key)
    server.socket = context.wrap_socket(server.socket, server_side=True)
    print("Feature service stand-in on https://127.0.0.1:%d%s, recording to %s"
          % (args.port, PATH, args.record), flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
