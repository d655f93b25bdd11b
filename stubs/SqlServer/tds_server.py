#!/usr/bin/env python3
"""Stand-in for SQL Server, which can't be had here.

It speaks enough TDS for System.Data.SqlClient under Mono: pre-login (no encryption), login, SQL
batches and bulk load. Tables are created at start from the schema script and kept in memory. It
answers the statement shapes LogWriter sends -- the table check of CheckNCreateBulkInsertTables,
SqlBulkCopy's metadata query, "insert bulk" and its rows, and "SELECT * FROM <table> (nolock)" with
or without the TimeStamp range and "order by" -- and a TDS error for anything else.

    tds_server.py CONFIG_XML SCHEMA_SQL [-v]

It listens on 127.0.0.1 at the port in the SERVER setting of CONFIG_XML ("127.0.0.1,<port>").
"""
import re
import socketserver
import struct
import sys
import threading
import xml.etree.ElementTree as ET

PACKET_SIZE = 4096
VERBOSE = "-v" in sys.argv

# TDS packet types
SQL_BATCH, TABULAR, ATTENTION, BULK_LOAD, LOGIN7, PRELOGIN = 1, 4, 6, 7, 16, 18

# TDS data types used by the schema
INT2, INT4, INT8, DATETIME = 0x34, 0x38, 0x7F, 0x3D
INTN, DATETIMN, BIGVARBINARY, NVARCHAR = 0x26, 0x6F, 0xA5, 0xE7
FIXED_SIZE = {INT2: 2, INT4: 4, INT8: 8, DATETIME: 8}
INT_SIZE = {"SMALLINT": 2, "INT": 4, "BIGINT": 8}
COLLATION = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])  # Latin1_General_CI_AS


class SqlError(Exception):
    def __init__(self, number, message):
        Exception.__init__(self, message)
        self.number = number


class Column:
    def __init__(self, name, sql_type, size, nullable, identity):
        self.name, self.sql_type, self.size = name, sql_type, size
        self.nullable, self.identity = nullable, identity


class Table:
    def __init__(self, name, columns):
        self.name, self.columns, self.rows, self.next_identity = name, columns, [], 1

    def column_index(self, name):
        for i, column in enumerate(self.columns):
            if column.name.lower() == name.lower():
                return i
        raise SqlError(207, "Invalid column name '%s'." % name)


def load_schema(path):
    """Reads the CREATE TABLE statements of the schema script."""
    text = re.sub(r"--[^\n]*", "", open(path).read())
    tables = {}
    for match in re.finditer(r"CREATE\s+TABLE\s+(?:dbo\.)?\[?(\w+)\]?\s*\(", text, re.I):
        depth, start = 1, match.end()
        end = start
        while depth:
            depth += {"(": 1, ")": -1}.get(text[end], 0)
            end += 1
        parts, depth, current = [], 0, ""
        for ch in text[start:end - 1]:
            depth += {"(": 1, ")": -1}.get(ch, 0)
            if ch == "," and depth == 0:
                parts.append(current)
                current = ""
            else:
                current += ch
        parts.append(current)
        columns = []
        for part in parts:
            m = re.match(r"\s*\[?(\w+)\]?\s+(\w+)(?:\s*\(\s*(\d+|MAX)\s*\))?(.*)", part, re.I | re.S)
            rest = m.group(4).upper()
            columns.append(Column(m.group(1), m.group(2).upper(), int(m.group(3)) if (m.group(3) or "").isdigit() else 8000,
                                  "NOT NULL" not in rest, "IDENTITY" in rest))
        tables[match.group(1).lower()] = Table(match.group(1), columns)
    return tables


# --- Encoding -------------------------------------------------------------------------------

def b_varchar(text):
    data = text.encode("utf-16-le")
    return bytes([len(text)]) + data


def us_varchar(text):
    return struct.pack("<H", len(text)) + text.encode("utf-16-le")


def token(kind, body):
    return bytes([kind]) + struct.pack("<H", len(body)) + body


def done(status=0, count=None, more=False):
    status |= (0x10 if count is not None else 0) | (0x01 if more else 0)
    return struct.pack("<BHHQ", 0xFD, status, 0, count or 0)


def error(number, message):
    body = struct.pack("<iBB", number, 1, 16) + us_varchar(message) + b_varchar("TDSSTANDIN") + b_varchar("") + struct.pack("<i", 1)
    return token(0xAA, body)


def type_info(column):
    """TYPE_INFO of a column as COLMETADATA sends it."""
    if column.sql_type == "VARBINARY":
        return bytes([BIGVARBINARY]) + struct.pack("<H", column.size)
    if column.sql_type == "NVARCHAR":
        return bytes([NVARCHAR]) + struct.pack("<H", column.size * 2) + COLLATION
    if column.sql_type == "DATETIME":
        return bytes([DATETIMN, 8]) if column.nullable else bytes([DATETIME])
    size = INT_SIZE[column.sql_type]
    return bytes([INTN, size]) if column.nullable else bytes([{2: INT2, 4: INT4, 8: INT8}[size]])


def colmetadata(columns):
    body = struct.pack("<H", len(columns))
    for column in columns:
        flags = (0x01 if column.nullable else 0) | (0x10 if column.identity else 0x08)
        body += struct.pack("<IH", 0, flags) + type_info(column) + b_varchar(column.name)
    return bytes([0x81]) + body


def encode_value(column, value):
    if column.sql_type == "VARBINARY":
        return b"\xff\xff" if value is None else struct.pack("<H", len(value)) + value
    if column.sql_type == "NVARCHAR":
        return b"\xff\xff" if value is None else struct.pack("<H", len(value) * 2) + value.encode("utf-16-le")
    size = 8 if column.sql_type == "DATETIME" else INT_SIZE[column.sql_type]
    if value is None:
        return b"\x00"
    data = value if column.sql_type == "DATETIME" else value.to_bytes(size, "little", signed=True)
    return (bytes([size]) if column.nullable else b"") + data


def result_set(columns, rows, more=False):
    out = colmetadata(columns)
    for row in rows:
        out += b"\xd1" + b"".join(encode_value(c, v) for c, v in zip(columns, row))
    return out + done(count=len(rows), more=more)


# --- Decoding of bulk load rows -------------------------------------------------------------

def read_type_info(data, pos):
    kind = data[pos]
    pos += 1
    if kind in FIXED_SIZE:
        return (kind, FIXED_SIZE[kind]), pos
    if kind in (INTN, DATETIMN):
        return (kind, data[pos]), pos + 1
    if kind == BIGVARBINARY:
        return (kind, 0), pos + 2
    if kind == NVARCHAR:
        return (kind, 0), pos + 2 + 5
    raise SqlError(4816, "Invalid column type from bcp client: 0x%02x" % kind)


def read_value(data, pos, info):
    kind, size = info
    if kind in FIXED_SIZE:
        raw = data[pos:pos + size]
        return (raw if kind == DATETIME else int.from_bytes(raw, "little", signed=True)), pos + size
    if kind in (BIGVARBINARY, NVARCHAR):
        length = struct.unpack_from("<H", data, pos)[0]
        pos += 2
        if length == 0xFFFF:
            return None, pos
        raw = data[pos:pos + length]
        return (raw.decode("utf-16-le") if kind == NVARCHAR else raw), pos + length
    length = data[pos]
    pos += 1
    if length == 0:
        return None, pos
    raw = data[pos:pos + length]
    return (raw if kind == DATETIMN else int.from_bytes(raw, "little", signed=True)), pos + length


def bulk_rows(data):
    """Reads COLMETADATA and ROW tokens of a bulk load message: (column names, rows)."""
    if data[0] != 0x81:
        raise SqlError(4804, "Bulk load data does not start with COLMETADATA.")
    count = struct.unpack_from("<H", data, 1)[0]
    pos, names, infos = 3, [], []
    for _ in range(count):
        pos += 6  # user type and flags
        info, pos = read_type_info(data, pos)
        length = data[pos]
        names.append(data[pos + 1:pos + 1 + length * 2].decode("utf-16-le"))
        infos.append(info)
        pos += 1 + length * 2
    rows = []
    while pos < len(data) and data[pos] == 0xD1:
        pos += 1
        row = []
        for info in infos:
            value, pos = read_value(data, pos, info)
            row.append(value)
        rows.append(row)
    return names, rows


# --- The server -----------------------------------------------------------------------------

class Database:
    def __init__(self, tables):
        self.tables, self.lock = tables, threading.Lock()

    def table(self, name):
        name = name.strip("[]").split(".")[-1].strip("[]")
        table = self.tables.get(name.lower())
        if table is None:
            raise SqlError(208, "Invalid object name '%s'." % name)
        return table

    def insert(self, table, names, rows):
        indexes = [table.column_index(n) for n in names]
        for values in rows:  # a value longer than its column fails the whole load
            for index, value in zip(indexes, values):
                if table.columns[index].sql_type == "VARBINARY" and value is not None and len(value) > table.columns[index].size:
                    raise SqlError(4815, "Received an invalid column length from the bcp client for colid %d." % (index + 1))
        with self.lock:
            for values in rows:
                row = [None] * len(table.columns)
                for index, value in zip(indexes, values):
                    row[index] = value
                for i, column in enumerate(table.columns):
                    if column.identity:
                        row[i] = table.next_identity
                        table.next_identity += 1
                table.rows.append(row)
        return len(rows)


TABLE_CHECK = re.compile(r"If\s+Exists\s*\(\s*select\s+1\s+from\s+sysobjects\s+where\s+name\s*=\s*'(\w+)'\s+and\s+type\s*=\s*'U'\s*\)\s*"
                         r"if\s+exists\s*\(\s*select\s+1\s+from\s+syscolumns\s+where\s+name\s*=\s*'(\w+)'\s+and\s+id\s*=.*?\)\s*\)\s*"
                         r"select\s+2\s+else\s+select\s+1\s+else\s+select\s+0\s*$", re.I | re.S)
BULK_METADATA = re.compile(r"select @@trancount; SET FMTONLY ON select \* from (\S+) SET FMTONLY OFF", re.I)
INSERT_BULK = re.compile(r"^\s*insert\s+bulk\s+(\S+)\s*\((.*)\)", re.I | re.S)
SELECT = re.compile(r"^\s*SELECT\s+\*\s+FROM\s+(\w+)\s+\(nolock\)"
                    r"(?:\s+where\s+TimeStamp\s*>=\s*(-?\d+)\s+and\s+TimeStamp\s*<=\s*(-?\d+))?"
                    r"(?:\s+order\s+by\s+(\w+))?\s*$", re.I)


class Session(socketserver.BaseRequestHandler):
    def read_message(self):
        """Reads packets up to the end of a message: (type, data), or (None, None) at close."""
        data, kind = b"", None
        while True:
            header = self.read_exact(8)
            if header is None:
                return None, None
            kind, status, length = header[0], header[1], struct.unpack(">H", header[2:4])[0]
            body = self.read_exact(length - 8)
            if body is None:
                return None, None
            data += body
            if status & 0x01:
                return kind, data

    def read_exact(self, size):
        data = b""
        while len(data) < size:
            chunk = self.request.recv(size - len(data))
            if not chunk:
                return None
            data += chunk
        return data

    def send(self, data, kind=TABULAR):
        chunk = PACKET_SIZE - 8
        parts = [data[i:i + chunk] for i in range(0, len(data), chunk)] or [b""]
        for number, part in enumerate(parts):
            last = number == len(parts) - 1
            self.request.sendall(struct.pack(">BBHHBB", kind, 0x01 if last else 0x00, len(part) + 8, 0, (number + 1) % 256, 0) + part)

    def handle(self):
        self.pending_bulk = None
        while True:
            kind, data = self.read_message()
            if kind is None:
                return
            try:
                if kind == PRELOGIN:
                    self.send(self.prelogin())
                elif kind == LOGIN7:
                    self.send(self.login())
                elif kind == SQL_BATCH:
                    text = data[struct.unpack_from("<I", data, 0)[0]:].decode("utf-16-le")  # after ALL_HEADERS
                    if VERBOSE:
                        print("SQL:", text, flush=True)
                    self.send(self.batch(text))
                elif kind == BULK_LOAD:
                    self.send(self.bulk_load(data))
                elif kind == ATTENTION:
                    self.send(done(status=0x20))
                else:
                    raise SqlError(40000, "Request type %d is not supported by this stand-in." % kind)
            except SqlError as ex:
                if VERBOSE:
                    print("ERROR:", ex, flush=True)
                self.send(error(ex.number, str(ex)) + done(status=0x02))

    def prelogin(self):
        options = [(0, bytes([15, 0, 0x07, 0xD0, 0, 0])), (1, b"\x02"), (2, b"\x00"), (3, b""), (4, b"\x00")]
        offset = len(options) * 5 + 1
        head, body = b"", b""
        for kind, value in options:
            head += struct.pack(">BHH", kind, offset + len(body), len(value))
            body += value
        return head + b"\xff" + body

    def login(self):
        ack = token(0xAD, b"\x01" + bytes([0x74, 0, 0, 0x04]) + b_varchar("SQL Server stand-in") + bytes([15, 0, 0x07, 0xD0]))
        size = str(PACKET_SIZE)
        env = token(0xE3, b"\x04" + b_varchar(size) + b_varchar(size))
        env += token(0xE3, b"\x07" + bytes([len(COLLATION)]) + COLLATION + b"\x00")
        return ack + env + done()

    def batch(self, text):
        db = self.server.database
        match = TABLE_CHECK.match(text.strip())
        if match:
            table = db.tables.get(match.group(1).lower())
            found = 0 if table is None else 2 if any(c.name.lower() == match.group(2).lower() for c in table.columns) else 1
            return result_set([Column("", "INT", 4, False, False)], [[found]])
        match = BULK_METADATA.search(text)
        if match:
            table = db.table(match.group(1))
            collations = [Column("colid", "INT", 4, False, False), Column("name", "NVARCHAR", 128, False, False),
                          Column("tds_collation_100", "VARBINARY", 5, True, False), Column("collation_name", "NVARCHAR", 128, True, False)]
            return (result_set([Column("", "INT", 4, False, False)], [[0]], more=True)
                    + colmetadata(table.columns) + done(more=True)
                    + result_set(collations, [[i + 1, c.name, None, None] for i, c in enumerate(table.columns)]))
        match = INSERT_BULK.match(text)
        if match:
            self.pending_bulk = db.table(match.group(1))
            return done()
        match = SELECT.match(text)
        if match:
            table = db.table(match.group(1))
            with db.lock:
                rows = list(table.rows)
            if match.group(2) is not None:
                ts = table.column_index("TimeStamp")
                rows = [r for r in rows if int(match.group(2)) <= r[ts] <= int(match.group(3))]
            if match.group(4):
                key = table.column_index(match.group(4))
                rows.sort(key=lambda r: r[key])
            return result_set(table.columns, rows)
        raise SqlError(102, "This stand-in does not answer: " + " ".join(text.split())[:200])

    def bulk_load(self, data):
        if self.pending_bulk is None:
            raise SqlError(4804, "Bulk load without insert bulk.")
        table, self.pending_bulk = self.pending_bulk, None
        names, rows = bulk_rows(data)
        return done(count=self.server.database.insert(table, names, rows))


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


def main():
    args = [a for a in sys.argv[1:] if a != "-v"]
    if len(args) != 2:
        sys.exit(__doc__)
    server_setting = ET.parse(args[0]).getroot().find(".//Settings[@SERVER]").get("SERVER")
    port = int(server_setting.split(",")[1])
    server = Server(("127.0.0.1", port), Session)
    server.database = Database(load_schema(args[1]))
    print("SQL Server stand-in on 127.0.0.1,%d with %d tables" % (port, len(server.database.tables)), flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
