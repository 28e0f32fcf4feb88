#!/usr/bin/env python3
"""STAND-IN for the licence web service that LicenseCore's LicenseService.Service1 calls.
Not the real service: it ALWAYS REFUSES. Activate and ReActivate come back not activated
(ActivationStatus 0), Validate not valid (LicenseStatus 2), LicenseInfo with a refusal text.
It signs nothing and holds no key. Listens on 127.0.0.1 only.
Usage: python3 license_server.py PORT   (service URL: http://127.0.0.1:PORT/Service1.asmx)"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer

REPLIES = {
    "Activate": "<ActivateResult><ActivationStatus>0</ActivationStatus></ActivateResult>",
    "ReActivate": "<ReActivateResult><ActivationStatus>0</ActivationStatus></ReActivateResult>",
    "Validate": "<ValidateResult><LicenseStatus>2</LicenseStatus><DaysLeft>0</DaysLeft></ValidateResult>",
    "LicenseInfo": "<LicenseInfoResult>Refused by the licence-server stand-in.</LicenseInfoResult>",
}


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        self.rfile.read(int(self.headers.get("Content-Length", 0)))
        method = self.headers.get("SOAPAction", "").strip('"').rsplit("/", 1)[-1]
        if method not in REPLIES:
            self.send_error(400, "unknown SOAPAction")
            return
        body = ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap='
                '"http://schemas.xmlsoap.org/soap/envelope/"><soap:Body><%sResponse xmlns='
                '"http://tempuri.org/">%s</%sResponse></soap:Body></soap:Envelope>'
                % (method, REPLIES[method], method)).encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
