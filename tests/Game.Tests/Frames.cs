using System.IO;

/// <summary>The game socket's frames as a peer reads and writes them: length, code, body.</summary>
static class Frames
{
    public static (short code, byte[] body) Read(Stream stream)
    {
        var head = ReadExactly(stream, 6);
        int length = head[0] << 24 | head[1] << 16 | head[2] << 8 | head[3];
        return ((short)(head[4] << 8 | head[5]), ReadExactly(stream, length - 2));
    }

    public static void Write(Stream stream, short code, byte[] body)
    {
        int length = body.Length + 2;
        stream.Write(new[] { (byte)(length >> 24), (byte)(length >> 16), (byte)(length >> 8), (byte)length, (byte)(code >> 8), (byte)code }, 0, 6);
        stream.Write(body, 0, body.Length);
    }

    static byte[] ReadExactly(Stream stream, int count)
    {
        var buffer = new byte[count];
        for (int read = 0; read < count; )
        {
            int n = stream.Read(buffer, read, count - read);
            if (n <= 0) throw new EndOfStreamException();
            read += n;
        }
        return buffer;
    }
}
