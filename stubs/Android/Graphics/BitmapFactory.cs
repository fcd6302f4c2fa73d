// Stand-in for Android.Graphics.BitmapFactory (Mono.Android): "decodes" PNG, JPEG and GIF data by reading the size from the header; anything else gives null, as Android does.
using System.IO;

namespace Android.Graphics
{
    public class BitmapFactory : Java.Lang.Object
    {
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            var bytes = new byte[length];
            System.Array.Copy(data, offset, bytes, 0, length);
            return Decode(bytes, null);
        }

        public static Bitmap DecodeFile(string pathName)
        {
            return File.Exists(pathName) ? Decode(File.ReadAllBytes(pathName), pathName) : null;
        }

        public static Bitmap DecodeStream(Stream stream)
        {
            var memory = new MemoryStream();
            stream.CopyTo(memory);
            return Decode(memory.ToArray(), (stream as FileStream)?.Name);
        }

        static Bitmap Decode(byte[] b, string source)
        {
            if (b.Length >= 24 && b[0] == 0x89 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G')
                return new Bitmap(b, BigEndian(b, 16, 4), BigEndian(b, 20, 4), source);
            if (b.Length >= 10 && b[0] == 'G' && b[1] == 'I' && b[2] == 'F')
                return new Bitmap(b, b[6] | b[7] << 8, b[8] | b[9] << 8, source);
            if (b.Length >= 4 && b[0] == 0xFF && b[1] == 0xD8)
            {
                var i = 2;
                while (i + 9 < b.Length && b[i] == 0xFF)
                {
                    var marker = b[i + 1];
                    if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                        return new Bitmap(b, BigEndian(b, i + 7, 2), BigEndian(b, i + 5, 2), source);
                    i += 2 + BigEndian(b, i + 2, 2);
                }
            }
            return null;
        }

        static int BigEndian(byte[] b, int at, int count)
        {
            var value = 0;
            for (var i = 0; i < count; i++)
                value = (value << 8) | b[at + i];
            return value;
        }
    }
}
