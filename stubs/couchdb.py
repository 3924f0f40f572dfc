#!/usr/bin/env python3
"""Stand-in for the central CouchDB server that MelmeRia reads and writes (IZLoop).

Not CouchDB: a small HTTP server on 127.0.0.1:5984 that keeps each document as a JSON file
DATA_DIR/{db}/{doc}.json (the doc part may hold more path after the db).
  GET          the stored document, or 404 {"error":"not_found"}
  PUT / POST   stores the JSON body with "_id" and a new "_rev" ("N-" and a short hash, N one
               more than the stored one) and answers 201 {"ok":true,"id":...,"rev":...}
The Authorization header is accepted as it is sent.

usage: python3 stubs/couchdb.py [DATA_DIR]     (default: stubs/couchdb-data beside this file)
"""
import hashlib
import json
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import unquote, urlsplit

DATA_DIR = sys.argv[1] if len(sys.argv) > 1 else os.path.join(os.path.dirname(os.path.abspath(__file__)), "couchdb-data")


class CouchHandler(BaseHTTPRequestHandler):
    def document(self):
        parts = [p for p in unquote(urlsplit(self.path).path).split("/") if p]
        if len(parts) < 2:
            return None, None
        return "/".join(parts[1:]), os.path.join(DATA_DIR, *parts[:-1], parts[-1] + ".json")

    def answer(self, status, body):
        data = json.dumps(body).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        doc_id, path = self.document()
        if path is None or not os.path.isfile(path):
            return self.answer(404, {"error": "not_found", "reason": "missing"})
        with open(path, encoding="utf-8") as f:
            self.answer(200, json.load(f))

    def do_PUT(self):
        doc_id, path = self.document()
        if path is None:
            return self.answer(400, {"error": "bad_request", "reason": "no document id"})
        try:
            body = json.loads(self.rfile.read(int(self.headers.get("Content-Length", 0))) or b"null")
        except ValueError:
            return self.answer(400, {"error": "bad_request", "reason": "invalid UTF-8 JSON"})
        if not isinstance(body, dict):
            return self.answer(400, {"error": "bad_request", "reason": "document must be a JSON object"})
        generation = 0
        if os.path.isfile(path):
            with open(path, encoding="utf-8") as f:
                generation = int(str(json.load(f).get("_rev", "0-")).split("-")[0] or 0)
        body["_id"] = doc_id
        body.pop("_rev", None)
        rev = "%d-%s" % (generation + 1, hashlib.md5(json.dumps(body, sort_keys=True).encode("utf-8")).hexdigest()[:8])
        body["_rev"] = rev
        os.makedirs(os.path.dirname(path), exist_ok=True)
        with open(path, "w", encoding="utf-8") as f:
            json.dump(body, f, indent=2)
        self.answer(201, {"ok": True, "id": doc_id, "rev": rev})

    do_POST = do_PUT


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", 5984), CouchHandler).serve_forever()
