// Stand-in for Square.Picasso.Picasso (Square.Picasso binding): the image loader; With gives the one instance.
using System.Net.Http;
using Android.Content;

namespace Square.Picasso
{
    public class Picasso : Java.Lang.Object
    {
        static Picasso singleton;

        Picasso(Context context)
        {
            Context = context;
        }

        internal Context Context { get; }

        internal HttpClient Client { get; } = new HttpClient();

        public static Picasso With(Context context)
        {
            return singleton ??= new Picasso(context);
        }

        public RequestCreator Load(string path)
        {
            return new RequestCreator(this, path);
        }
    }
}
