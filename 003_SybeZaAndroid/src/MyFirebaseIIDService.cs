using Android.App;
using Android.Util;
using Firebase.Iid;
using SybeZa.Android.Service;

namespace SybeZa.Android
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class MyFirebaseIIDService : FirebaseInstanceIdService
    {
        const string TAG = "MyFirebaseIIDService";
       
        // Called when the Firebase registration token changes. The new token is logged and then
        // handed to SendRegistrationToServer.
        public override void OnTokenRefresh()
        {
            var refreshedToken = FirebaseInstanceId.Instance.Token;
            Log.Debug(TAG, "Refreshed token: " + refreshedToken);
            SendRegistrationToServer(refreshedToken);
      
        }

        void SendRegistrationToServer(string token)
        {
        }
    }
}
