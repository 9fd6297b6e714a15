# Stand-in for the Telegram Bot API: getUpdates and sendMessage only.
import json, sys
from http.server import BaseHTTPRequestHandler, HTTPServer

updates = []
for i, arg in enumerate(sys.argv[2:], 1):
    kind, chat, text = arg.split(" ", 2)
    updates.append({"update_id": i, kind: {"chat": {"id": int(chat)}, "text": text}})


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = json.loads(self.rfile.read(int(self.headers["Content-Length"])))
        if self.path.endswith("/getUpdates"):
            result = [u for u in updates if u["update_id"] >= body["offset"]]
        else:
            print(body["chat_id"], body["text"], flush=True)
            result = {"chat": {"id": body["chat_id"]}, "text": body["text"]}
        self.send_response(200)
        self.end_headers()
        self.wfile.write(json.dumps({"ok": True, "result": result}).encode())

    def log_message(self, *args):
        pass


HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
