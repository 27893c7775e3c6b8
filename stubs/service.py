#!/usr/bin/env python3
"""Stand-in for the application's web service and for the reporting service, which are other
programs and not on these machines.

Serves, on 127.0.0.1 at the port given as its one argument, the pages that the libraries call, from
data.json beside this file: dataRead (the table named by table=), getCategorySetShow and
searchDatetimePicker (the rows named by a=). Rows are kept when every non-empty query value whose
name is one of their columns equals that column; the answer is a JSON array of rows.

As the reporting service it takes, at /report, a POSTed repair record {"Head": ..., "Body": ...}. It
refuses, in JSON, a Head whose requestUser and requestPassword are not the account in data.json;
otherwise it answers in JSON with the record's Id and PlateNumber and the counts of its part lines
(beijian) and work lines (renwuxiulineirong).
"""
import json
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qsl, urlsplit

with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "data.json"), encoding="utf-8") as f:
    DATA = json.load(f)

# Page name -> the query value naming its table in DATA, or None where the page is the table.
PAGES = {"dataRead": "table", "getCategorySetShow": None, "searchDatetimePicker": "a"}


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        page = url.path.strip("/")
        query = dict(parse_qsl(url.query))
        if page not in PAGES:
            return self.send_error(404, "no page " + page)
        table = DATA.get(query.get(PAGES[page]) if PAGES[page] else page)
        if table is None:
            return self.send_error(404, "no table")
        self.answer([r for r in table if all(r[k] == v for k, v in query.items() if k in r)])

    def do_POST(self):
        if self.path.strip("/") != "report":
            return self.send_error(404, "no page " + self.path)
        record = json.loads(self.rfile.read(int(self.headers["Content-Length"])))
        head, body = record.get("Head") or {}, record.get("Body") or {}
        account = DATA["reportAccount"]
        if (head.get("requestUser"), head.get("requestPassword")) != (account["requestUser"], account["requestPassword"]):
            return self.answer({"error": "wrong requestUser or requestPassword"})
        self.answer({"Id": body.get("Id"), "PlateNumber": body.get("PlateNumber"),
                     "beijian": len(body.get("beijian") or []), "renwuxiulineirong": len(body.get("renwuxiulineirong") or [])})

    def answer(self, value):
        body = json.dumps(value, ensure_ascii=False).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
