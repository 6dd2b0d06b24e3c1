/*
 * Supplies a ViewPager with one PhotoSliderFragment per PhotoSliderItem, built from the item's
 * path and name plus the file-name and detail-click flags. The list is changed only through the
 * Items setter, Add, AddRange and RemoveAt, and each of these notifies the pager. When
 * refreshFragments is true, which is the default, every notify recreates all pages, so pages stay
 * in step with the list after a removal.
 */
using Android.Support.V4.App;
using Android.Widget;
using ZenviRo.Droid.Fragments;
using System;
using System.Collections.Generic;

namespace ZenviRo.Droid.Adapters
{
    public class PhotoSliderFragmentStatePagerAdapter : FragmentStatePagerAdapter
    {
        #region Fields

        private bool refreshFragments;
        private Boolean showFileName;
        private bool enablePhotoDetailClick;

        #endregion

        #region Properties

        private List<PhotoSliderItem> items;

        public List<PhotoSliderItem> Items
        {
            get
            {
                return this.items;
            }
            set
            {
                this.items.Clear();

                if (value != null)
                {
                    this.items.AddRange(value);
                }

                this.NotifyDataSetChanged();
            }
        }

        #endregion

        /// <summary>
        /// All three flags are fixed for the adapter's lifetime. Only refreshFragments is on by
        /// default.
        /// </summary>
        public PhotoSliderFragmentStatePagerAdapter(FragmentManager fm, bool refreshFragments = true, bool showFileName = false, bool enablePhotoDetailClick = false):base(fm)
        {
            this.items = new List<PhotoSliderItem>();
            this.refreshFragments = refreshFragments;
            this.showFileName = showFileName;
            this.enablePhotoDetailClick = enablePhotoDetailClick;
        }

        public override int Count
        {
            // Also returns 0 if items were ever null.
            get { return this.items?.Count ?? 0; }
        }

        /// <summary>
        /// Builds a new fragment each time the pager asks. No fragment is cached here.
        /// </summary>
        public override Fragment GetItem(int position)
        {
            return PhotoSliderFragment.NewInstance(items[position].PhotoPath, this.showFileName, this.enablePhotoDetailClick ,items[position].PhotoName);
        }

        public override int GetItemPosition(Java.Lang.Object objectValue)
        {
            if (this.refreshFragments == true)
            {
                return POSITION_NONE;   //Force fragments reload on each notifyDataSetChanged
            }
            else
            {
                // The base PagerAdapter reports positions as unchanged, so existing pages are kept
                // after a notify.
                return base.GetItemPosition(objectValue);
            }
        }

        /// <summary>
        /// Returns the removed item's PhotoId, which may be null. An index outside the list throws.
        /// </summary>
        public long? RemoveAt(Int32 index)
        {
            long? result = this.items[index].PhotoId;

            this.items.RemoveAt(index);
            this.NotifyDataSetChanged();

            return result;
        }

        public void Add(PhotoSliderItem photoItem)
        {
            this.items.Add(photoItem);
            this.NotifyDataSetChanged();
        }

        /// <summary>
        /// A null list throws from List.AddRange before any notify happens.
        /// </summary>
        public void AddRange(List<PhotoSliderItem> photoItems)
        {
            this.items.AddRange(photoItems);
            this.NotifyDataSetChanged();
        }
    }
}
