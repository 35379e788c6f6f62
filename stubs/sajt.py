#!/usr/bin/env python3
"""Stand-in for the program's web site www.alvoza.example: the site can't be had here.

The program reaches it through its own proxy setting (Podešavanja: proxy on, server 127.0.0.1,
this port), so its URLs stay as written. It answers
  /UPD/up.php?up=DATE  "Koekude@Koekude" when DATE is not older than the newer database kept
                       in stubs/sajt/baza.xml, else "OK@<site>/UPD/@<program or 0>@<zip>@<new date>"
  /UPD/baza.zip        a zip it builds of that database
  /UPD/Alvoza_novi.exe the program file given with --program
Usage: python3 stubs/sajt.py [--port 8085] [--program FILE] [--503]
--503 answers up.php with 503, as the site does while it updates its database.
"""
import argparse, http.server, io, os, urllib.parse, zipfile
import xml.etree.ElementTree as ET

SAJT = "http://www.alvoza.example"
BAZA = os.path.join(os.path.dirname(os.path.abspath(__file__)), "sajt", "baza.xml")

p = argparse.ArgumentParser()
p.add_argument("--port", type=int, default=8085)
p.add_argument("--program")
p.add_argument("--503", dest="zauzet", action="store_true")
args = p.parse_args()


class Sajt(http.server.BaseHTTPRequestHandler):
    def posalji(self, telo, tip="text/plain"):
        self.send_response(200)
        self.send_header("Content-Type", tip)
        self.send_header("Content-Length", str(len(telo)))
        self.end_headers()
        self.wfile.write(telo)

    def do_GET(self):
        url = urllib.parse.urlparse(self.path)
        if url.path == "/UPD/up.php":
            if args.zauzet:
                self.send_error(503)
                return
            up = urllib.parse.parse_qs(url.query).get("up", [""])[0]
            novi = ET.parse(BAZA).getroot().find("datum/dat").text
            if up >= novi:
                odgovor = "Koekude@Koekude"
            else:
                program = SAJT + "/UPD/Alvoza_novi.exe" if args.program else "0"
                odgovor = "@".join(["OK", SAJT + "/UPD/", program, SAJT + "/UPD/baza.zip", novi])
            self.posalji(odgovor.encode())
        elif url.path == "/UPD/baza.zip":
            zip = io.BytesIO()
            with zipfile.ZipFile(zip, "w", zipfile.ZIP_DEFLATED) as z:
                z.write(BAZA, "baza.xml")
            self.posalji(zip.getvalue(), "application/zip")
        elif url.path == "/UPD/Alvoza_novi.exe" and args.program:
            with open(args.program, "rb") as f:
                self.posalji(f.read(), "application/octet-stream")
        else:
            self.send_error(404)


http.server.ThreadingHTTPServer.allow_reuse_address = True
server = http.server.ThreadingHTTPServer(("127.0.0.1", args.port), Sajt)
print("site stand-in on 127.0.0.1:%d" % args.port, flush=True)
server.serve_forever()
