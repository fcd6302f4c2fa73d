using Android.Runtime;

namespace IT.Norlarix.Android.Library.Easing
{
	public partial class Linear
	{
	}
}
