using Android.Support.V7.Widget;
using Android.Views;

namespace ZenviRo.Droid.UI.Adapters
{
    /// <summary>
    /// A RecyclerView adapter whose rows are grouped in sections: each section is a header row
    /// followed by its item rows. Subclasses give the sizes and create and bind both kinds of rows; a
    /// flat list position is turned into a section and item index with GetIndexPathWithPosition.
    /// </summary>
    public abstract class SectionedRecyclerViewAdapter : RecyclerView.Adapter
    {
        private const int VIEW_TYPE_SECTION = 0;
        private const int VIEW_TYPE_ITEM = 1;

        /// <summary>
        /// The place of a row: its section and, for an item row, its index in the section. A section
        /// header has no item index.
        /// </summary>
        public class IndexPath
        {
            public int SectionIndex { get; set; }

            public int? ItemIndex { get; set; }
        }

        public abstract int NumbersOfSections();

        public abstract int RowsInSection(int section);

        public abstract RecyclerView.ViewHolder OnCreateSectionViewHolder(ViewGroup parent);

        public abstract void OnBindSectionViewHolder(RecyclerView.ViewHolder holder, int section);

        public abstract RecyclerView.ViewHolder OnCreateItemViewHolder(ViewGroup parent);

        public abstract void OnBindItemViewHolder(RecyclerView.ViewHolder holder, IndexPath indexPath);

        /// <summary>
        /// One header row per section plus the item rows of every section.
        /// </summary>
        public override int ItemCount
        {
            get
            {
                int count = 0;
                for (int section = 0; section < NumbersOfSections(); section++)
                {
                    count += 1 + RowsInSection(section);
                }
                return count;
            }
        }

        /// <summary>
        /// Walks the sections in order; for example with sections of 2 and 3 items, position 0 is the
        /// first header, 2 is item 1 of section 0, 3 is the second header and 5 is item 1 of section 1.
        /// A position outside the list (such as -1 from a detached holder) gives null.
        /// </summary>
        public IndexPath GetIndexPathWithPosition(int position)
        {
            int sectionStart = 0;
            for (int section = 0; section < NumbersOfSections(); section++)
            {
                int rows = RowsInSection(section);
                if (position == sectionStart)
                {
                    return new IndexPath { SectionIndex = section };
                }
                if (position > sectionStart && position <= sectionStart + rows)
                {
                    return new IndexPath { SectionIndex = section, ItemIndex = position - sectionStart - 1 };
                }
                sectionStart += 1 + rows;
            }
            return null;
        }

        public override int GetItemViewType(int position)
        {
            return GetIndexPathWithPosition(position).ItemIndex.HasValue ? VIEW_TYPE_ITEM : VIEW_TYPE_SECTION;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return viewType == VIEW_TYPE_SECTION ? OnCreateSectionViewHolder(parent) : OnCreateItemViewHolder(parent);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            IndexPath indexPath = GetIndexPathWithPosition(position);

            if (indexPath.ItemIndex.HasValue)
            {
                OnBindItemViewHolder(holder, indexPath);
            }
            else
            {
                OnBindSectionViewHolder(holder, indexPath.SectionIndex);
            }
        }
    }
}
