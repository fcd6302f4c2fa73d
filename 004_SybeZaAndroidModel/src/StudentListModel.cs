/*
 * Pairs a status string with a list of StudentList records.
 */
using System.Collections.Generic;

namespace SybeZa.Android.Model
{
    public class StudentListModel
    {
        public string status { get; set; }
        public IList<StudentList> StudentList { get; set; }

    }
}
