// Stand-in for SQL Server: listens on 127.0.0.1 (port 1433 unless a second argument names
// another), speaks as much of SQL Server's protocol (TDS 7.4) as SqlConnection.Open and
// SqlDataAdapter.Fill with parameters use, and runs each statement on the SQLite file named by
// the first argument. Usage: SqlServer fees.db [port]
using System.Net;
using System.Net.Sockets;
using System.Text;
using Microsoft.Data.Sqlite;

// Each accepted connection is served on its own task with its own SQLite connection. Serve reads
// one whole message at a time, writes its reply into a memory buffer by message type, and Send
// then splits that buffer into packets.
var listener = new TcpListener(IPAddress.Loopback, args.Length > 1 ? int.Parse(args[1]) : 1433);
listener.Start();
Console.WriteLine("Listening on " + listener.LocalEndpoint);
while (true)
{
    var client = listener.AcceptTcpClient();
    _ = Task.Run(() => Serve(client));
}

void Serve(TcpClient client)
{
    using var stream = client.GetStream();
    using var db = new SqliteConnection("Data Source=" + args[0]);
    db.Open();
    byte[] message;
    while ((message = Receive(stream, out var type)) != null)
    {
        var reply = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
        // Any other message type, such as a plain SQL batch, is dropped with no reply, whereas SQL
        // Server answers every batch.
        if (type == 0x12)
            // PRELOGIN: VERSION at offset 11, ENCRYPTION (2: not supported) at offset 17.
            reply.Write(new byte[] { 0, 0, 11, 0, 6, 1, 0, 17, 0, 1, 0xFF, 16, 0, 0, 0, 0, 0, 2 });
        else if (type == 0x10)
        {
            // LOGIN7: the default collation, which the client needs for string parameters, then LOGINACK.
            reply.Write(new byte[] { 0xE3, 8, 0, 7, 5, 9, 4, 0xD0, 0, 0x34, 0 });
            const string name = "SqlServer stand-in";
            reply.Write((byte)0xAD);
            reply.Write((short)(10 + 2 * name.Length));
            reply.Write(new byte[] { 1, 0x74, 0, 0, 4, (byte)name.Length });
            reply.Write(name.ToCharArray());
            reply.Write(0x10000000);
            Done(reply, 0, 0);
        }
        else if (type == 0x03)
            Execute(db, new BinaryReader(new MemoryStream(message), Encoding.Unicode), reply);
        else
            continue;
        Send(stream, ((MemoryStream)reply.BaseStream).ToArray());
    }
}

// Runs an RPC call of sp_executesql: the statement, the parameter declarations, then each parameter.
void Execute(SqliteConnection db, BinaryReader rpc, BinaryWriter reply)
{
    rpc.BaseStream.Position = rpc.ReadInt32();
    var procedure = rpc.ReadUInt16();
    rpc.ReadBytes(procedure == 0xFFFF ? 2 : 2 * procedure);
    rpc.ReadUInt16();
    var values = new List<(string Name, string Value)>();
    while (rpc.BaseStream.Position < rpc.BaseStream.Length)
    {
        var name = new string(rpc.ReadChars(rpc.ReadByte()));
        rpc.ReadByte();
        if (rpc.ReadByte() != 0xE7)
            throw new NotSupportedException("only NVARCHAR parameters are supported");
        var max = rpc.ReadUInt16();
        rpc.ReadBytes(5);
        values.Add((name, max == 0xFFFF ? ReadPlp(rpc) : ReadNVarChar(rpc)));
    }
    var command = db.CreateCommand();
    command.CommandText = values[0].Value;
    foreach (var (name, value) in values.Skip(2))
        command.Parameters.AddWithValue(name, (object)value ?? DBNull.Value);
    try
    {
        using var reader = command.ExecuteReader();
        // Integer columns are always sent as 8-byte integers and other non-text columns as 8-byte
        // floats, so the client gets long and double where SQL Server would send each column's own
        // type.
        var kinds = Enumerable.Range(0, reader.FieldCount).Select(i => Kind(reader.GetDataTypeName(i))).ToArray();
        var rows = 0L;
        if (kinds.Length > 0)
        {
            reply.Write((byte)0x81);
            reply.Write((short)kinds.Length);
            for (var i = 0; i < kinds.Length; i++)
            {
                reply.Write(0);
                reply.Write((short)1);
                reply.Write(kinds[i] == 's' ? new byte[] { 0xE7, 0x40, 0x1F, 9, 4, 0xD0, 0, 0x34 }
                    : new byte[] { kinds[i] == 'i' ? (byte)0x26 : (byte)0x6D, 8 });
                reply.Write((byte)reader.GetName(i).Length);
                reply.Write(reader.GetName(i).ToCharArray());
            }
            for (; reader.Read(); rows++)
            {
                reply.Write((byte)0xD1);
                for (var i = 0; i < kinds.Length; i++)
                {
                    if (reader.IsDBNull(i))
                        reply.Write(kinds[i] == 's' ? new byte[] { 0xFF, 0xFF } : new byte[] { 0 });
                    else if (kinds[i] == 's')
                    {
                        var text = reader.GetString(i);
                        reply.Write((short)(2 * text.Length));
                        reply.Write(text.ToCharArray());
                    }
                    else
                    {
                        reply.Write((byte)8);
                        if (kinds[i] == 'i')
                            reply.Write(reader.GetInt64(i));
                        else
                            reply.Write(reader.GetDouble(i));
                    }
                }
            }
        }
        Done(reply, 0x10, rows);
    }
    catch (SqliteException e)
    {
        reply.BaseStream.SetLength(0);
        reply.Write((byte)0xAA);
        reply.Write((short)(14 + 2 * e.Message.Length));
        // Every SQLite failure is reported as error 50000 at severity 16, whereas SQL Server sends
        // each error under its own number.
        reply.Write(50000);
        reply.Write(new byte[] { 1, 16 });
        reply.Write((short)e.Message.Length);
        reply.Write(e.Message.ToCharArray());
        reply.Write(new byte[] { 0, 0 });
        reply.Write(0);
        Done(reply, 2, 0);
    }
}

// The column's type by SQLite's affinity rules from its declared type: 'i' integer, 's' text, 'f' real or numeric.
char Kind(string declared)
{
    declared = declared.ToUpperInvariant();
    if (declared.Contains("INT"))
        return 'i';
    return new[] { "CHAR", "CLOB", "TEXT" }.Any(declared.Contains) ? 's' : 'f';
}

string ReadNVarChar(BinaryReader rpc)
{
    var length = rpc.ReadUInt16();
    return length == 0xFFFF ? null : Encoding.Unicode.GetString(rpc.ReadBytes(length));
}

string ReadPlp(BinaryReader rpc)
{
    if (rpc.ReadInt64() == -1)
        return null;
    var bytes = new List<byte>();
    for (int length; (length = rpc.ReadInt32()) != 0; )
        bytes.AddRange(rpc.ReadBytes(length));
    return Encoding.Unicode.GetString(bytes.ToArray());
}

void Done(BinaryWriter reply, short status, long rows)
{
    reply.Write((byte)0xFD);
    reply.Write(status);
    reply.Write((short)0);
    reply.Write(rows);
}

// Reads one client message, which may span several packets; null when the client has gone.
byte[] Receive(NetworkStream stream, out byte type)
{
    var message = new MemoryStream();
    var header = new byte[8];
    type = 0;
    do
    {
        if (stream.ReadAtLeast(header, 8, false) < 8)
            return null;
        type = header[0];
        var body = new byte[(header[2] << 8 | header[3]) - 8];
        stream.ReadExactly(body);
        message.Write(body);
    } while ((header[1] & 1) == 0);
    return message.ToArray();
}

// Sends a reply in packets of at most 4096 bytes.
void Send(NetworkStream stream, byte[] reply)
{
    byte id = 1;
    for (var offset = 0; offset == 0 || offset < reply.Length; offset += 4088)
    {
        var length = Math.Min(4088, reply.Length - offset);
        var last = offset + length >= reply.Length ? (byte)1 : (byte)0;
        stream.Write(new byte[] { 4, last, (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, id++, 0 });
        stream.Write(reply, offset, length);
    }
}
