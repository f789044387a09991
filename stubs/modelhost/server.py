#!/usr/bin/env python3
"""Stand-in for the online model service (api.modelhost.example), which cannot be had here.

A small HTTP server on 127.0.0.1 that answers the two requests the program makes; the program and
the tests reach it as an HTTP proxy (http_proxy=http://127.0.0.1:PORT), so the URLs in the code
stay as they are:
  POST /MaxScript/getModelCateGoryListByModelType -> {"status": "1", "data": categories.json}
  POST /MaxScriptTest/getScriptNewVersion (version_num) -> status "1" when version.json holds a
       newer version than the one posted, else "0"
Anything else is 404.

Usage: python3 server.py [PORT]   (PORT 0 picks a free port; the port in use is printed first)
"""
import json
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

HERE = os.path.dirname(os.path.abspath(__file__))


def load(name):
    with open(os.path.join(HERE, name), encoding='utf-8') as f:
        return json.load(f)


def version_key(text):
    """'2.1.10' -> (2, 1, 10); a part that is not a number counts as 0."""
    return tuple(int(p) if p.isdigit() else 0 for p in text.strip().split('.'))


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        # Through a proxy the request line carries the whole URL; only its path is used.
        path = urlsplit(self.path).path
        length = int(self.headers.get('Content-Length') or 0)
        form = parse_qs(self.rfile.read(length).decode('utf-8'))
        if path == '/MaxScript/getModelCateGoryListByModelType':
            body = {'status': '1', 'data': load('categories.json')}
        elif path == '/MaxScriptTest/getScriptNewVersion':
            posted = form.get('version_num', [''])[0]
            newest = load('version.json')['version_num']
            body = {'status': '1' if version_key(newest) > version_key(posted) else '0'}
        else:
            self.send_error(404)
            return
        data = json.dumps(body).encode('ascii')
        self.send_response(200)
        self.send_header('Content-Type', 'application/json')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        self.send_error(404)


def main():
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8765
    server = ThreadingHTTPServer(('127.0.0.1', port), Handler)
    print(server.server_address[1], flush=True)
    server.serve_forever()


if __name__ == '__main__':
    main()
