using SQLite;

namespace SybeZa.Android.Model.SQLiteTable
{
   /// <summary>
   /// SQLite table row for a remembered login; IsLogin is 1 until the user logs out.
   /// </summary>
   public class UserLogin
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public int IsLogin { get; set; }

        public string RoleName { get; set; }
    }
}
