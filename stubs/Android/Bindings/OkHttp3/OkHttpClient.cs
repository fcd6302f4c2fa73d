// Stand-in for Square.OkHttp3.OkHttpClient, ICall, Response and ResponseBody (OkHttp3 binding): a call is sent through .NET's HttpClient.
using System.IO;
using System.Net.Http;

namespace Square.OkHttp3
{
    public class OkHttpClient : Java.Lang.Object
    {
        readonly HttpClient client = new HttpClient();

        public ICall NewCall(Request request)
        {
            return new RealCall(client, request);
        }

        sealed class RealCall : Java.Lang.Object, ICall
        {
            readonly HttpClient client;
            readonly Request request;

            public RealCall(HttpClient client, Request request)
            {
                this.client = client;
                this.request = request;
            }

            public Response Execute()
            {
                var message = new HttpRequestMessage(new HttpMethod(request.Method), request.Url) { Content = request.Body?.ToContent() };
                using (var answer = client.Send(message))
                using (var reader = new StreamReader(answer.Content.ReadAsStream()))
                {
                    return new Response((int)answer.StatusCode, new ResponseBody(reader.ReadToEnd()));
                }
            }
        }
    }

    public interface ICall
    {
        Response Execute();
    }

    public sealed class Response : Java.Lang.Object
    {
        readonly ResponseBody body;

        internal Response(int code, ResponseBody body)
        {
            Code = code;
            this.body = body;
        }

        public int Code { get; }

        public ResponseBody Body()
        {
            return body;
        }
    }

    public sealed class ResponseBody : Java.Lang.Object
    {
        readonly string text;

        internal ResponseBody(string text)
        {
            this.text = text;
        }

        public string String()
        {
            return text;
        }
    }
}
