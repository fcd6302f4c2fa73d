/*
 * Keeps the signed-in user's profile, role, school, academic year and current event in static
 * properties, so every part of the app reads and writes one shared copy instead of passing objects
 * around. Nothing here resets these values. Each setter overwrites the previous value for every
 * reader. Until a value is set, strings are null and numbers are zero.
 */
using System;

namespace SybeZa.Android.Model.AppComman
{
    public class AppSession
    {


        public static string schoolName { get; set; }

        public static string ApiUrl { get; set; }


        public static string FirstName { get; set; }

        public static string MiddleName { get; set; }

        public static string LastName { get; set; }


        public static string NameDisplayLabel { get; set; }

        public static int TenantId { get; set; }

        public static int StudentId { get; set; }

        public static string PRN { get; set; }

        public static int AcademicYearId { get; set; }

        public static string RollNo { get; set; }

        public static int CurrentClassSectionId { get; set; }

        public static string LocalAddress { get; set; }

        public static string DisplayLabel { get; set; }

        public static string BoardName { get; set; }

        public static int TenantBoardId { get; set; }

        public static string AcademicYearName { get; set; }

        public static int RoleId { get; set; }

        public static string RoleName { get; set; }

        public static string UserName { get; set; }

        public static string Password { get; set; }

        public static string profilePicURL { get; set; }

        public static string FatherContact1 { get; set; }
        public static int UserId { get; set; }
        /// <summary>
        /// Login.DOB is a DOB object holding a date plus timezone strings, while this property is a
        /// bare DateTime.
        /// </summary>
        public static DateTime DOB { get; set; }
        public static int TenantClassId { get; set; }
        public static int SchoolSectionId { get; set; }

        public static string EventId { get; set; }
        public static string EventName { get; set; }
        public static string PhotoUrl { get; set; }
    }
}
