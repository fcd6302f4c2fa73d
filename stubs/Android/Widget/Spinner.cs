// Stand-in for Android.Widget.Spinner (Mono.Android): shows its selected item's view; a new adapter selects item 0, and each
// change of selection raises ItemSelected once the current work is done, as Android does at layout.
using Android.Content;

namespace Android.Widget
{
    public class Spinner : AdapterView
    {
        ISpinnerAdapter adapter;
        int selected = InvalidPosition;
        int reported = InvalidPosition;

        public Spinner(Context context) : base(context)
        {
        }

        public ISpinnerAdapter Adapter
        {
            get { return adapter; }
            set
            {
                adapter = value;
                reported = InvalidPosition;
                Select(adapter != null && adapter.Count > 0 ? 0 : InvalidPosition);
            }
        }

        public int SelectedItemPosition => selected;

        public void SetSelection(int position)
        {
            Select(position);
        }

        void Select(int position)
        {
            selected = position;
            RemoveAllViews();
            if (position == InvalidPosition)
                return;
            AddView(adapter.GetView(position, null, this));
            Post(ReportSelection);
        }

        void ReportSelection()
        {
            if (selected == reported || selected == InvalidPosition)
                return;
            reported = selected;
            OnItemSelected(GetChildAt(0), selected);
        }
    }
}
