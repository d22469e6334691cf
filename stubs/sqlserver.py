# Sustituto de SQL Server: servidor TDS en 127.0.0.1:1433 que ejecuta en SQLite los scripts .sql dados y cada consulta recibida.
import datetime, re, socketserver, sqlite3, struct, sys

db = sqlite3.connect(':memory:', check_same_thread=False, isolation_level=None)
db.create_function('GETDATE', 0, lambda: str(datetime.datetime.now()))
db.create_function('MONTH', 1, lambda d: int(d[5:7]))
db.create_function('DAY', 1, lambda d: int(d[8:10]))
for f in sys.argv[1:]:
    db.executescript(open(f, encoding='utf-8').read())
COLL = bytes.fromhex('0904d00034')  # SQL_Latin1_General_CP1_CI_AS
u = lambda s: s.encode('utf-16-le')
bv = lambda s: bytes([len(s)]) + u(s)
done = lambda tok, status, n=0: struct.pack('<BHHQ', tok, status, 0, n)


def run(sql, params, tok):
    cur = db.execute(re.sub(r"\+\s*(?=')|(?<=')\s*\+", '||', sql), params)  # el + de T-SQL junto a un texto es || en SQLite
    rows = cur.fetchall()
    out = b'\x81' + struct.pack('<H', len(cur.description))
    for c in cur.description:
        out += struct.pack('<IHBH', 0, 1, 0xe7, 8000) + COLL + bv(c[0])
    for r in rows:
        out += b'\xd1' + b''.join(b'\xff\xff' if v is None else struct.pack('<H', len(u(str(v)))) + u(str(v)) for v in r)
    return out + done(tok, 0x10, len(rows))


class Tds(socketserver.StreamRequestHandler):
    def handle(self):
        data = b''
        while len(h := self.rfile.read(8)) == 8:
            data += self.rfile.read(struct.unpack('>H', h[2:4])[0] - 8)
            if h[1] & 1 == 0:
                continue
            if h[0] == 0x12:  # PRELOGIN: versión, sin cifrado
                self.send(bytes.fromhex('00000b000601001100 01ff 100000000000 02'))
            elif h[0] == 0x10:  # LOGIN7: intercalación, LOGINACK (TDS 7.4), DONE
                self.send(b'\xe3\x08\x00\x07\x05' + COLL + b'\x00\xad\x12\x00\x01\x74\x00\x00\x04' + bv('stub') + bytes(4) + done(0xfd, 0))
            elif h[0] == 0x01:  # lote SQL
                self.send(run(data[struct.unpack('<I', data[:4])[0]:].decode('utf-16-le'), {}, 0xfd))
            elif h[0] == 0x03:  # RPC sp_executesql: @stmt, @params y los parámetros nvarchar
                p, vals = struct.unpack('<I', data[:4])[0] + 6, []
                while p < len(data):
                    n = 2 * data[p]
                    name, p = data[p + 1:p + 1 + n].decode('utf-16-le'), p + n + 12
                    n = struct.unpack('<H', data[p - 2:p])[0]
                    vals.append((name[1:], None if n == 0xffff else data[p:p + n].decode('utf-16-le')))
                    p += n % 0xffff
                self.send(run(vals[0][1], dict(vals[2:]), 0xfe))
            data = b''

    def send(self, data):
        for i in range(0, len(data), 4000):
            self.wfile.write(struct.pack('>BBHI', 4, i + 4000 >= len(data), len(data[i:i + 4000]) + 8, 256) + data[i:i + 4000])


S = socketserver.ThreadingTCPServer
S.allow_reuse_address = S.daemon_threads = True
S(('127.0.0.1', 1433), Tds).serve_forever()
