// Stand-in for Android.Database.ICursor (Mono.Android): read access to the rows a query returned.
using Android.Runtime;

namespace Android.Database
{
    public interface ICursor : IJavaObject
    {
        bool MoveToFirst();
        int GetColumnIndex(string columnName);
        int GetColumnIndexOrThrow(string columnName);
        string[] GetColumnNames();
        string GetString(int columnIndex);
        void Close();
    }
}
