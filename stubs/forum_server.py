#!/usr/bin/env python3
"""Stand-in for the forum's web servers (login, activity log, board), which can't be reached here.

A small HTTP server on 127.0.0.1 that the program reaches through Mono's http_proxy setting, so
requests arrive in proxy form (absolute URL in the request line). It answers what src/ asks of the
dcid., gallog., gall. and upload. hosts. Its data comes from forum_data.json beside it at each start;
deletions live in memory only.

Usage: python3 stubs/forum_server.py [PORT]   (default 8080)
"""
import json
import os
import secrets
import sys
import threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, quote, urlsplit

DOMAIN = "dcinside.com"
PAGE_SIZE = 10

with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "forum_data.json"), encoding="utf-8") as f:
    DATA = json.load(f)
GALLERIES = DATA["galleries"]
ACCOUNTS = {a["id"]: a for a in DATA["accounts"]}
# What is still on the board: (owner, kind, cid, no, c_no); the activity log is each account's lists.
BOARD = {(a["id"], kind, e["cid"], e["no"], e.get("c_no"))
         for a in DATA["accounts"] for kind in ("posts", "comments") for e in a[kind]}
SESSIONS = {}
LOCK = threading.Lock()


def field(form, name):
    return form.get(name, [""])[0]


def number(text):
    return int(text) if text.strip().isdigit() else None


def login(form):
    account = ACCOUNTS.get(field(form, "user_id"))
    if account is None or account["password"] != field(form, "password"):
        return 200, '<script>alert("login failed");location.replace("http://dcid.%s/join/login.php");</script>' % DOMAIN, None
    token = secrets.token_hex(16)
    SESSIONS[token] = account["id"]
    cookie = "PHPSESSID=%s; domain=.%s; path=/" % (token, DOMAIN)
    return 200, '<script>location.replace("http://gall.%s/index.php");</script>' % DOMAIN, cookie


def gallery_data(form):
    account = ACCOUNTS.get(field(form, "gid"))
    lines = []
    if field(form, "mode") == "CALL_CDATA" and account:
        for g in GALLERIES:
            num = sum(1 for e in account["posts"] if e["cid"] == g["code"])
            rnum = sum(1 for e in account["comments"] if e["cid"] == g["code"])
            if num or rnum:
                lines.append("{type : 'G', code : 'GALLERY_%d', num : %d, rnum : %d, name : '%s', }"
                             % (g["code"], num, rnum, quote(g["name"])))
    elif field(form, "mode") == "CALL_GDATA":
        for g in GALLERIES:
            lines.append("{code : 'GALLERY_%d', id : '%s' }" % (g["code"], g["id"]))
    return 200, "\n".join(lines), None


def log_page(query):
    account = ACCOUNTS.get(field(query, "gid"))
    comments = "rpage" in query
    page = number(field(query, "rpage" if comments else "page")) or 1
    cid = number(field(query, "cid"))
    lines = ["<table>"]
    if account:
        entries = [e for e in account["comments" if comments else "posts"] if e["cid"] == cid]
        for e in entries[(page - 1) * PAGE_SIZE:page * PAGE_SIZE]:
            base = "gid=%s&cid=%d" % (account["id"], cid)
            if comments:
                lines.append('<tr><td height="21" align="left">&nbsp;&nbsp;%s</td>' % e["nickname"])
                lines.append('<td onclick="location.href=\'/inc/_mainGallog.php?%s&rView=1";\'> %s</span></td>'
                             % (base, e["content"]))
                lines.append('<td><a href="/inc/_deleteLogRep.php?%s&no=%d&c_no=%d&logNo=%d&rpage=%d">x</a></td></tr>'
                             % (base, e["no"], e["c_no"], e["logNo"], page))
            else:
                lines.append("<tr><td><span><font size='2' face='gulim'>%s</font></span></td>" % e["title"])
                lines.append('<td><a href="/inc/_deleteLog.php?%s&page=%d&pno=%d&logNo=%d&mode=gMdf">x</a></td></tr>'
                             % (base, page, e["no"], e["logNo"]))
    lines.append("</table>")
    return 200, "\n".join(lines), None


def delete(form, kind, where, session):
    owner = field(form, "gid")
    if SESSIONS.get(session) != owner or owner not in ACCOUNTS:
        return 403, "forbidden", None
    cid, no, c_no = number(field(form, "cid")), number(field(form, "no")), number(field(form, "c_no"))
    if where == "board":
        BOARD.discard((owner, kind, cid, no, c_no if kind == "comments" else None))
    else:
        log_no = number(field(form, "logNo"))
        entries = ACCOUNTS[owner][kind]
        entries[:] = [e for e in entries if not (e["cid"] == cid and e["logNo"] == log_no)]
    return 200, "1", None


ROUTES = {
    ("dcid", "/join/member_check.php"): lambda form, s: login(form),
    ("gallog", "/ajdb.php"): lambda form, s: gallery_data(form),
    ("gallog", "/inc/_mainGallog.php"): lambda form, s: log_page(form),
    ("gall", "/delcomment_ok.php"): lambda form, s: delete(form, "comments", "board", s),
    ("gallog", "/inc/_deleteRepOk.php"): lambda form, s: delete(form, "comments", "log", s),
    ("upload", "/g_delete_ok.php"): lambda form, s: delete(form, "posts", "board", s),
    ("gallog", "/inc/_deleteArticle.php"): lambda form, s: delete(form, "posts", "log", s),
}


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"  # so that a POST asking "Expect: 100-continue" gets its answer at once

    def answer(self, body):
        url = urlsplit(self.path)
        host = (url.hostname or self.headers.get("Host", "").split(":")[0]).split(".")[0]
        form = parse_qs(url.query + "&" + body, keep_blank_values=True)
        cookies = dict(c.strip().split("=", 1) for c in self.headers.get("Cookie", "").split(";") if "=" in c)
        route = ROUTES.get((host, url.path))
        with LOCK:
            status, text, cookie = route(form, cookies.get("PHPSESSID")) if route else (404, "not found", None)
        payload = text.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.send_header("Content-Length", str(len(payload)))
        if cookie:
            self.send_header("Set-Cookie", cookie)
        self.end_headers()
        self.wfile.write(payload)

    def do_GET(self):
        self.answer("")

    def do_POST(self):
        self.answer(self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8"))

    def log_message(self, fmt, *args):
        pass


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8080
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
