/*
 * Exposes a Java interface to .NET so that callers can read its Bitmap through a property, with
 * calls routed through the invoker type named in the Register attribute.
 */
using System;
using Android.Runtime;

namespace IT.Norlarix.Android.Library.Imagezoom.Graphics
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='it.norlarix.android.library.imagezoom.graphics']/interface[@name='IBitmapDrawable']"
	[global::Android.Runtime.Register ("it/norlarix/android/library/imagezoom/graphics/IBitmapDrawable", "", "IT.Norlarix.Android.Library.Imagezoom.Graphics.IBitmapDrawableInvoker")]
	public interface IBitmapDrawable : IJavaObject, IDisposable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='it.norlarix.android.library.imagezoom.graphics']/interface[@name='IBitmapDrawable']/method[@name='getBitmap' and count(parameter)=0]"
		global::Android.Graphics.Bitmap Bitmap {
			// Binds the getter to the Java method getBitmap, whose signature takes no arguments
			// and returns android.graphics.Bitmap.
			[Register ("getBitmap", "()Landroid/graphics/Bitmap;", "GetGetBitmapHandler:IT.Norlarix.Android.Library.Imagezoom.Graphics.IBitmapDrawableInvoker, Naxam.Norlarix.ImageZoom.Droid")]
			get;
		}
	}
}
