#!/usr/bin/env python3
# Stand-in for the VoiceRSS text-to-speech server, which can't be had here: a small HTTP server on
# loopback, reached as the game's proxy (http_proxy), so the game's URL stays as written. It speaks the
# request's src text with espeak-ng in the hl voice, encodes it as MP3 with lame and answers audio/mpeg.
# Usage: server.py PORT
import subprocess
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, urlparse


class Speech(BaseHTTPRequestHandler):
    def do_GET(self):
        query = parse_qs(urlparse(self.path).query)
        text = query.get('src', [''])[0]
        wave = subprocess.run(['espeak-ng', '-v', query.get('hl', ['en-us'])[0], '--stdout', text],
                              capture_output=True, check=True).stdout
        mp3 = subprocess.run(['lame', '--quiet', '-m', 'm', '--resample', '44.1', '-', '-'],
                             input=wave, capture_output=True, check=True).stdout
        print('voice server: spoke "%s" (%d bytes of MP3)' % (text, len(mp3)), flush=True)
        self.send_response(200)
        self.send_header('Content-Type', 'audio/mpeg')
        self.send_header('Content-Length', str(len(mp3)))
        self.end_headers()
        self.wfile.write(mp3)

    def log_message(self, format, *args):
        pass


HTTPServer(('127.0.0.1', int(sys.argv[1])), Speech).serve_forever()
