// Stand-in for Android.Database.MatrixCursor (Mono.Android): a cursor over rows held in memory.
using System;
using System.Collections.Generic;

namespace Android.Database
{
    public class MatrixCursor : Java.Lang.Object, ICursor
    {
        readonly string[] columns;
        readonly List<object[]> rows = new List<object[]>();
        int position = -1;

        public MatrixCursor(string[] columnNames)
        {
            columns = columnNames;
        }

        public void AddRow(object[] columnValues)
        {
            // Rows of any length are accepted, unlike Android, which throws when the value count
            // differs from the column count.
            rows.Add(columnValues);
        }

        bool closed;

        public bool MoveToFirst()
        {
            position = 0;
            return rows.Count > 0;
        }

        public int GetColumnIndex(string columnName)
        {
            return Array.IndexOf(columns, columnName);
        }

        public int GetColumnIndexOrThrow(string columnName)
        {
            var index = GetColumnIndex(columnName);
            if (index < 0)
                throw new ArgumentException("column '" + columnName + "' does not exist");
            return index;
        }

        public string[] GetColumnNames()
        {
            return columns;
        }

        object Get(int columnIndex)
        {
            if (closed || position < 0 || position >= rows.Count)
                throw new IndexOutOfRangeException("Index " + position + " requested, with a size of " + rows.Count);
            return rows[position][columnIndex];
        }

        public string GetString(int columnIndex)
        {
            return Get(columnIndex)?.ToString();
        }

        public void Close()
        {
            closed = true;
        }
    }
}
