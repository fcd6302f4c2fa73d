using Android.App;
using Android.Graphics;
using Refractored.Controls;
using Square.Picasso;
using SybeZa.Android.Model.AppComman;

namespace SybeZa.Android
{
    /// <summary>
    /// Values handed from one screen to the next (picked child's photo, media, receipt, fee and leave
    /// details); they stay until overwritten.
    /// </summary>
    public class AndroidStorage
    {
        public static Bitmap profilePicture;
        public static Bitmap mediaFile;
        public static string VideoUrl;

        public static string TenantName;
        public static string NameDisplayLabel;
        public static string FeeHeadName;
        public static string AcademicYearName;
        public static string ReceiptNo;
        public static string ReceiptDate;
        public static string PaymentMode;
        public static string PaidAmount;
        public static string ReceiptType;
        public static string PayDetails;

        public static string StudentId1;
        public static string AcademicYearId;
        public static string Amount;
        public static string FeeHeadId;
        public static string FeeCategoryId;
        public static string MerchantKey;
        public static string MID;
        public static string ReceiptName;
        public static string ReceiptAddress;

        public static string StudentId;
        public static string LeaveAppId;

        /// <summary>
        /// Shows the signed-in user's picture, or the person icon when there is none.
        /// </summary>
        public void SetProfilePic(Activity activity, CircleImageView imageView)
        {
            if (string.IsNullOrEmpty(AppSession.profilePicURL))
            {
                imageView.SetImageResource(Resource.Drawable.person);
                return;
            }
            Picasso.With(activity).Load(AppSession.profilePicURL).Placeholder(Resource.Drawable.person).Error(Resource.Drawable.person).Into(imageView);
        }
    }
}
