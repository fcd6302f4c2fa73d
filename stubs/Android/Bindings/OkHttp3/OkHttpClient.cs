// Stand-in for Square.OkHttp3.OkHttpClient, ICall and Response (OkHttp3 binding): a call is sent through .NET's HttpClient;
// the response keeps the answer open until it is closed.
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
                // A call can be executed more than once here; OkHttp throws on a second execute. A
                // failed send raises HttpRequestException, not Java's IOException.
                var message = new HttpRequestMessage(new HttpMethod(request.Method), request.Url) { Content = request.Body?.ToContent() };
                return new Response(client.Send(message));
            }
        }
    }

    public interface ICall
    {
        Response Execute();
    }

    public sealed class Response : Java.Lang.Object
    {
        readonly HttpResponseMessage message;

        internal Response(HttpResponseMessage message)
        {
            this.message = message;
        }

        public bool IsSuccessful => message.IsSuccessStatusCode;

        public string Message()
        {
            return message.ReasonPhrase;
        }

        public void Close()
        {
            message.Dispose();
        }
    }
}
