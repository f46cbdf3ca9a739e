#!/bin/bash
# Végponttól végpontig: a program minden sor első karakterét UDP-n küldi 127.0.0.1:666-ra,
# és a bemenet végén magától kilép
cd "$(dirname "$0")" && dotnet build src -c Release -v q || exit 1
exec python3 - <<'PY'
import os, socket, subprocess, sys
r = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
r.bind(("127.0.0.1", 666))
r.settimeout(5)
p = subprocess.Popen(["dotnet", "src/bin/Release/net10.0/Program.dll"], stdin=subprocess.PIPE,
                     stdout=subprocess.DEVNULL, env=dict(os.environ, UDP_HOST="127.0.0.1"))
got = []
try:
    p.stdin.write("alma\n\nőz\nkörte\n".encode()); p.stdin.close()
    while True: got.append(r.recv(64))
except socket.timeout: pass
finally: code = p.poll(); p.kill()
fails = [f for f, ok in [(f"arrived {got}", got == [b"a", b"?", b"k"]),
                         (f"exit code {code} at end of input", code == 0)] if not ok]
print(f"{2 - len(fails)} passed, {len(fails)} failed", *fails, sep="\n")
sys.exit(1 if fails else 0)
PY
