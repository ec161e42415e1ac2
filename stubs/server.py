#!/usr/bin/env python3
"""Stand-in for the game's servers (not rebuilt here): the contest server (POST /submit) and the
push-notification server (POST /android_devices/add). It keeps the players and devices it is sent
in memory, prints each request and answers 200 with what it recorded.
Usage: python3 stubs/server.py 8765   (listens on 127.0.0.1)"""
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

players = {}
devices = {}


def first(fields, name):
    return fields.get(name, [""])[0]


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def do_POST(self):
        url = urlsplit(self.path)
        length = int(self.headers.get("Content-Length") or 0)
        body = self.rfile.read(length).decode("utf-8")
        if url.path == "/submit":
            self.submit(parse_qs(body, keep_blank_values=True))
        elif url.path == "/android_devices/add":
            self.add_device(parse_qs(url.query, keep_blank_values=True))
        else:
            self.answer(404, "no such page: " + url.path)

    def submit(self, form):
        mode = first(form, "contestMode")
        player_id = first(form, "googleId")
        if mode == "register":
            players[player_id] = {name: values[0] for name, values in form.items()}
            self.answer(200, "registered player %s (%s, %s)" % (first(form, "googleName"), player_id, first(form, "emailAddress")))
        elif mode == "update_pns" and player_id in players:
            players[player_id]["registration_id"] = first(form, "registration_id")
            self.answer(200, "updated player %s with registration id %s" % (player_id, first(form, "registration_id")))
        elif mode == "update_pns":
            self.answer(404, "no player %s to update" % player_id)
        else:
            self.answer(400, "unknown contestMode: " + mode)

    def add_device(self, query):
        registration_id = first(query, "registration_id")
        if not registration_id:
            self.answer(400, "no registration_id")
            return
        devices[registration_id] = {name: values[0] for name, values in query.items()}
        self.answer(200, "added device %s (app %s, version %s, %s)" % (registration_id, first(query, "app_id"),
                                                                   first(query, "app_version"), first(query, "apns_env")))

    def answer(self, status, text):
        print("%s %s -> %d %s" % (self.command, self.path, status, text), flush=True)
        data = text.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, format, *args):
        pass


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
