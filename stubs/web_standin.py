#!/usr/bin/env python3
"""Stand-in web server for 003_selnoMex's web jobs (the product's update site and the online
translator are hosts this machine lacks). Serves on 127.0.0.1 only:
  /update.xml    update document in the layout sytarexWebUpdate reads (current release 2.1.0)
  /setup.exe     the stand-in setup program (setup_standin.cs, built as StubSetup.exe)
  /page.html     a plain page for sytarexWeb.DownloadURL, Title and GetTagsByName
  /translate_t   the translator's page layout that sytarexWeb.Translate reads: the third div
                 holds the text it was sent, marked with the language pair, e.g. "[en|de] Hello"
Requests may come as a proxy (absolute URL) too: point http_proxy at this server so Translate's
fixed public host is answered here.
Usage: python3 web_standin.py [PORT [SETUP_EXE]]   (PORT also from WEB_STANDIN_PORT; 0 = any free
port; SETUP_EXE also from WEB_STANDIN_SETUP). Prints "port N" once it is listening."""
import html
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

UPDATE_XML = """<Update ProductName="selnoMex" ProductVersion="2.1.0" URL="http://127.0.0.1:{port}/setup.exe">
  <Release Version="2.1.0" Date="2026-12-01"><Note>Faster drawing</Note><Note>Fixed printing</Note></Release>
  <Release Version="2.0.0" Date="2026-06-01"><Note>First web release</Note></Release>
</Update>"""

PAGE = """<html><head><title> Stand-in Page </title></head>
<body><!-- <a href="hidden">commented out</a> -->
<a href="one.html">One</a> <a href="two.html">Two</a>
<p>Plain text of the stand-in page.</p></body></html>"""

TRANSLATE = "<html><body><div>menu</div><div>source</div><div>[{pair}] {text}</div></body></html>"


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        if url.path == "/update.xml":
            self.reply(UPDATE_XML.format(port=self.server.server_port).encode(), "text/xml")
        elif url.path == "/setup.exe" and SETUP and os.path.exists(SETUP):
            with open(SETUP, "rb") as f:
                self.reply(f.read(), "application/octet-stream")
        elif url.path == "/page.html":
            self.reply(PAGE.encode(), "text/html")
        elif url.path == "/translate_t":
            q = parse_qs(url.query)
            pair, text = q.get("langpair", [""])[0], q.get("text", [""])[0]
            self.reply(TRANSLATE.format(pair=pair, text=html.escape(text)).encode(), "text/html; charset=utf-8")
        else:
            self.send_error(404)

    def reply(self, body, ctype):
        self.send_response(200)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    port = int(sys.argv[1] if len(sys.argv) > 1 else os.environ.get("WEB_STANDIN_PORT", "8765"))
    SETUP = sys.argv[2] if len(sys.argv) > 2 else os.environ.get("WEB_STANDIN_SETUP")
    server = ThreadingHTTPServer(("127.0.0.1", port), Handler)
    print("port", server.server_port, flush=True)
    server.serve_forever()
