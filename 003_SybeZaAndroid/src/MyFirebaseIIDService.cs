/*
 * When Firebase issues a new instance-id token, logs it and, if the session has a user id, sends
 * it with the role name to the server through ServiceHelper.UpdateGCMID.
 */
using System;
using Android.App;
using Android.Util;
using Firebase.Iid;
using SybeZa.Android.Model.AppComman;
using SybeZa.Android.Service;

namespace SybeZa.Android
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class MyFirebaseIIDService : FirebaseInstanceIdService
    {
        const string TAG = "MyFirebaseIIDService";
       
        public override void OnTokenRefresh()
        {
            var refreshedToken = FirebaseInstanceId.Instance.Token;
            Log.Debug(TAG, "Refreshed token: " + refreshedToken);
            SendRegistrationToServer(refreshedToken);
      
        }

        // async void, so OnTokenRefresh returns before the upload ends and errors are only logged.
        async void SendRegistrationToServer(string token)
        {
            // A zero UserId means no user in the session yet; the token is dropped, and nothing
            // here retries it.
            if (AppSession.UserId == 0)
            {
                return;
            }
            try
            {
                await new ServiceHelper().UpdateGCMID(AppSession.ApiUrl, AppSession.UserId.ToString(), AppSession.RoleName, token);
            }
            catch (Exception ex)
            {
                Log.Debug(TAG, "Token not sent: " + ex.Message);
            }
        }
    }
}
