#!/usr/bin/env python3
"""Stand-in for the UMLight download server, which can't be had here: serves a folder on 127.0.0.1.

GET /<component>/tree answers "### files ###", then the repository path of every file under that
component's folder, one a line (404 when the folder is missing). Any other GET /<path> answers that
file's bytes (404 when it is missing or outside the folder).

Usage: download_server.py PORT FOLDER
"""
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import unquote

root = os.path.realpath(sys.argv[2])


def local(path):
    full = os.path.realpath(os.path.join(root, path))
    return full if full.startswith(root + os.sep) else None


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        path = unquote(self.path.split("?")[0]).strip("/")
        component, _, name = path.partition("/")
        if name == "tree":
            folder = local(component)
            if folder is None or not os.path.isdir(folder):
                return self.send_error(404)
            lines = ["### files ###"]
            for current, folders, files in os.walk(folder):
                folders.sort()
                lines += [os.path.relpath(os.path.join(current, f), root).replace(os.sep, "/") for f in sorted(files)]
            body = "\n".join(lines).encode("utf-8")
        else:
            try:
                with open(local(path) or "", "rb") as f:
                    body = f.read()
            except OSError:
                return self.send_error(404)
        self.send_response(200)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
