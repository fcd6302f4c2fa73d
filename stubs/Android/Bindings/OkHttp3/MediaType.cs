// Stand-in for Square.OkHttp3.MediaType (OkHttp3 binding): a parsed content type.
namespace Square.OkHttp3
{
    public sealed class MediaType : Java.Lang.Object
    {
        readonly string mediaType;

        MediaType(string mediaType)
        {
            this.mediaType = mediaType;
        }

        public static MediaType Parse(string value)
        {
            // The stub judges validity with .NET's header parser, not with OkHttp's own rules.
            return System.Net.Http.Headers.MediaTypeHeaderValue.TryParse(value, out _) ? new MediaType(value.Trim()) : null;
        }

        public override string ToString()
        {
            return mediaType;
        }
    }
}
