#!/usr/bin/env python3
# Stand-in for the public-IP lookup service that frmMain downloads (DOWNLOAD_URL): answers
# GET /tools/ip.php with the address the request came from, as plain text, and 404 otherwise.
# It also serves as the program's HTTP proxy, so a request for the full URL is answered too.
# Usage: python3 stubs/ip_service.py [PORT]   (listens on 127.0.0.1, port 8080 by default)
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlsplit


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        if urlsplit(self.path).path != "/tools/ip.php":
            self.send_error(404)
            return
        body = self.client_address[0].encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


port = int(sys.argv[1]) if len(sys.argv) > 1 else 8080
HTTPServer(("127.0.0.1", port), Handler).serve_forever()
