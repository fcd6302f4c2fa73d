// Stand-in for Firebase.Messaging.FirebaseMessagingService and RemoteMessage (Firebase Messaging binding): the service a data message is delivered to.
using System.Collections.Generic;
using Android.App;

namespace Firebase.Messaging
{
    public class FirebaseMessagingService : Service
    {
        public virtual void OnMessageReceived(RemoteMessage message)
        {
        }
    }

    public sealed class RemoteMessage : Java.Lang.Object
    {
        public RemoteMessage(string from, IDictionary<string, string> data)
        {
            From = from;
            Data = data;
        }

        public string From { get; }

        public IDictionary<string, string> Data { get; }
    }
}
