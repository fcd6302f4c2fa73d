// Stand-in for Square.OkHttp3.MultipartBody (OkHttp3 binding): a multipart body of named parts, sent as .NET multipart content.
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;

namespace Square.OkHttp3
{
    public sealed class MultipartBody : RequestBody
    {
        public static readonly MediaType Mixed = MediaType.Parse("multipart/mixed");
        public static readonly MediaType Form = MediaType.Parse("multipart/form-data");

        readonly MediaType type;
        readonly List<(string Name, string FileName, RequestBody Body)> parts;

        MultipartBody(MediaType type, List<(string, string, RequestBody)> parts)
        {
            this.type = type;
            this.parts = parts;
        }

        internal override HttpContent ToContent()
        {
            var subtype = type.ToString().Substring("multipart/".Length);
            var content = subtype == "form-data" ? new MultipartFormDataContent() : new MultipartContent(subtype);
            foreach (var part in parts)
            {
                var partContent = part.Body.ToContent();
                partContent.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data") { Name = "\"" + part.Name + "\"", FileName = "\"" + part.FileName + "\"" };
                content.Add(partContent);
            }
            return content;
        }

        public sealed class Builder : Java.Lang.Object
        {
            readonly List<(string, string, RequestBody)> parts = new List<(string, string, RequestBody)>();
            MediaType type = Mixed;

            public Builder SetType(MediaType type)
            {
                this.type = type;
                return this;
            }

            public Builder AddFormDataPart(string name, string filename, RequestBody body)
            {
                parts.Add((name, filename, body));
                return this;
            }

            public MultipartBody Build()
            {
                // An empty part list builds here; OkHttp throws when no part was added.
                return new MultipartBody(type, parts);
            }
        }
    }
}
