#!/usr/bin/env python3
"""Stand-in for the IZAPI job service that MelmeRia's job list (frmAPI) reads.

Not IZAPI: a small HTTP server on 127.0.0.1 that answers GET /jobs with the JSON in JOBS_FILE,
read again on each request ({"version": ..., "jobs": [...]}, see src/MelmeRia/Forms/IZAPI.cs);
anything else is 404. The Authorization header is accepted as it is sent.

usage: python3 stubs/izapi.py JOBS_FILE [PORT]     (port 3434 by default)
"""
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit


class JobsHandler(BaseHTTPRequestHandler):
    def do_GET(self):
        if urlsplit(self.path).path.rstrip("/") != "/jobs":
            self.send_error(404)
            return
        with open(sys.argv[1], "rb") as f:
            data = f.read()
        self.send_response(200)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[2]) if len(sys.argv) > 2 else 3434), JobsHandler).serve_forever()
