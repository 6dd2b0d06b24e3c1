namespace ZenviRo.Droid.Activities
{
    /// <summary>
    /// The extras of the full-screen photo slider (AddNewTaskPhotoDetailActivity, whose layout is
    /// PhotoSliderActivity): the photos go in as JSON under PhotoListKey, and the unique keys of the
    /// photos the user deleted come back as JSON under DeletedPhotoListKey.
    /// </summary>
    public static class PhotoSliderActivity
    {
        public const string PhotoListKey = AddNewTaskPhotoDetailActivity.PhotoListKey;
        public const string DeletedPhotoListKey = AddNewTaskPhotoDetailActivity.DeletedPhotoListKey;
    }
}
