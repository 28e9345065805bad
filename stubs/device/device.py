#!/usr/bin/python3
"""Stand-in for the DC paperless recorder (a device that can't be had here), run on 127.0.0.1.

It answers what the PC programs send to a recorder:
  - Modbus/TCP on 502, function 4 (read input registers): clock, status words, values,
    tags, units, scales, alarm set points and types of 18 channels, computed per request;
  - remote-display login on 505 (50 bytes "user:password", zero padded; answers 55 AA 01 when
    they match a user below, 55 AA 00 otherwise) and disconnect on 506;
  - FTP on 21 (pyftpdlib) over a copy of the folder tree in root/ (made afresh in
    /tmp/dc-device at each start, so uploads and deletes leave root/ as it is): backslash paths and
    DOS-style LIST lines, as the recorder gives them.

Users (FTP and login): admin / admin, user / 1234.
Start: sudo /usr/bin/python3 stubs/device/device.py   (ports below 1024 need root)
       --parent PID ends the device when process PID is gone (used by tests/Device.cs).
"""
import math
import os
import shutil
import socketserver
import struct
import sys
import tempfile
import threading
import time
from datetime import datetime

from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.filesystems import AbstractedFS
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer

HOST = "127.0.0.1"
USERS = {"admin": "admin", "user": "1234"}
CHANNELS = 18
HERE = os.path.dirname(os.path.abspath(__file__))
FOLDERS = ["USB HD", "USB HD2", "CF Card", "SD Card/Activity", "SD Card/Sounds", "SD Card/LOG"]


# ---- Modbus/TCP (port 502) ----

def value(ch, now):
    """Channel ch's reading at time now: a slow wave between 10 and 90."""
    return round(50 + 40 * math.sin(now / 30.0 + ch * 0.35), 2)


def floats(vals):
    """Each float as two big-endian registers, low word first."""
    out = b""
    for v in vals:
        hi, lo = struct.unpack(">HH", struct.pack(">f", v))
        out += struct.pack(">HH", lo, hi)
    return out


def words(vals):
    return b"".join(struct.pack(">H", v) for v in vals)


def texts(vals):
    return b"".join(v.encode("ascii")[:8].ljust(8, b" ") for v in vals)


def clock(now):
    t = datetime.fromtimestamp(now)
    ms = ((t.hour * 60 + t.minute) * 60 + t.second) * 1000 + t.microsecond // 1000
    return struct.pack(">II", ms, t.toordinal() - 1)


SCALES = {0x116D: 0.0, 0x11D1: 50.0, 0x1235: 100.0}          # low, mid, high
SET_POINTS = {0x1299 + 100 * k: 90.0 - 20 * k for k in range(5)}  # alarm 1-5: 90, 70, 50, 30, 10
ALARM_TYPES = {0x0C54 + 100 * k: k % 2 + 1 for k in range(5)}    # alarm 1-5 types


def block(addr, count, now):
    """Data for a read of count items at addr (an item is one channel's value), or None."""
    n = min(count, CHANNELS)
    chans = range(n)
    if addr == 0x1770:      # clock, statuses, values
        return clock(now) + words([0] * CHANNELS) + floats([value(c, now) for c in range(CHANNELS)])
    if addr == 0x112D:
        return clock(now)
    if addr == 0x1109:
        return floats([value(c, now) for c in chans])
    if addr == 0x0BF0:
        return words([0] * n)
    if addr == 0x1004:
        return texts(["CH%02d" % (c + 1) for c in chans])
    if addr == 0x0FA0:
        return texts(["DegC" if c % 2 == 0 else "%" for c in chans])
    if addr in SCALES:
        return floats([SCALES[addr]] * n)
    if addr in SET_POINTS:
        return floats([SET_POINTS[addr]] * n)
    if addr in ALARM_TYPES:
        return words([ALARM_TYPES[addr]] * n)
    return None


def read_exact(sock, n):
    data = b""
    while len(data) < n:
        part = sock.recv(n - len(data))
        if not part:
            return None
        data += part
    return data


class Modbus(socketserver.BaseRequestHandler):
    def handle(self):
        while True:
            head = read_exact(self.request, 7)
            if head is None:
                return
            tid, proto, length, unit = struct.unpack(">HHHB", head)
            pdu = read_exact(self.request, length - 1)
            if pdu is None:
                return
            data = None
            if pdu[0] == 4 and len(pdu) >= 5:
                addr, count = struct.unpack(">HH", pdu[1:5])
                data = block(addr, count, time.time())
            if data is None:
                reply = bytes([pdu[0] | 0x80, 2 if pdu[0] == 4 else 1])
            else:
                reply = bytes([4, len(data)]) + data
            self.request.sendall(struct.pack(">HHHB", tid, proto, len(reply) + 1, unit) + reply)


# ---- remote-display login (505) and disconnect (506) ----

class Login(socketserver.BaseRequestHandler):
    def handle(self):
        data = read_exact(self.request, 50)
        if data is None:
            return
        user, _, password = data.split(b"\0")[0].decode("latin-1").partition(":")
        ok = USERS.get(user) == password
        self.request.sendall(b"\x55\xAA\x01" if ok else b"\x55\xAA\x00")


class Disconnect(socketserver.BaseRequestHandler):
    def handle(self):
        self.request.recv(50)


# ---- FTP (21) ----

class RecorderFS(AbstractedFS):
    """Backslash paths, and LIST lines in the DOS form "MM-dd-yy  hh:mmAM  <DIR>|size name"."""

    def ftpnorm(self, ftppath):
        return AbstractedFS.ftpnorm(self, ftppath.replace("\\", "/"))

    def format_list(self, basedir, listing, ignore_err=True):
        for name in listing:
            try:
                st = os.stat(os.path.join(basedir, name))
            except OSError:
                continue
            stamp = time.strftime("%m-%d-%y  %I:%M%p", time.localtime(st.st_mtime))
            size = "      <DIR>         " if os.path.isdir(os.path.join(basedir, name)) else "%20d" % st.st_size
            yield ("%s %s %s\r\n" % (stamp, size, name)).encode("utf8")


def ftp_server(root):
    auth = DummyAuthorizer()
    for user, password in USERS.items():
        auth.add_user(user, password, root, perm="elradfmw")
    handler = type("RecorderFTP", (FTPHandler,), {
        "authorizer": auth, "abstracted_fs": RecorderFS, "auth_failed_timeout": 0.1,
        "banner": "DC recorder FTP ready."})
    return FTPServer((HOST, 21), handler)


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


def main():
    args = sys.argv[1:]
    parent = int(args[args.index("--parent") + 1]) if "--parent" in args else None
    root = os.path.join(tempfile.gettempdir(), "dc-device")   # a fresh copy at each start
    shutil.rmtree(root, ignore_errors=True)
    shutil.copytree(os.path.join(HERE, "root"), root)
    for folder in FOLDERS:
        os.makedirs(os.path.join(root, folder), exist_ok=True)
    os.chdir(root)   # pyftpdlib reads the working folder; the starter's may go away
    servers = [Server((HOST, 502), Modbus), Server((HOST, 505), Login), Server((HOST, 506), Disconnect)]
    ftp = ftp_server(root)
    for s in servers:
        threading.Thread(target=s.serve_forever, daemon=True).start()
    threading.Thread(target=ftp.serve_forever, daemon=True).start()
    print("DC recorder stand-in on %s: FTP 21, Modbus 502, login 505/506; files in %s" % (HOST, root), flush=True)
    while True:
        time.sleep(1)
        if parent is not None:
            try:
                os.kill(parent, 0)
            except ProcessLookupError:
                return


if __name__ == "__main__":
    main()
