/*
 * Loads the login entries tied to the stored parent credentials, shows them in a list, and turns a
 * tapped entry into the active session. OnCreate awaits the service call, keeps one copy of the
 * entries in loginlist and gives the adapter another copy built from the same response, so a row
 * position indexes both lists alike. A tap copies the row's shown picture into AndroidStorage and
 * the entry's fields into AppSession, then opens ParenthomeActiity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using SybeZa.Android.Model;
using SybeZa.Android.Model.AppComman;
using Refractored.Controls;
using Square.Picasso;
using SybeZa.Android.Service;

namespace SybeZa.Android
{
    [Activity(Label = "LoginstudentlistActivity")]
    public class LoginstudentlistActivity : Activity
    {
        ServiceHelper serObj = new ServiceHelper();
        /// <summary>
        /// Filled once in OnCreate; OnListItemClick reads it by row position, so its order must
        /// match the adapter's list.
        /// </summary>
        List<Login> loginlist;
        /// <summary>
        /// async void lets the UI thread run while the request is pending; every failure inside is
        /// caught below, so none escapes to the caller.
        /// </summary>
        protected override async void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                // Create your application here
                SetContentView(Resource.Layout.loginstudentlist);
                var lstview = FindViewById<ListView>(Resource.Id.lstStudentlist);
                // Sends the credentials currently held in AppSession, which must already be set.
                var studentparentlogin = await serObj.getParentLogin(AppSession.ApiUrl, AppSession.UserName, AppSession.Password);
                loginlist = studentparentlogin.Login.ToList();


                var loginlistadapter = new StudentListLoginAdapter(this, studentparentlogin.Login.ToList());
                lstview.Adapter = loginlistadapter;
                // Attached only after loginlist is filled, so a tap can never index a null list.
                lstview.ItemClick += OnListItemClick;
            }
            catch (Exception ex)
            {

                // A failed request or a missing response leaves the list empty and only shows a
                // toast.
                ToastNotification.TostMessage("Error " + ex.Message);
            }

        }
        private void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {

            ImageView imageView = e.View.FindViewById<ImageView>(Resource.Id.imgambikacatalog1);

            // The cast needs the row's drawable to be a BitmapDrawable; this handler has no catch,
            // so any other drawable type throws here.
            BitmapDrawable drawble = (BitmapDrawable)imageView.Drawable;
            Bitmap bitmap = drawble.Bitmap;
            AndroidStorage.profilePicture = bitmap;

            // e.Position is the tapped row index, e.g. the third row gives index 2 in both lists.
            var loginlstitem = loginlist.ElementAt(e.Position);
            AppSession.AcademicYearId = loginlstitem.AcademicYearId;
            AppSession.AcademicYearName = loginlstitem.AcademicYearName;
            AppSession.NameDisplayLabel = loginlstitem.NameDisplayLabel;
            AppSession.TenantId = loginlstitem.TenantId;
            AppSession.StudentId = loginlstitem.StudentId;
            AppSession.UserId = loginlstitem.StudentId;
            AppSession.PRN = loginlstitem.PRN;
            AppSession.RollNo = loginlstitem.RollNo;
            AppSession.DOB = loginlstitem.DOB.date;
            AppSession.AcademicYearId = loginlstitem.AcademicYearId;
            AppSession.CurrentClassSectionId = loginlstitem.CurrentClassSectionId;
            AppSession.LocalAddress = loginlstitem.LocalAddress;
            AppSession.DisplayLabel = loginlstitem.DisplayLabel;
            AppSession.BoardName = loginlstitem.BoardName;
            AppSession.TenantBoardId = loginlstitem.TenantBoardId;
            AppSession.RoleId = loginlstitem.RoleId;
            // Both session credentials take the selected entry's FatherContact1 value.
            AppSession.UserName = loginlstitem.FatherContact1;
            AppSession.Password = loginlstitem.FatherContact1;
            AppSession.profilePicURL = loginlstitem.profilePicURL;
            AppSession.FatherContact1 = loginlstitem.FatherContact1;
            AppSession.SchoolSectionId = loginlstitem.SchoolSectionId;
            AppSession.TenantClassId = loginlstitem.TenantClassId;



            // Started only after every session field above is set.
            var intent = new Intent(this, typeof(ParenthomeActiity));
            StartActivity(intent);
        }


    }



}
