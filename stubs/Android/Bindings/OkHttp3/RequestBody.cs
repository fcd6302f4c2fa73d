// Stand-in for Square.OkHttp3.RequestBody (OkHttp3 binding): a request body, made into .NET HttpContent when sent.
using System.Net.Http;
using System.Net.Http.Headers;

namespace Square.OkHttp3
{
    public abstract class RequestBody : Java.Lang.Object
    {
        public static RequestBody Create(MediaType contentType, Java.IO.File file)
        {
            return new FileBody(contentType, file);
        }

        internal abstract HttpContent ToContent();

        sealed class FileBody : RequestBody
        {
            readonly MediaType contentType;
            readonly Java.IO.File file;

            public FileBody(MediaType contentType, Java.IO.File file)
            {
                this.contentType = contentType;
                this.file = file;
            }

            internal override HttpContent ToContent()
            {
                // The whole file is read into memory when the request is sent, where OkHttp
                // streams it.
                var content = new ByteArrayContent(System.IO.File.ReadAllBytes(file.AbsolutePath));
                if (contentType != null)
                    content.Headers.ContentType = MediaTypeHeaderValue.Parse(contentType.ToString());
                return content;
            }
        }
    }
}
