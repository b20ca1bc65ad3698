#!/usr/bin/env python3
"""Stand-in for the SMS gateway the client talks to (stubs/JxtServer).

The real gateway can't be had. This small server speaks the byte protocol that
src/Business/JXTMessageByte.cs writes and JXTServerResponse.cs reads, on 127.0.0.1,
and answers every command from its own state in a data folder:

  state.json      accounts (password or token, state, balances in fen, signature, flags,
                  recharges), notice texts, agent text, version settings, size info
  submitted.jsonl one line per submitted SMS/MMS the gateway took (MMS files in mms/)
  inbound.jsonl   inbound SMS waiting for an account: a test or tester appends lines
                  {"account": "...", "mobile": "...", "text": "...", "time": "yyyyMMddHHmmss"}

Billing: every balance starts at 0; only the recharge command below credits an account.
Text on the wire is GBK (code page 936), as Encoding.Default is on the Chinese Windows the
client was written for (and under Mono with LC_ALL=zh_CN.GBK); the data files are UTF-8.

  jxtserver.py serve    --data DIR [--port 8000] [--parent PID]
                        (port 0: a free one; the first line printed is "listening 127.0.0.1:PORT";
                         with --parent it exits when that process is gone)
  jxtserver.py add      --data DIR ACCOUNT PASSWORD
  jxtserver.py recharge --data DIR ACCOUNT SMS_YUAN [MMS_YUAN]
  jxtserver.py inbound  --data DIR ACCOUNT MOBILE TEXT [yyyyMMddHHmmss]
  jxtserver.py set      --data DIR ACCOUNT KEY=VALUE...   (state, signature, sound, imagetext)
  jxtserver.py set      --data DIR - KEY=VALUE...         (notice, notice_mms, agent, version.latest)
"""
import argparse, fcntl, hashlib, json, math, os, socket, socketserver, struct, sys, threading, time
from contextlib import contextmanager

ENC = "utf-8"
WIRE = "gbk"
OK, PARAM, AUTH, NOBALANCE = 0, 101, 102, 103
DEFAULT_STATE = {
    "accounts": {"test": {"password": "123456"}},
    "notice": "欢迎使用本机短信网关。",
    "notice_mms": "欢迎使用本机彩信网关。",
    "agent": "服务商：本机网关",
    # Version check: latest -> up to date; auto_update version -> update file offered;
    # manual_update -> "版本无法自动升级！"; anything else -> "未知版本！".
    "version": {"latest": "3.0.1.1001", "auto_update": {}, "manual_update": []},
    "sizeinfo": [70, 65, 300, 0],     # cmd 41: four u32 values
    "longsms": [1, 65],               # cmd 18: supported flag, segment length
    "licence_keys": [],
    "sms_len": 70, "long_segment": 65, "sms_cost_fen": 10, "mms_cost_fen": 50,
}
ACCOUNT_DEFAULTS = {"state": 2, "sms_fen": 0, "mms_fen": 0, "signature": "", "sound": 0,
                    "imagetext": 0, "recharges": []}
_lock = threading.Lock()


def token(password):
    return hashlib.md5(password.encode(WIRE)).hexdigest().upper()


@contextmanager
def locked_state(data, write=True):
    """Loads state.json under a file lock (shared with the command-line helpers)."""
    os.makedirs(data, exist_ok=True)
    with _lock, open(os.path.join(data, ".lock"), "w") as lk:
        fcntl.flock(lk, fcntl.LOCK_EX)
        path = os.path.join(data, "state.json")
        if os.path.exists(path):
            with open(path, encoding=ENC) as f:
                st = json.load(f)
        else:
            st = json.loads(json.dumps(DEFAULT_STATE))
        for k, v in DEFAULT_STATE.items():
            st.setdefault(k, json.loads(json.dumps(v)))
        for a in st["accounts"].values():
            for k, v in ACCOUNT_DEFAULTS.items():
                a.setdefault(k, json.loads(json.dumps(v)))
        yield st
        if write:
            with open(path + ".tmp", "w", encoding=ENC) as f:
                json.dump(st, f, ensure_ascii=False, indent=1)
            os.replace(path + ".tmp", path)


def text(b):
    return b.split(b"\0", 1)[0].decode(WIRE, "replace") if b"\0" in b else b.decode(WIRE, "replace")


def put(buf, off, size, s):
    b = s.encode(WIRE)
    while len(b) > size:                      # cut on a character boundary
        s = s[:-1]
        b = s.encode(WIRE)
    buf[off:off + len(b)] = b


def reply(cmd, status, length, body=None):
    buf = bytearray(max(length, 16))
    struct.pack_into(">III", buf, 0, len(buf), 0x50000000 | cmd, 0)
    struct.pack_into(">I", buf, 12, status)
    if body:
        body(buf)
    return bytes(buf)


def yuan(fen):
    return "%d.%02d" % (fen // 100, fen % 100)


def append_line(data, name, obj):
    with open(os.path.join(data, name), "a", encoding=ENC) as f:
        f.write(json.dumps(obj, ensure_ascii=False) + "\n")


class Gateway:
    def __init__(self, data):
        self.data = data

    def handle(self, req):
        total, cmd = struct.unpack_from(">II", req, 0)
        if cmd == 23:                         # notice: no account header
            with locked_state(self.data, False) as st:
                t = st["notice_mms"] if req[12] == 4 else st["notice"]
            return reply(cmd, OK, 1016, lambda b: put(b, 16, 1000, t))
        name, tok = text(req[12:33]), text(req[33:69])
        with locked_state(self.data) as st:
            acc = st["accounts"].get(name)
            authed = acc is not None and acc.get("token", token(acc.get("password", ""))) == tok.upper()
            if cmd == 32:
                return self.connect(cmd, acc if authed else None)
            if not authed or acc["state"] != 2:
                return reply(cmd, AUTH, {40: 38, 6: 132, 17: 177, 41: 32, 18: 24}.get(cmd, 16),
                             lambda b: b.__setitem__(16, AUTH) if cmd == 40 else None)
            f = getattr(self, "cmd%d" % cmd, None)
            if f is None:
                return reply(cmd, PARAM, 16)
            return f(cmd, req, st, name, acc)

    def connect(self, cmd, acc):
        # One 221-byte reply serves both login reads: state at 16, flags at 19-20 and the
        # signature from 21 (the 219-byte read takes 19..218 as signature text).
        if acc is None:
            return reply(cmd, AUTH, 221)

        def body(b):
            b[16] = acc["state"]
            b[19], b[20] = acc["sound"], acc["imagetext"]
            put(b, 21, 198, acc["signature"])
        return reply(cmd, OK, 221, body)

    def cmd17(self, cmd, req, st, name, acc):
        v, ver = text(req[69:94]), st["version"]
        if v == ver["latest"]:
            return reply(cmd, OK, 177, lambda b: b.__setitem__(16, 1))
        if v in ver["auto_update"]:
            return reply(cmd, OK, 177, lambda b: (b.__setitem__(16, 2), put(b, 17, 160, ver["auto_update"][v])))
        return reply(cmd, OK, 177, lambda b: b.__setitem__(16, 3 if v in ver["manual_update"] else 4))

    def cmd40(self, cmd, req, st, name, acc):
        return reply(cmd, OK, 38, lambda b: (put(b, 16, 11, yuan(acc["sms_fen"])), put(b, 27, 11, yuan(acc["mms_fen"]))))

    def cmd4(self, cmd, req, st, name, acc):
        new = text(req[69:105])
        if not new:
            return reply(cmd, PARAM, 16)
        acc.pop("password", None)
        acc["token"] = new.upper()
        return reply(cmd, OK, 16)

    def cmd6(self, cmd, req, st, name, acc):
        return reply(cmd, OK, 132, lambda b: put(b, 16, 116, st["agent"]))

    def cmd41(self, cmd, req, st, name, acc):
        return reply(cmd, OK, 32, lambda b: struct.pack_into(">IIII", b, 16, *st["sizeinfo"]))

    def cmd18(self, cmd, req, st, name, acc):
        return reply(cmd, OK, 24, lambda b: struct.pack_into(">II", b, 16, *st["longsms"]))

    def cmd48(self, cmd, req, st, name, acc):
        return reply(cmd, OK if text(req[69:90]) in st["licence_keys"] else PARAM, 16)

    def cmd16(self, cmd, req, st, name, acc):
        path = os.path.join(self.data, "inbound.jsonl")
        lines = open(path, encoding=ENC).read().splitlines() if os.path.exists(path) else []
        mine = [json.loads(l) for l in lines if l.strip() and json.loads(l).get("account") == name]
        rest = [l for l in lines if l.strip() and json.loads(l).get("account") != name]
        with open(path, "w", encoding=ENC) as f:
            f.write("".join(l + "\n" for l in rest))

        def body(b):
            b[16] = len(mine) & 0xFF
            for i, m in enumerate(mine):
                o = 17 + 175 * i
                put(b, o, 140, m.get("text", ""))
                put(b, o + 140, 14, m.get("time") or time.strftime("%Y%m%d%H%M%S"))
                put(b, o + 154, 21, m.get("mobile", ""))
        return reply(cmd, OK, 17 + 175 * len(mine), body)

    def submit(self, cmd, req, st, name, acc, kind, fmt, content, at, numbers_at, mms=None):
        count = struct.unpack_from(">I", req, numbers_at - 4)[0]
        numbers = [n.strip() for n in req[numbers_at:].decode(WIRE, "replace").split(",") if n.strip()]
        if not numbers:
            return reply(cmd, PARAM, 16)
        if mms is None:
            chars = len(content)
            segments = 1 if chars <= st["sms_len"] else math.ceil(chars / st["long_segment"])
            cost, purse = st["sms_cost_fen"] * segments * len(numbers), "sms_fen"
        else:
            cost, purse = st["mms_cost_fen"] * len(numbers), "mms_fen"
        if acc[purse] < cost:
            return reply(cmd, NOBALANCE, 16)
        acc[purse] -= cost
        rec = {"time": time.strftime("%Y%m%d%H%M%S"), "account": name, "cmd": cmd, "kind": kind,
               "fmt": fmt, "content": content, "at": at, "count": count, "numbers": numbers, "cost_fen": cost}
        if mms is not None:
            os.makedirs(os.path.join(self.data, "mms"), exist_ok=True)
            fn = os.path.join("mms", "%d_%d.dat" % (time.time() * 1000, os.getpid()))
            with open(os.path.join(self.data, fn), "wb") as f:
                f.write(mms[1])
            rec.update({"name": mms[0], "file": fn, "file_len": len(mms[1])})
        append_line(self.data, "submitted.jsonl", rec)
        return reply(cmd, OK, 16)

    def cmd7(self, cmd, req, st, name, acc):
        return self.submit(cmd, req, st, name, acc, "sms", req[69], text(req[70:210]), "", 214)

    def cmd8(self, cmd, req, st, name, acc):
        return self.submit(cmd, req, st, name, acc, "sms", req[69], text(req[70:210]), text(req[210:224]), 228)

    def cmd19(self, cmd, req, st, name, acc):
        return self.submit(cmd, req, st, name, acc, "longsms", req[69], text(req[70:1070]), "", 1074)

    def cmd20(self, cmd, req, st, name, acc):
        return self.submit(cmd, req, st, name, acc, "longsms", req[69], text(req[70:1070]), text(req[1070:1084]), 1088)

    def cmd24(self, cmd, req, st, name, acc):
        f = struct.unpack_from(">I", req, 269)[0]
        return self.submit(cmd, req, st, name, acc, "mms", 0, "", "", 277 + f, (text(req[69:269]), req[273:273 + f]))

    def cmd25(self, cmd, req, st, name, acc):
        f = struct.unpack_from(">I", req, 283)[0]
        return self.submit(cmd, req, st, name, acc, "mms", 0, "", text(req[69:83]), 291 + f, (text(req[83:283]), req[287:287 + f]))


def recv_exact(sock, n):
    buf = b""
    while len(buf) < n:
        chunk = sock.recv(n - len(buf))
        if not chunk:
            return None
        buf += chunk
    return buf


def serve(args):
    gw = Gateway(args.data)
    with locked_state(args.data):
        pass                                   # writes the default state on first start

    class Handler(socketserver.BaseRequestHandler):
        def handle(self):
            while True:
                head = recv_exact(self.request, 4)
                if head is None:
                    return
                total = struct.unpack(">I", head)[0]
                rest = recv_exact(self.request, total - 4) if total > 4 else b""
                if rest is None:
                    return
                try:
                    self.request.sendall(gw.handle(head + rest))
                except Exception as e:          # a malformed request gets a parameter error
                    print("error:", repr(e), file=sys.stderr, flush=True)
                    self.request.sendall(reply(struct.unpack_from(">I", rest, 0)[0] if len(rest) >= 4 else 0, PARAM, 16))

    socketserver.ThreadingTCPServer.allow_reuse_address = True
    srv = socketserver.ThreadingTCPServer(("127.0.0.1", args.port), Handler)
    srv.daemon_threads = True
    port = srv.server_address[1]
    with open(os.path.join(args.data, "port"), "w") as f:
        f.write(str(port))
    print("listening 127.0.0.1:%d" % port, flush=True)
    if args.parent:                            # a test run's stand-in ends with the test process
        def watch():
            while True:
                time.sleep(1)
                try:
                    os.kill(args.parent, 0)
                except ProcessLookupError:
                    os._exit(0)
        threading.Thread(target=watch, daemon=True).start()
    srv.serve_forever()


def main():
    p = argparse.ArgumentParser(description="SMS gateway stand-in")
    sub = p.add_subparsers(dest="cmd", required=True)
    s = sub.add_parser("serve"); s.add_argument("--data", required=True); s.add_argument("--port", type=int, default=8000)
    s.add_argument("--parent", type=int, default=0, help="exit when this process is gone")
    a = sub.add_parser("add"); a.add_argument("--data", required=True); a.add_argument("account"); a.add_argument("password")
    r = sub.add_parser("recharge"); r.add_argument("--data", required=True); r.add_argument("account")
    r.add_argument("sms"); r.add_argument("mms", nargs="?", default="0")
    i = sub.add_parser("inbound"); i.add_argument("--data", required=True); i.add_argument("account")
    i.add_argument("mobile"); i.add_argument("text"); i.add_argument("time", nargs="?", default="")
    t = sub.add_parser("set"); t.add_argument("--data", required=True); t.add_argument("account")
    t.add_argument("values", nargs="+")
    args = p.parse_args()
    if args.cmd == "serve":
        return serve(args)
    if args.cmd == "inbound":
        append_line(args.data, "inbound.jsonl", {"account": args.account, "mobile": args.mobile,
                                                 "text": args.text, "time": args.time or time.strftime("%Y%m%d%H%M%S")})
        return
    with locked_state(args.data) as st:
        if args.cmd == "set":
            for kv in args.values:
                k, v = kv.split("=", 1)
                target = st if args.account == "-" else st["accounts"][args.account]
                while "." in k:
                    head, k = k.split(".", 1)
                    target = target[head]
                target[k] = int(v) if isinstance(target.get(k), int) else json.loads(v) if v[:1] in "[{" else v
        elif args.cmd == "add":
            st["accounts"][args.account] = dict(json.loads(json.dumps(ACCOUNT_DEFAULTS)), password=args.password)
        else:
            acc = st["accounts"][args.account]
            sms, mms = round(float(args.sms) * 100), round(float(args.mms) * 100)
            acc["sms_fen"] += sms
            acc["mms_fen"] += mms
            acc["recharges"].append({"time": time.strftime("%Y%m%d%H%M%S"), "sms": yuan(sms), "mms": yuan(mms)})
            print("%s: sms %s mms %s" % (args.account, yuan(acc["sms_fen"]), yuan(acc["mms_fen"])))


if __name__ == "__main__":
    main()
