using System;
using Android.Runtime;

namespace IT.Norlarix.Android.Library.Imagezoom.Utils
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='it.norlarix.android.library.imagezoom.utils']/interface[@name='IDisposable']"
	[global::Android.Runtime.Register ("it/norlarix/android/library/imagezoom/utils/IDisposable", "", "IT.Norlarix.Android.Library.Imagezoom.Utils.IDisposableInvoker")]
	public interface IDisposable : IJavaObject, global::System.IDisposable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='it.norlarix.android.library.imagezoom.utils']/interface[@name='IDisposable']/method[@name='dispose' and count(parameter)=0]"
		[Register ("dispose", "()V", "GetDisposeHandler:IT.Norlarix.Android.Library.Imagezoom.Utils.IDisposableInvoker, Naxam.Norlarix.ImageZoom.Droid")]
		void Dispose ();

	}
}
