/*
 * Pairs a status string with a list of GET_TEACHER_CLASS records.
 */
using System.Collections.Generic;

namespace SybeZa.Android.Model
{
    public class TeacherClassModel
    {
        public string status { get; set; }
        public IList<GET_TEACHER_CLASS> GET_TEACHER_CLASS { get; set; }
    }
}
