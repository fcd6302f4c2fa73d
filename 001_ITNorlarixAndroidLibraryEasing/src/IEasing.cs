using System;
using Android.Runtime;

namespace IT.Norlarix.Android.Library.Easing {
	// Metadata.xml XPath interface reference: path="/api/package[@name='it.norlarix.android.library.easing']/interface[@name='Easing']"
	[Register ("it/norlarix/android/library/easing/Easing", "", "IT.Norlarix.Android.Library.Easing.IEasingInvoker")]
	public interface IEasing : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='it.norlarix.android.library.easing']/interface[@name='Easing']/method[@name='easeIn' and count(parameter)=4 and parameter[1][@type='double'] and parameter[2][@type='double'] and parameter[3][@type='double'] and parameter[4][@type='double']]"
		[Register ("easeIn", "(DDDD)D", "GetEaseIn_DDDDHandler:IT.Norlarix.Android.Library.Easing.IEasingInvoker, Naxam.Norlarix.Easing.Droid")]
		double EaseIn (double p0, double p1, double p2, double p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='it.norlarix.android.library.easing']/interface[@name='Easing']/method[@name='easeInOut' and count(parameter)=4 and parameter[1][@type='double'] and parameter[2][@type='double'] and parameter[3][@type='double'] and parameter[4][@type='double']]"
		[Register ("easeInOut", "(DDDD)D", "GetEaseInOut_DDDDHandler:IT.Norlarix.Android.Library.Easing.IEasingInvoker, Naxam.Norlarix.Easing.Droid")]
		double EaseInOut (double p0, double p1, double p2, double p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='it.norlarix.android.library.easing']/interface[@name='Easing']/method[@name='easeOut' and count(parameter)=4 and parameter[1][@type='double'] and parameter[2][@type='double'] and parameter[3][@type='double'] and parameter[4][@type='double']]"
		[Register ("easeOut", "(DDDD)D", "GetEaseOut_DDDDHandler:IT.Norlarix.Android.Library.Easing.IEasingInvoker, Naxam.Norlarix.Easing.Droid")]
		double EaseOut (double p0, double p1, double p2, double p3);

	}
}
