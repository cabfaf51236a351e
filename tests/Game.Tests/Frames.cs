using System.IO;

/// <summary>The game socket's frames as a peer reads them: length, code, body.</summary>
static class Frames
{
    public static (short code, byte[] body) Read(Stream stream)
    {
        var head = new byte[6];
        stream.ReadExactly(head);
        var body = new byte[(head[0] << 24 | head[1] << 16 | head[2] << 8 | head[3]) - 2];
        stream.ReadExactly(body);
        return ((short)(head[4] << 8 | head[5]), body);
    }
}
