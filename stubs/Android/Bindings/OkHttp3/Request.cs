// Stand-in for Square.OkHttp3.Request (OkHttp3 binding): an HTTP request's URL, method and body.
namespace Square.OkHttp3
{
    public sealed class Request : Java.Lang.Object
    {
        Request(string url, string method, RequestBody body)
        {
            Url = url;
            Method = method;
            Body = body;
        }

        public string Url { get; }

        public string Method { get; }

        public RequestBody Body { get; }

        public sealed class Builder : Java.Lang.Object
        {
            string url;
            string method = "GET";
            RequestBody body;

            public Builder Url(string url)
            {
                // The URL is stored as given, even when null or malformed; OkHttp throws in Url or
                // Build.
                this.url = url;
                return this;
            }

            public Builder Post(RequestBody body)
            {
                method = "POST";
                this.body = body;
                return this;
            }

            public Request Build()
            {
                return new Request(url, method, body);
            }
        }
    }
}
