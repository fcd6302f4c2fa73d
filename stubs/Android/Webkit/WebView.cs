// Stand-in for Android.Webkit.WebView (Mono.Android): LoadUrl downloads the page through HttpClient and keeps its
// address and text; a failed load keeps an error text, as Android shows its error page.
using System.Net.Http;
using Android.Content;
using Android.Views;

namespace Android.Webkit
{
    public class WebView : View
    {
        static readonly HttpClient http = new HttpClient();

        public WebView(Context context) : base(context)
        {
        }

        public string Url { get; private set; }

        public string PageText { get; private set; }

        public async void LoadUrl(string url)
        {
            Url = url;
            PageText = null;
            try
            {
                PageText = await http.GetStringAsync(url);
            }
            catch (HttpRequestException e)
            {
                PageText = "Webpage not available: " + e.Message;
            }
        }
    }
}
