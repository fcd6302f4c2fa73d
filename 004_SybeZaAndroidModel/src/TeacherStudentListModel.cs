/*
 * Pairs a status string with a list of GET_TEACHER_STUD records.
 */
using System.Collections.Generic;

namespace SybeZa.Android.Model
{
    public class TeacherStudentListModel
    {
        public string status { get; set; }
        public IList<GET_TEACHER_STUD> GET_TEACHER_STUD { get; set; }

    }
}
