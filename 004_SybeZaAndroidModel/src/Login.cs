/*
 * Describes one user's profile, role, school, board, academic year and class placement. It carries
 * most of the fields that AppSession keeps.
 */
namespace SybeZa.Android.Model
{
    public class Login
    {
        /// <summary>
        /// schoolName and ApiUrl are static, so all Login objects share one value for each, unlike
        /// the instance properties below.
        /// </summary>
        public static string schoolName { get; set; }

        public static string ApiUrl { get; set; }


        public string FirstName { get; set; }

        public string MiddleName { get; set; }

        public string LastName { get; set; }


        public string NameDisplayLabel { get; set; }

        public int TenantId { get; set; }

        public int StudentId { get; set; }

        public string PRN { get; set; }

        public int AcademicYearId { get; set; }

        public string RollNo { get; set; }

        public int CurrentClassSectionId { get; set; }

        public string LocalAddress { get; set; }

        public string DisplayLabel { get; set; }

        public string BoardName { get; set; }

        public int TenantBoardId { get; set; }

        public string AcademicYearName { get; set; }

        /// <summary>
        /// Uses the DOB class, a date plus timezone strings, whereas AppSession.DOB is a bare
        /// DateTime.
        /// </summary>
        public DOB DOB { get; set; }
        public int RoleId { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public string profilePicURL { get; set; }

        public string FatherContact1 { get; set; }

        public string RoleName { get; set; }
        public int UserId { get; set; }
        public int SchoolSectionId { get; set; }
        public int TenantClassId { get; set; }
    }
}
