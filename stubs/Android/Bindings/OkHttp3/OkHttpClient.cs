// Stand-in for Square.OkHttp3.OkHttpClient, ICall and Response (OkHttp3 binding): a call is sent through .NET's HttpClient.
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
                using (client.Send(message))
                    return new Response();
            }
        }
    }

    public interface ICall
    {
        Response Execute();
    }

    public sealed class Response : Java.Lang.Object
    {
    }
}
