/*
 * Callers must call Open, then AddFrame once per frame, then Close. Open writes a fixed AVI header
 * whose file, frame-count and movi sizes start as zero. AddFrame appends one JPEG chunk per frame,
 * and Close seeks back to patch those zero fields.
 */
using System.IO;
using StbImageWriteSharp;
using Vintagestory.API.Client;

namespace VSPlatform;

// Writes a Motion JPEG AVI file; Close fills in its sizes and frame counts.
public class AviWriterImpl : IAviWriter
{
    readonly double framerate;
    BinaryWriter file;
    int width, height, frames;

    public AviWriterImpl(int recordingBufferSize, double framerate, string codeccode)
    {
        this.framerate = framerate;
    }

    public void Open(string filename, int width, int height)
    {
        this.width = width;
        this.height = height;
        file = new BinaryWriter(File.Create(filename));
        // The microseconds-per-frame field is 1e6 / framerate, so 30 fps gives 33333. The stream
        // rate over scale is framerate * 1000 over 1000, which keeps fractional rates. The movi
        // list size closes the header at byte 224.
        Write("RIFF", 0, "AVI ", "LIST", 192, "hdrl", "avih", 56, (int)(1e6 / framerate), 0, 0, 0, 0, 0, 1, 0, width, height, 0, 0, 0, 0,
            "LIST", 116, "strl", "strh", 56, "vids", "MJPG", 0, 0, 0, 1000, (int)(framerate * 1000), 0, 0, 0, -1, 0, 0, width | height << 16,
            "strf", 40, 40, width, height, 1 | 24 << 16, "MJPG", width * height * 3, 0, 0, 0, 0, "LIST", 0, "movi");
    }

    // Takes width * height RGBA pixels, top row first.
    public void AddFrame(byte[] rgba)
    {
        MemoryStream jpeg = new();
        new ImageWriter().WriteJpg(rgba, width, height, ColorComponents.RedGreenBlueAlpha, jpeg, 90);
        // RIFF chunks must start on even offsets, so odd JPEGs get a pad byte and the padded
        // length is recorded.
        if (jpeg.Length % 2 == 1) jpeg.WriteByte(0);
        Write("00dc", (int)jpeg.Length);
        jpeg.WriteTo(file.BaseStream);
        frames++;
    }

    public void Close()
    {
        int length = (int)file.BaseStream.Length;
        // The offsets are the RIFF size, the avih and strh frame counts, and the movi list size,
        // which counts from "movi" at byte 220.
        foreach ((int offset, int value) in new[] { (4, length - 8), (48, frames), (140, frames), (216, length - 220) })
        {
            file.Seek(offset, SeekOrigin.Begin);
            file.Write(value);
        }
        file.Dispose();
    }

    void Write(params object[] fields)
    {
        foreach (object field in fields)
        {
            // ASCII fourcc text is written one byte per char, and integers are 4-byte
            // little-endian.
            if (field is string fourcc) file.Write(fourcc.ToCharArray());
            else file.Write((int)field);
        }
    }
}
