// Stand-in for Android.Graphics.BitmapFactory (Mono.Android): "decodes" PNG, JPEG and GIF data by their signature; anything else gives null, as Android does.
namespace Android.Graphics
{
    public class BitmapFactory : Java.Lang.Object
    {
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            var b = new System.ArraySegment<byte>(data, offset, length);
            var image = length >= 4 && (b[0] == 0x89 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G' || b[0] == 'G' && b[1] == 'I' && b[2] == 'F' || b[0] == 0xFF && b[1] == 0xD8);
            return image ? new Bitmap() : null;
        }
    }
}
