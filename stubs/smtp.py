#!/usr/bin/env python3
"""Stand-in for a mail server: no mail server is on this machine.

A small SMTP server on 127.0.0.1 (port 2525 by default, as App.config names it) that stores
each message it receives as a file N.eml in a folder (default /tmp/alvoza-posta), the envelope's
recipients first as X-Rcpt-To lines. Usage: python3 stubs/smtp.py [port] [folder]
"""
import os, socketserver, sys

PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 2525
FOLDER = sys.argv[2] if len(sys.argv) > 2 else "/tmp/alvoza-posta"


class Sesija(socketserver.StreamRequestHandler):
    def reply(self, line):
        self.wfile.write((line + "\r\n").encode())

    def handle(self):
        rcpt = []
        self.reply("220 localhost SMTP stand-in")
        while True:
            line = self.rfile.readline()
            if not line:
                return
            cmd = line.decode("utf-8", "replace").strip()
            verb = cmd[:4].upper()
            if verb in ("HELO", "EHLO"):
                self.reply("250 localhost")
            elif verb == "MAIL":
                rcpt = []
                self.reply("250 OK")
            elif verb == "RCPT":
                rcpt.append(cmd.split(":", 1)[1].strip().strip("<>"))
                self.reply("250 OK")
            elif verb == "DATA":
                self.reply("354 End data with <CR><LF>.<CR><LF>")
                data = []
                while True:
                    l = self.rfile.readline()
                    if not l or l in (b".\r\n", b".\n"):
                        break
                    data.append(l[1:] if l.startswith(b"..") else l)
                os.makedirs(FOLDER, exist_ok=True)
                n = len(os.listdir(FOLDER)) + 1
                with open(os.path.join(FOLDER, "%d.eml" % n), "wb") as f:
                    for r in rcpt:
                        f.write(b"X-Rcpt-To: " + r.encode() + b"\r\n")
                    f.write(b"".join(data))
                self.reply("250 OK stored")
            elif verb == "QUIT":
                self.reply("221 Bye")
                return
            else:
                self.reply("250 OK")


socketserver.ThreadingTCPServer.allow_reuse_address = True
with socketserver.ThreadingTCPServer(("127.0.0.1", PORT), Sesija) as server:
    print("SMTP stand-in on 127.0.0.1:%d, messages in %s" % (PORT, FOLDER), flush=True)
    server.serve_forever()
