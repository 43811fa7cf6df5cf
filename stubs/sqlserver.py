# Stand-in for SQL Server: the part of TDS 7.4 that SqlClient uses here, run on the SQLite file given on the command line.
import socket, sqlite3, struct, sys, threading

COLLATION = b'\x09\x04\xd0\x00\x34'


def done(count):
    return b'\xfd' + struct.pack('<HHQ', 0x10, 0, count)


PRELOGIN = b'\x00\x00\x0b\x00\x06\x01\x00\x11\x00\x01\xff\x0e' + bytes(5) + b'\x02'
LOGIN = b'\xe3\x08\x00\x07\x05' + COLLATION + b'\x00\xad\x0a\x00\x01\x74\x00\x00\x04\x00' + bytes(4) + done(0)


def receive(connection):
    data = b''
    while True:
        header = connection.recv(8, socket.MSG_WAITALL)
        if len(header) < 8:
            return None, None
        data += connection.recv(struct.unpack('>H', header[2:4])[0] - 8, socket.MSG_WAITALL)
        if header[1] & 1:
            return header[0], data


def text(value):
    data = value.encode('utf-16-le')
    return struct.pack('<H', len(data)) + data


def execute(db, data):
    p = struct.unpack('<I', data[:4])[0] + 6
    args = []
    while p < len(data):
        name = data[p + 3:p + 1 + 2 * data[p]].decode('utf-16-le')
        p += 2 + 2 * data[p]
        if data[p] == 0x24:
            size = data[p + 2]
            args.append((name, data[p + 3:p + 3 + size] or None))
            p += 3 + size
        else:
            size, = struct.unpack('<H', data[p + 8:p + 10])
            args.append((name, None if size == 0xFFFF else data[p + 10:p + 10 + size].decode('utf-16-le')))
            p += 10 + size % 0xFFFF
    cursor = db.execute(args[0][1], dict(args[2:]))
    if not cursor.description:
        return done(cursor.rowcount)
    out = b'\x81' + struct.pack('<H', len(cursor.description))
    for column in cursor.description:
        name = column[0].encode('utf-16-le')
        out += bytes(6) + b'\xe7\x40\x1f' + COLLATION + bytes([len(name) // 2]) + name
    rows = cursor.fetchall()
    for row in rows:
        out += b'\xd1' + b''.join(b'\xff\xff' if v is None else text(str(v)) for v in row)
    return out + done(len(rows))


def serve(connection):
    db = sqlite3.connect(sys.argv[1], isolation_level=None)
    while True:
        kind, data = receive(connection)
        if kind is None:
            return
        reply = PRELOGIN if kind == 0x12 else LOGIN if kind == 0x10 else execute(db, data)
        connection.sendall(struct.pack('>BBHI', 4, 1, len(reply) + 8, 0) + reply)


server = socket.create_server(('127.0.0.1', 1433))
while True:
    threading.Thread(target=serve, args=(server.accept()[0],)).start()
