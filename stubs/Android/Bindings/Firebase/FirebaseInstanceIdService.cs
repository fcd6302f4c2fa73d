// Stand-in for Firebase.Iid.FirebaseInstanceIdService and FirebaseInstanceId (Firebase Iid binding): the token service, and the instance id
// holding this app's registration token (a fresh random one when none is held).
using System;
using Android.App;

namespace Firebase.Iid
{
    public class FirebaseInstanceIdService : Service
    {
        public virtual void OnTokenRefresh()
        {
        }
    }

    public sealed class FirebaseInstanceId : Java.Lang.Object
    {
        static readonly FirebaseInstanceId instance = new FirebaseInstanceId();
        string token;

        public static FirebaseInstanceId Instance => instance;

        public string Token
        {
            get
            {
                lock (this)
                {
                    return token ??= Convert.ToBase64String(Guid.NewGuid().ToByteArray()).TrimEnd('=').Replace('+', '-').Replace('/', '_') + ":" + Guid.NewGuid().ToString("N");
                }
            }
        }

        public void DeleteInstanceId()
        {
            lock (this)
            {
                token = null;
            }
        }
    }
}
