#!/usr/bin/env python3
"""
SQL Server stand-in for AlbeVex (stubs/): a small working replacement of Microsoft SQL Server on this
machine, for the program's SQL jobs (setting UseSqlServer). It listens for TDS 7.4, the protocol of
System.Data.SqlClient, on 127.0.0.1 port 1433 and hands the statements on to SQLite, one database file
per database in its data folder (master included). No canned answers: every result comes from the
stored data.

Only what the program sends is understood: PRELOGIN (no encryption), LOGIN7 with a SQL login (there is
no Windows login here), SQL batches, RPC sp_executesql with typed parameters, attention; of T-SQL the
settings' CreateDbStr / CreateTablesStr scripts (IF EXISTS(...) BEGIN ... END, CREATE/DROP DATABASE,
CREATE USER), the table adapters' SELECT/INSERT/UPDATE/DELETE (brackets, dbo.), SELECT TOP n, and
BACKUP DATABASE ... TO DISK / RESTORE HEADERONLY / RESTORE DATABASE ... FROM DISK, where a backup is a
copy of the database file and a restore copies it back. Result columns take the declared types of the
table they come from: INT int, FLOAT float, BIT bit, DATETIME datetime, VARCHAR text.

At start it registers the instance MSSQLSERVER under HKLM\\SOFTWARE\\Microsoft\\Microsoft SQL Server
(InstalledInstances) in Mono's registry ($MONO_REGISTRY_PATH, else /etc/mono/registry), as an installed
server would.

    python3 sqlserver_standin.py [--data DIR] [--port 1433] [--login USER:PASSWORD]
"""
import argparse
import datetime
import os
import re
import socketserver
import sqlite3
import struct
import sys
import threading
import xml.etree.ElementTree as ET

LOGIN = ('albevex', 'albevex')
DATA = '.'
LOCK = threading.Lock()
EPOCH = datetime.datetime(1900, 1, 1)
# Latin1_General, case-insensitive (LCID 0x0409, sort id 52: code page 1252)
COLLATION = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])
NVARCHAR, BIGVARCHR, INTN, FLTN, BITN, DATETIMN = 0xE7, 0xA7, 0x26, 0x6D, 0x68, 0x6F


class SqlError(Exception):
    def __init__(self, number, message, severity=16):
        Exception.__init__(self, message)
        self.number, self.severity = number, severity


def log(text):
    print(datetime.datetime.now().strftime('%H:%M:%S.%f')[:-3], text, flush=True)


# ---------------------------------------------------------------- databases (files in DATA)

def db_file(name):
    """The file of a database; names are case-insensitive, as under the default collation."""
    for f in os.listdir(DATA):
        if f.lower() == name.lower() + '.sqlite3':
            return os.path.join(DATA, f)
    return None


def connect(path):
    con = sqlite3.connect(path, timeout=30, isolation_level=None, check_same_thread=False)
    con.execute('PRAGMA synchronous=OFF')
    return con


def disk_path(path):
    return path if os.path.isabs(path) else os.path.join(DATA, path)


def register_instance():
    """Adds MSSQLSERVER to InstalledInstances in Mono's machine registry."""
    store = os.environ.get('MONO_REGISTRY_PATH') or '/etc/mono/registry'
    key = os.path.join(store, 'LocalMachine', 'software', 'microsoft', 'microsoft sql server')
    os.makedirs(key, exist_ok=True)
    path = os.path.join(key, 'values.xml')
    root = ET.parse(path).getroot() if os.path.exists(path) else ET.Element('values')
    value = next((v for v in root.findall('value') if v.get('name') == 'InstalledInstances'), None)
    if value is None:
        value = ET.SubElement(root, 'value', name='InstalledInstances', type='string-array')
    if 'MSSQLSERVER' not in [s.text for s in value.findall('string')]:
        ET.SubElement(value, 'string').text = 'MSSQLSERVER'
    ET.ElementTree(root).write(path)


# ---------------------------------------------------------------- T-SQL to SQLite

def strip_comments(sql):
    out, i, quote = [], 0, False
    while i < len(sql):
        c = sql[i]
        if c == "'":
            quote = not quote
        elif not quote and sql.startswith('--', i):
            i = sql.find('\n', i)
            if i < 0:
                break
            continue
        out.append(c)
        i += 1
    return ''.join(out)


def find_outside_quotes(sql, pattern, pos):
    """First match of pattern at or after pos that is not inside a quoted string."""
    quote = False
    for i in range(pos, len(sql)):
        if sql[i] == "'":
            quote = not quote
        elif not quote:
            m = pattern.match(sql, i)
            if m:
                return m
    return None


IF_EXISTS = re.compile(r'IF\s+(NOT\s+)?EXISTS\s*\(', re.I)
BEGIN = re.compile(r'\s*BEGIN\b', re.I)
END = re.compile(r'\bEND\b', re.I)
SEMI = re.compile(';')
SEPARATORS = re.compile(r'[\s;]*')


def script(sql):
    """Splits a batch into statements: ';' ends one, IF [NOT] EXISTS(...) BEGIN ... END holds its own."""
    items, pos = [], 0
    while True:
        pos = SEPARATORS.match(sql, pos).end()
        if pos >= len(sql):
            return items
        m = IF_EXISTS.match(sql, pos)
        if m:
            depth, i = 1, m.end()
            while depth:
                depth += {'(': 1, ')': -1}.get(sql[i], 0)
                i += 1
            b = BEGIN.match(sql, i)
            if not b:
                raise SqlError(156, "Incorrect syntax: IF EXISTS without BEGIN ... END.", 15)
            e = find_outside_quotes(sql, END, b.end())
            items.append(('if', bool(m.group(1)), sql[m.end():i - 1], script(sql[b.end():e.start()])))
            pos = e.end()
        else:
            e = find_outside_quotes(sql, SEMI, pos)
            end = e.start() if e else len(sql)
            items.append(('sql', sql[pos:end].strip()))
            pos = end


def translate(sql):
    """T-SQL that SQLite reads differently: dbo., SELECT TOP n, N'...'."""
    sql = re.sub(r'(\[dbo\]|\bdbo)\.', '', sql, flags=re.I)
    sql = re.sub(r"(?<![\w'])N'", "'", sql)
    m = re.match(r'\s*SELECT\s+TOP\s*\(?\s*(\d+)\s*\)?\s', sql, re.I)
    if m:
        sql = 'SELECT ' + sql[m.end():] + ' LIMIT ' + m.group(1)
    return sql


# ---------------------------------------------------------------- TDS values

def to_db(value):
    """A parameter value as SQLite stores it; datetimes as sortable text."""
    if isinstance(value, datetime.datetime):
        return value.strftime('%Y-%m-%d %H:%M:%S.%f')[:-3]
    if isinstance(value, bool):
        return int(value)
    return value


def b_varchar(s):
    return bytes([len(s)]) + s.encode('utf-16-le')


def us_varchar(s):
    return struct.pack('<H', len(s)) + s.encode('utf-16-le')


def column_type(decl, values):
    """TDS type of a result column from its declared SQLite type, else from its values."""
    decl = (decl or '').upper()
    if not decl:
        v = next((v for v in values if v is not None), None)
        decl = 'INT' if isinstance(v, int) else 'FLOAT' if isinstance(v, float) else 'VARCHAR'
    if decl.startswith('INT'):
        big = any(v is not None and not -2 ** 31 <= v < 2 ** 31 for v in values)
        return INTN, bytes([INTN, 8 if big else 4])
    if decl.startswith(('FLOAT', 'REAL')):
        return FLTN, bytes([FLTN, 8])
    if decl.startswith('BIT'):
        return BITN, bytes([BITN, 1])
    if decl.startswith('DATETIME'):
        return DATETIMN, bytes([DATETIMN, 8])
    return NVARCHAR, bytes([NVARCHAR]) + struct.pack('<H', 8000) + COLLATION


def encode_value(kind, info, v):
    if kind == NVARCHAR:
        if v is None:
            return b'\xff\xff'
        data = str(v).encode('utf-16-le')
        return struct.pack('<H', len(data)) + data
    if v is None:
        return b'\x00'
    if kind == INTN:
        return bytes([info[1]]) + int(v).to_bytes(info[1], 'little', signed=True)
    if kind == FLTN:
        return b'\x08' + struct.pack('<d', float(v))
    if kind == BITN:
        return b'\x01' + bytes([1 if v else 0])
    t = datetime.datetime.fromisoformat(v) if isinstance(v, str) else v
    delta = t - EPOCH
    ticks = round((delta.seconds * 1000 + delta.microseconds / 1000) * 0.3)
    return b'\x08' + struct.pack('<iI', delta.days, ticks)


class Reader:
    def __init__(self, data, pos=0):
        self.data, self.pos = data, pos

    def take(self, n):
        self.pos += n
        return self.data[self.pos - n:self.pos]

    def u8(self):
        return self.take(1)[0]

    def u16(self):
        return struct.unpack('<H', self.take(2))[0]

    def u32(self):
        return struct.unpack('<I', self.take(4))[0]

    def b_varchar(self):
        return self.take(self.u8() * 2).decode('utf-16-le')

    def value(self):
        """A parameter: TYPE_INFO then its value."""
        t = self.u8()
        if t in (INTN, FLTN, BITN, DATETIMN):
            self.u8()
            n = self.u8()
            raw = self.take(n)
            if n == 0:
                return None
            if t == INTN:
                return int.from_bytes(raw, 'little', signed=True)
            if t == FLTN:
                return struct.unpack('<d' if n == 8 else '<f', raw)[0]
            if t == BITN:
                return raw[0] != 0
            days, ticks = struct.unpack('<iI', raw)
            return EPOCH + datetime.timedelta(days=days, milliseconds=round(ticks * 10 / 3))
        if t in (NVARCHAR, BIGVARCHR):
            maxlen = self.u16()
            self.take(5)
            if maxlen == 0xFFFF:
                total = struct.unpack('<Q', self.take(8))[0]
                if total == 0xFFFFFFFFFFFFFFFF:
                    return None
                raw = b''
                while True:
                    n = self.u32()
                    if n == 0:
                        break
                    raw += self.take(n)
            else:
                n = self.u16()
                if n == 0xFFFF:
                    return None
                raw = self.take(n)
            return raw.decode('utf-16-le' if t == NVARCHAR else 'cp1252')
        if t == 0x63:   # NTEXT
            self.u32()
            self.take(5)
            n = self.u32()
            return None if n == 0xFFFFFFFF else self.take(n).decode('utf-16-le')
        raise SqlError(8016, 'Parameter type 0x%02X is not supported by the stand-in.' % t)


# ---------------------------------------------------------------- one client connection

class Session(socketserver.BaseRequestHandler):
    packet_size = 4096

    def handle(self):
        self.con, self.database, self.buffer = None, None, b''
        try:
            while True:
                kind, data = self.receive()
                if kind is None:
                    break
                if kind == 0x12:
                    self.prelogin()
                elif kind == 0x10:
                    if not self.login(data):
                        break
                elif kind == 0x01:   # after ALL_HEADERS, the batch's text
                    self.send(self.batch(data[struct.unpack('<I', data[:4])[0]:].decode('utf-16-le'), {}, False))
                elif kind == 0x03:
                    try:
                        self.send(self.rpc(data))
                    except SqlError as e:
                        self.send(self.error(e.number, str(e), e.severity) + self.done(0xFE, 0x02, 0, 0))
                elif kind == 0x06:
                    self.send(self.done(0xFD, 0x20, 0, 0))
        except (ConnectionError, OSError):
            pass
        finally:
            if self.con:
                self.con.close()

    def receive(self):
        """One message, possibly of several packets: (type, payload); (None, None) when closed."""
        kind, payload = None, b''
        while True:
            while len(self.buffer) < 8 or len(self.buffer) < struct.unpack('>H', self.buffer[2:4])[0]:
                chunk = self.request.recv(65536)
                if not chunk:
                    return None, None
                self.buffer += chunk
            length = struct.unpack('>H', self.buffer[2:4])[0]
            kind, status = self.buffer[0], self.buffer[1]
            payload += self.buffer[8:length]
            self.buffer = self.buffer[length:]
            if status & 0x01:
                return kind, payload

    def send(self, data, kind=0x04):
        size = self.packet_size - 8
        parts = [data[i:i + size] for i in range(0, len(data), size)] or [b'']
        for n, part in enumerate(parts):
            last = n == len(parts) - 1
            self.request.sendall(struct.pack('>BBHHBB', kind, 1 if last else 0, len(part) + 8, 0, (n + 1) % 256, 0) + part)

    @staticmethod
    def done(token, status, cmd, count):
        return struct.pack('<BHHQ', token, status, cmd, count)

    @staticmethod
    def error(number, message, severity):
        body = struct.pack('<IBB', number, 1, severity) + us_varchar(message) + b_varchar('localhost') + b_varchar('') + struct.pack('<I', 1)
        return struct.pack('<BH', 0xAA, len(body)) + body

    @staticmethod
    def envchange(kind, new, old):
        body = bytes([kind]) + new + old
        return struct.pack('<BH', 0xE3, len(body)) + body

    def prelogin(self):
        options = [(0, struct.pack('>BBHH', 12, 0, 0, 0)), (1, b'\x02'), (2, b'\x00'), (3, b''), (4, b'\x00')]
        head, body, offset = b'', b'', len(options) * 5 + 1
        for token, value in options:
            head += struct.pack('>BHH', token, offset + len(body), len(value))
            body += value
        self.send(head + b'\xff' + body)

    def login(self, data):
        packet_size = struct.unpack('<I', data[8:12])[0]

        def field(at):
            off, n = struct.unpack('<HH', data[at:at + 4])
            return data[off:off + n * 2]
        user = field(40).decode('utf-16-le')
        password = bytes(((b ^ 0xA5) << 4 & 0xF0) | ((b ^ 0xA5) >> 4) for b in field(44)).decode('utf-16-le')
        database = field(68).decode('utf-16-le') or 'master'
        if data[25] & 0x80:
            self.send(self.error(18452, 'Login failed. The login is from an untrusted domain and cannot be used with Integrated authentication.', 14) + self.done(0xFD, 0x02, 0, 0))
            return False
        if (user, password) != LOGIN:
            self.send(self.error(18456, "Login failed for user '%s'." % user, 14) + self.done(0xFD, 0x02, 0, 0))
            return False
        path = db_file(database)
        if path is None:
            self.send(self.error(4060, 'Cannot open database "%s" requested by the login. The login failed.' % database, 11)
                      + self.error(18456, "Login failed for user '%s'." % user, 14) + self.done(0xFD, 0x02, 0, 0))
            return False
        self.database, self.con = database, connect(path)
        self.packet_size = max(512, min(packet_size or 4096, 32767))
        ack = b'\x01' + struct.pack('>I', 0x74000004) + b_varchar('Microsoft SQL Server') + bytes([12, 0, 0, 0])
        size = str(self.packet_size)
        self.send(struct.pack('<BH', 0xAD, len(ack)) + ack
                  + self.envchange(1, b_varchar(database), b_varchar('master'))
                  + self.envchange(7, bytes([5]) + COLLATION, b'\x00')
                  + self.envchange(4, b_varchar(size), b_varchar(size))
                  + self.done(0xFD, 0, 0, 0))
        log('login %s to %s' % (user, database))
        return True

    def rpc(self, data):
        r = Reader(data, struct.unpack('<I', data[:4])[0])
        name_len = r.u16()
        proc = r.u16() if name_len == 0xFFFF else r.take(name_len * 2).decode('utf-16-le')
        r.u16()
        values = []
        while r.pos < len(r.data):
            name = r.b_varchar()
            r.u8()
            values.append((name, r.value()))
        if proc not in (10, 'sp_executesql'):
            return self.error(2812, "Could not find stored procedure '%s'." % proc, 16) + self.done(0xFE, 0x02, 0, 0)
        params = {name.lstrip('@'): to_db(v) for name, v in values[2:]}
        return self.batch(values[0][1], params, True)

    def batch(self, sql, params, in_proc):
        """Runs a batch; the tokens of its results, each statement ending with DONE (DONEINPROC in an RPC)."""
        token = 0xFF if in_proc else 0xFD
        results, failure = [], None
        try:
            for cols, rows, cmd, count in self.run(script(strip_comments(sql)), params):
                results.append((self.result(cols, rows) if cols is not None else b'', cmd, count))
        except SqlError as e:
            log('error %d: %s' % (e.number, e))
            failure = self.error(e.number, str(e), e.severity)
        out = b''
        for n, (tokens, cmd, count) in enumerate(results):
            more = 0x01 if failure or in_proc or n < len(results) - 1 else 0
            out += tokens + self.done(token, more | (0x10 if count is not None else 0), cmd, count or 0)
        if failure:
            out += failure + self.done(token, (0x01 if in_proc else 0) | 0x02, 0, 0)
        if in_proc:
            return out + b'\x79' + struct.pack('<i', 0) + self.done(0xFE, 0x02 if failure else 0, 0, 0)
        return out or self.done(0xFD, 0, 0, 0)

    def result(self, cols, rows):
        """COLMETADATA and ROW tokens."""
        meta = b'\x81' + struct.pack('<H', len(cols))
        for name, kind, info in cols:
            meta += struct.pack('<IH', 0, 0x0001) + info + b_varchar(name)
        body = b''
        for row in rows:
            body += b'\xd1' + b''.join(encode_value(kind, info, v) for (name, kind, info), v in zip(cols, row))
        return meta + body

    def run(self, items, params):
        for item in items:
            if item[0] == 'if':
                _, negate, condition, body = item
                exists = bool(self.query('SELECT EXISTS(%s)' % condition, params)[1][0][0])
                if exists != negate:
                    yield from self.run(body, params)
            elif item[1]:
                yield self.statement(item[1], params)

    def statement(self, sql, params):
        log('%s: %s' % (self.database, ' '.join(sql.split())[:200]))
        m = re.match(r'(CREATE|DROP)\s+DATABASE\s+\[?(\w+)\]?\s*$', sql, re.I)
        if m:
            return self.create_drop(m.group(1).upper(), m.group(2))
        m = re.match(r'(BACKUP|RESTORE)\s+(DATABASE\s+\[?(\w+)\]?|HEADERONLY)\s+(TO|FROM)\s+DISK\s*=\s*(@\w+|N?\'[^\']*\')', sql, re.I)
        if m:
            file = m.group(5)
            file = params.get(file[1:]) if file.startswith('@') else file.lstrip('N').strip("'")
            return self.backup_restore(m.group(1).upper(), m.group(3), disk_path(file))
        if re.match(r'CREATE\s+USER\b', sql, re.I):
            return None, None, 0, None
        return self.query(translate(sql), params)

    def query(self, sql, params):
        try:
            if re.search(r'\bsysdatabases\b', sql, re.I):
                self.con.execute('CREATE TEMP TABLE IF NOT EXISTS sysdatabases (name VARCHAR(128) COLLATE NOCASE, filename VARCHAR(260))')
                self.con.execute('DELETE FROM temp.sysdatabases')
                for f in sorted(os.listdir(DATA)):
                    if f.endswith('.sqlite3'):
                        self.con.execute('INSERT INTO temp.sysdatabases VALUES (?, ?)', (f[:-8], os.path.join(DATA, f)))
            cur = self.con.execute(sql, params)
            if cur.description is None:
                verb = sql.split(None, 1)[0].upper()
                cmd = {'INSERT': 0xC3, 'UPDATE': 0xC5, 'DELETE': 0xC4}.get(verb, 0)
                return None, None, cmd, cur.rowcount if cmd else None
            rows = cur.fetchall()
            m = re.search(r'\bFROM\s+\[?(\w+)\]?', sql, re.I)
            declared = {}
            if m:
                declared = {c[1].lower(): c[2] for c in self.con.execute('PRAGMA table_info(%s)' % m.group(1))}
            cols = []
            for i, d in enumerate(cur.description):
                kind, info = column_type(declared.get(d[0].lower()), [row[i] for row in rows])
                cols.append((d[0], kind, info))
            return cols, rows, 0xC1, len(rows)
        except sqlite3.IntegrityError as e:
            raise SqlError(2627, 'Violation of PRIMARY KEY constraint. Cannot insert duplicate key. (%s)' % e, 14)
        except sqlite3.Error as e:
            raise SqlError(50000, str(e), 16)

    def create_drop(self, verb, name):
        with LOCK:
            path = db_file(name)
            if verb == 'CREATE':
                if path:
                    raise SqlError(1801, "Database '%s' already exists. Choose a different database name." % name)
                connect(os.path.join(DATA, name + '.sqlite3')).close()
            else:
                if not path:
                    raise SqlError(3701, "Cannot drop the database '%s', because it does not exist." % name)
                if name.lower() in ('master', (self.database or '').lower()):
                    raise SqlError(3702, "Cannot drop database \"%s\" because it is currently in use." % name)
                os.remove(path)
        return None, None, 0, None

    def backup_restore(self, verb, name, file):
        with LOCK:
            try:
                if verb == 'RESTORE' and not os.path.exists(file):
                    raise SqlError(3201, 'Cannot open backup device \'%s\'.' % file)
                if verb == 'BACKUP':
                    path = db_file(name)
                    if not path:
                        raise SqlError(911, "Database '%s' does not exist." % name)
                    src, dst = connect(path), connect(file)
                elif name is None:   # HEADERONLY: the file must hold a database
                    check = sqlite3.connect('file:%s?mode=ro' % file, uri=True)
                    check.execute('PRAGMA schema_version')
                    check.close()
                    return None, None, 0, None
                else:
                    src, dst = connect(file), connect(db_file(name) or os.path.join(DATA, name + '.sqlite3'))
                src.backup(dst)
                src.close()
                dst.close()
            except sqlite3.Error as e:
                raise SqlError(3241, "The media family on device '%s' is incorrectly formed. (%s)" % (file, e))
        return None, None, 0, None


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


def main():
    global DATA, LOGIN
    parser = argparse.ArgumentParser(description='SQL Server stand-in: TDS on this machine, statements to SQLite.')
    parser.add_argument('--data', default=os.path.join(os.path.dirname(os.path.abspath(__file__)), '..', 'bin', 'SqlServerData'))
    parser.add_argument('--port', type=int, default=1433)
    parser.add_argument('--login', default=':'.join(LOGIN), help='USER:PASSWORD of the one SQL login')
    args = parser.parse_args()
    DATA = os.path.abspath(args.data)
    LOGIN = tuple(args.login.split(':', 1))
    os.makedirs(DATA, exist_ok=True)
    if not db_file('master'):
        connect(os.path.join(DATA, 'master.sqlite3')).close()
    register_instance()
    with Server(('127.0.0.1', args.port), Session) as server:
        log('listening on 127.0.0.1:%d, data in %s' % (args.port, DATA))
        server.serve_forever()


if __name__ == '__main__':
    main()
