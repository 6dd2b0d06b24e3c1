using Android.Animation;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Locations;
using Android.Media;
using Android.OS;
using Android.Provider;
using Android.Renderscripts;
using Android.Support.V4.Content;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Transitions;
using Android.Views.Animations;
using Android.Widget;
using System;
using System.Collections.Generic;
using SizeF = System.Drawing.SizeF;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace ZenviRo.Droid.ControlLibrary
{
    /// <summary>Genel amaca yonelik fonksiyonlarin oldugu sinif
    /// </summary>
    public static class ControlUtils
    {
        private static Context globalContext;

        /// <summary>
        /// Represents a kind of confirm dialog
        /// </summary>
        public enum ConfirmMode
        {
            YesNo,
            YesNoCancel
        };

        /// <summary>
        /// Shows a notification without a title using visual(user control) style
        /// </summary>
        /// <param name="context">activity as Android.Content.Context</param>
        /// <param name="messageResourceId">Message for notification as resource id message</param>
        public static void NotificationShow(Context context, int messageResourceId)
        {
            NotificationShow(context, context.GetString(messageResourceId));
        }

        /// <summary>
        /// Shows a notification without a title using visual(user control) style
        /// </summary>
        /// <param name="context">activity as Android.Content.Context</param>
        /// <param name="message">Message for notification</param>
        public static void NotificationShow(Context context, string message)
        {
            NotificationShow(context, message, null, null);
        }

        /// <summary>
        /// Shows a notification using visual(user control) style
        /// </summary>
        /// <param name="context">activity as Android.Content.Context</param>
        /// <param name="messageResourceId">Message for notification as resource id message</param>
        /// <param name="titleResourceId">Title for notification as resource id title</param>
        public static void NotificationShow(Context context, int messageResourceId, int titleResourceId)
        {
            NotificationShow(context, context.GetString(messageResourceId), TitleOf(context, titleResourceId), null);
        }

        /// <summary>
        /// Shows a notification using visual(user control) style
        /// </summary>
        /// <param name="context">activity as Android.Context.Context</param>
        /// <param name="message">Message for notification</param>
        /// <param name="titleResourceId">Title for notification as resource id title</param>
        public static void NotificationShow(Context context, string message, int titleResourceId)
        {
            NotificationShow(context, message, TitleOf(context, titleResourceId), null);
        }

        /// <summary>
        /// Shows a notification using visual(user control) style
        /// </summary>
        /// <param name="context">activity as Android.Context.Context</param>
        /// <param name="messageResourceId">Message for notification as resource id title</param>
        /// <param name="title">Title for notification</param>
        public static void NotificationShow(Context context, int messageResourceId, string title)
        {
            NotificationShow(context, context.GetString(messageResourceId), title, null);
        }

        /// <summary>
        /// Shows a notification using visual(user control) style
        /// </summary>
        /// <param name="context">activity as Android.Context.Context</param>
        /// <param name="message">Message for notification</param>
        /// <param name="title">Title for notification</param>
        public static void NotificationShow(Context context, string message, string title)
        {
            NotificationShow(context, message, title, null);
        }

        /// <summary>
        /// Shows a notification using visual(user control) style
        /// </summary>
        /// <param name="context">activity as Android.Context.Context</param>
        /// <param name="messageResourceId">Message for notification as resource id title</param>
        /// <param name="titleResourceId">Title for notification as resource id title</param>
        /// <param name="callBack">Accept Call back for callers</param>
        public static void NotificationShow(Context context, int messageResourceId, int titleResourceId, Action callBack)
        {
            NotificationShow(context, context.GetString(messageResourceId), TitleOf(context, titleResourceId), callBack);
        }

        /// <summary>
        /// Shows a notification using visual(user control) style
        /// </summary>
        /// <param name="context">activity as Android.Context.Context</param>
        /// <param name="message">Message for notification</param>
        /// <param name="titleResourceId">Title for notification as resource id title</param>
        /// <param name="callBack">Accept Call back for callers</param>
        public static void NotificationShow(Context context, string message, int titleResourceId, Action callBack)
        {
            NotificationShow(context, message, TitleOf(context, titleResourceId), callBack);
        }

        /// <summary>
        /// Shows a notification using visual(user control) style
        /// </summary>
        /// <param name="context">activity as Android.Context.Context</param>
        /// <param name="messageResourceId">Message for notification as resource id title</param>
        /// <param name="title">Title for notification</param>
        /// <param name="callBack">Accept Call back for callers</param>
        public static void NotificationShow(Context context, int messageResourceId, string title, Action callBack)
        {
            NotificationShow(context, context.GetString(messageResourceId), title, callBack);
        }

        /// <summary>
        /// Shows a notification using visual(user control) style
        /// </summary>
        /// <param name="context">activity as Android.Context.Context</param>
        /// <param name="message">Message for notification</param>
        /// <param name="title">Title for notification</param>
        /// <param name="callBack">Accept Call back for callers</param>
        /// <summary>
        /// The title a resource id gives: the text of a string resource; an icon's id (drawable, mipmap...)
        /// gives no title text.
        /// </summary>
        static string TitleOf(Context context, int titleResourceId)
        {
            return context.Resources.GetResourceTypeName(titleResourceId) == "string" ? context.GetString(titleResourceId) : null;
        }

        public static void NotificationShow(Context context, string message, string title, Action callBack)
        {
            if ((context as Activity)?.IsFinishing == true)
                return;

            var style = Resource.Style.AlertDialogTheme;
            if ((int)Build.VERSION.SdkInt < 21)
                style = Resource.Style.AlertDialogThemeOld;
            using (var dlg = new AlertDialog.Builder(context,style)
                .SetMessage(message)
                .SetTitle(title)
                .SetCancelable(false)
                .SetPositiveButton(Android.Resource.String.Ok, (s, e) =>
                {
                    callBack?.Invoke();
                    (s as AlertDialog).DisposeDialog();
                })
                .Create())
                dlg.Show();
        }

        /// <summary>
        /// Shows a confirm message using visual(user control) style
        /// </summary>
        /// <param name="context">activity as Android.Context.Context</param>
        /// <param name="messageResourceId">Message for notification as resource id title</param>
        /// <param name="YesClicked">Accept Call back for callers</param>
        public static void ConfirmShow(Context context, int messageResourceId, Action YesClicked)
        {
            ConfirmShow(context, context.GetString(messageResourceId), Resource.String.Common_Confirm, YesClicked, null);
        }

        /// <summary>
        /// Shows a confirm message using visual(user control) style
        /// </summary>
        /// <param name="context">activity as Android.Context.Context</param>
        /// <param name="message">Message for notification</param>
        /// <param name="YesClicked">Accept Call back for callers</param>
        public static void ConfirmShow(Context context, string message, Action YesClicked)
        {
            ConfirmShow(context, message, Resource.String.Common_Confirm, YesClicked, null);
        }

        /// <summary>
        /// Shows a confirm message using visual(user control) style
        /// </summary>
        /// <param name="context">activity as Android.Context.Context</param>
        /// <param name="messageResourceId">Message for notification as resource id title</param>
        /// <param name="titleResourceId">Title for notification as resource id title</param>
        /// <param name="YesClicked">Accept Call back for callers</param>
        public static void ConfirmShow(Context context, int messageResourceId, int titleResourceId, Action YesClicked)
        {
            ConfirmShow(context, context.GetString(messageResourceId), TitleOf(context, titleResourceId), YesClicked, null);
        }

        /// <summary>
        /// Shows a confirm message using visual(user control) style
        /// </summary>
        /// <param name="context">activity as Android.Context.Context</param>
        /// <param name="message">Message for notification</param>
        /// <param name="titleResourceId">Title for notification as resource id title</param>
        /// <param name="YesClicked">Accept Call back for callers</param>
        public static void ConfirmShow(Context context, string message, int titleResourceId, Action YesClicked)
        {
            ConfirmShow(context, message, TitleOf(context, titleResourceId), YesClicked, null);
        }

        /// <summary>
        /// Shows a confirm message using visual(user control) style
        /// </summary>
        /// <param name="context">activity as Android.Context.Context</param>
        /// <param name="message">Message for notification</param>
        /// <param name="titleResourceId">Title for notification as resource id title</param>
        /// <param name="yesResourceId">Yes buton</param>
        /// <param name="noResourceId">No buton</param>
        /// <param name="YesClicked">Accept Call back for callers</param>
        public static void ConfirmShow(Context context, string message, int titleResourceId, int yesResourceId, int noResourceId, Action YesClicked)
        {
            ConfirmShow(context, message, TitleOf(context, titleResourceId), yesResourceId, noResourceId, YesClicked, null);
        }

        /// <summary>
        /// Shows a confirm message using visual(user control) style
        /// </summary>
        /// <param name="context">activity as Android.Context.Context</param>
        /// <param name="message">Message for notification</param>
        /// <param name="titleResourceId">Title for notification as resource id title</param>
        /// <param name="yesResourceId">Yes buton</param>
        /// <param name="noResourceId">No buton</param>
        /// <param name="YesClicked">Accept Call back for callers</param>
        public static void ConfirmShow(Context context, string message, int titleResourceId, int yesResourceId, int noResourceId, Action YesClicked, Action NoClicked)
        {
            ConfirmShow(context, message, TitleOf(context, titleResourceId), yesResourceId, noResourceId, YesClicked, NoClicked);
        }

        /// <summary>
        /// Shows a confirm message using visual(user control) style
        /// </summary>
        /// <param name="context">activity as Android.Context.Context</param>
        /// <param name="messageResourceId">Message for notification as resource id title</param>
        /// <param name="title">Title for notification</param>
        /// <param name="YesClicked">Accept Call back for callers</param>
        public static void ConfirmShow(Context context, int messageResourceId, string title, Action YesClicked)
        {
            ConfirmShow(context, context.GetString(messageResourceId), title, YesClicked, null);
        }

        /// <summary>
        /// Shows a confirm message using visual(user control) style
        /// </summary>
        /// <param name="context">activity as Android.Context.Context</param>
        /// <param name="message">Message for notification</param>
        /// <param name="title">Title for notification</param>
        /// <param name="YesClicked">Accept Call back for callers</param>
        public static void ConfirmShow(Context context, string message, string title, Action YesClicked)
        {
            ConfirmShow(context, message, title, YesClicked, null);
        }

        /// <summary>
        /// Shows a confirm message using visual(user control) style
        /// </summary>
        /// <param name="context">activity as Android.Context.Context</param>
        /// <param name="messageResourceId">Message for notification as resource id title</param>
        /// <param name="YesClicked">Accept Call back for callers</param>
        /// <param name="NoClicked">Accept Call back for Negative</param>
        public static void ConfirmShow(Context context, int messageResourceId, Action YesClicked, Action NoClicked)
        {
            ConfirmShow(context, context.GetString(messageResourceId), Resource.String.Common_Confirm, YesClicked, NoClicked);
        }

        /// <summary>
        /// Shows a confirm message using visual(user control) style
        /// </summary>
        /// <param name="context">activity as Android.Context.Context</param>
        /// <param name="message">Message for notification</param>
        /// <param name="YesClicked">Accept Call back for callers</param>
        /// <param name="NoClicked">Accept Call back for Negative</param>
        public static void ConfirmShow(Context context, string message, Action YesClicked, Action NoClicked)
        {
            ConfirmShow(context, message, Resource.String.Common_Confirm, YesClicked, NoClicked);
        }

        /// <summary>
        /// Shows a confirm message using visual(user control) style
        /// </summary>
        /// <param name="context">activity as Android.Context.Context</param>
        /// <param name="messageResourceId">Message for notification as resource id title</param>
        /// <param name="titleResourceId">Title for notification as resource id title</param>
        /// <param name="YesClicked">Accept Call back for callers</param>
        /// <param name="NoClicked">Accept Call back for Negative</param>
        public static void ConfirmShow(Context context, int messageResourceId, int titleResourceId, Action YesClicked, Action NoClicked)
        {
            ConfirmShow(context, context.GetString(messageResourceId), TitleOf(context, titleResourceId), YesClicked, NoClicked);
        }

        /// <summary>
        /// Shows a confirm message using visual(user control) style
        /// </summary>
        /// <param name="context">activity as Android.Context.Context</param>
        /// <param name="message">Message for notification</param>
        /// <param name="titleResourceId">Title for notification as resource id title</param>
        /// <param name="YesClicked">Accept Call back for callers</param>
        /// <param name="NoClicked">Accept Call back for Negative</param>
        public static void ConfirmShow(Context context, string message, int titleResourceId, Action YesClicked, Action NoClicked)
        {
            ConfirmShow(context, message, TitleOf(context, titleResourceId), YesClicked, NoClicked);
        }

        /// <summary>
        /// Shows a confirm message using visual(user control) style
        /// </summary>
        /// <param name="context">activity as Android.Context.Context</param>
        /// <param name="messageResourceId">Message for notification as resource id title</param>
        /// <param name="title">Title for notification</param>
        /// <param name="YesClicked">Accept Call back for callers</param>
        /// <param name="NoClicked">Accept Call back for Negative</param>
        public static void ConfirmShow(Context context, int messageResourceId, string title, Action YesClicked, Action NoClicked)
        {
            ConfirmShow(context, context.GetString(messageResourceId), title, YesClicked, NoClicked);
        }

        /// <summary>
        /// Shows a confirm message using visual(user control) style
        /// </summary>
        /// <param name="context">activity as Android.Context.Context</param>
        /// <param name="message">Message for notification</param>
        /// <param name="title">Title for notification</param>
        /// <param name="YesClicked">Accept Call back for callers</param>
        /// <param name="NoClicked">Accept Call back for Negative</param>
        public static void ConfirmShow(Context context, string message, string title, Action YesClicked, Action NoClicked)
        {
            ConfirmShow(context, message, title, Android.Resource.String.Yes, Android.Resource.String.No, YesClicked, NoClicked);
        }

        /// <summary>
        /// Shows a confirm message using visual(user control) style
        /// </summary>
        /// <param name="context">activity as Android.Context.Context</param>
        /// <param name="messageResourceId">Message for notification as resource id title</param>
        /// <param name="titleResourceId">Title for notification as resource id title</param>
        /// <param name="YesClicked">Accept Call back for callers</param>
        /// <param name="NoClicked">Accept Call back for Negative</param>
        public static void ConfirmShow(Context context, int messageId, int titleId, int yesResourceId, int noResourceId, Action YesClicked, Action NoClicked)
        {
            ConfirmShow(context, context.GetString(messageId), context.GetString(titleId), yesResourceId, noResourceId, YesClicked, NoClicked);
        }

        /// <summary>
        /// Shows a confirm message using visual(user control) style
        /// </summary>
        /// <param name="context">activity as Android.Context.Context</param>
        /// <param name="message">Message for notification</param>
        /// <param name="title">Title for notification</param>
        /// <param name="YesClicked">Accept Call back for callers</param>
        /// <param name="NoClicked">Accept Call back for Negative</param>
        public static void ConfirmShow(Context context, string message, string title, int yesResourceId, int noResourceId, Action YesClicked, Action NoClicked)
        {
            if ((context as Activity)?.IsFinishing == true)
                return;

            var style = Resource.Style.AlertDialogTheme;
            if ((int)Build.VERSION.SdkInt < 21)
                style = Resource.Style.AlertDialogThemeOld;
            using (var dlg = new AlertDialog.Builder(context, style)
                .SetMessage(message)
                .SetTitle(title)
                .SetCancelable(false)
                .SetPositiveButton(yesResourceId, (s, e) =>
                {
                    YesClicked?.Invoke();
                    (s as AlertDialog).DisposeDialog();
                })
                .SetNegativeButton(noResourceId, (s, e) =>
                {
                    NoClicked?.Invoke();
                    (s as AlertDialog).DisposeDialog();
                })
                .Create())
                dlg.Show();
        }

        /// <summary>
        /// Shows a toast
        /// </summary>
        /// <param name="context">activity as Android.Context.Context</param>
        /// <param name="text">text</param>
        public static void ShowToast(Context context, string text)
        {
            ShowToast(context, text, ToastLength.Long);
        }

        /// <summary>
        /// Shows a toast
        /// </summary>
        /// <param name="context">activity as Android.Context.Context</param>
        /// <param name="text">text</param>
        /// <param name="toastLength">toast length</param>
        public static void ShowToast(Context context, string text, ToastLength toastLength)
        {
            if (string.IsNullOrWhiteSpace(text))
                return;
            var toast = Toast.MakeText(context, text, toastLength);
            toast.Show();
        }

        /// <summary>
        /// Shows a toast
        /// </summary>
        /// <param name="context">activity as Android.Context.Context</param>
        /// <param name="stringResourceId">text id</param>
        public static void ShowToast(Context context, int stringResourceId)
        {
            ShowToast(context, stringResourceId, ToastLength.Long);
        }

        /// <summary>
        /// Shows a toast
        /// </summary>
        /// <param name="context">activity as Android.Context.Context</param>
        /// <param name="stringResourceId">text id</param>
        /// <param name="toastLength">toast length</param>
        public static void ShowToast(Context context, int stringResourceId, ToastLength toastLength)
        {
            if ((context as Activity)?.IsFinishing == true)
                return;

            var toast = Toast.MakeText(context, stringResourceId, toastLength);
            toast.Show();
        }

        private static ProgressDialog LoadingDialog
        {
            get;
            set;
        }

        /// <summary>
        /// Shows a Loading feedback using visual(user control) style
        /// </summary>
        /// <param name="context">activity as Android.Context.Context</param>
        /// <param name="resourceId">Message id</param>
        public static void LoadingShow(Context context, int resourceId)
        {
            LoadingShow(context, context.GetString(resourceId));
        }

        /// <summary>
        /// Shows a Loading feedback using visual(user control) style
        /// </summary>
        /// <param name="context">activity as Android.Context.Context</param>
        /// <param name="message">Message</param>
        public static void LoadingShow(Context context, string message)
        {
            if ((context as Activity)?.IsFinishing == true)
                return;

            if (LoadingDialog != null && !context.Equals(LoadingDialog.OwnerActivity))
            {
                if (LoadingDialog.OwnerActivity != null && !LoadingDialog.OwnerActivity.IsFinishing)
                    LoadingDialog.Dismiss();
                LoadingDialog.Dispose();
                LoadingDialog = null;
            }

            if (LoadingDialog == null)
            {
                LoadingDialog = new ProgressDialog(context);
                if (context is Activity ownerActivity)
                    LoadingDialog.SetOwnerActivity(ownerActivity);
                LoadingDialog.Indeterminate = true;
                LoadingDialog.SetCanceledOnTouchOutside(false);
                LoadingDialog.SetCancelable(false);
            }

            LoadingDialog.SetMessage(message);

            LoadingDialog.Show();
        }

        /// <summary>
        /// Hides loading message
        /// </summary>
        public static void LoadingHide()
        {
            if (LoadingDialog != null)
            {
                LoadingDialog.Dismiss();
                LoadingDialog.Dispose();
                LoadingDialog = null;
            }
        }

        /// <summary>
        /// Shows single select dialog
        /// </summary>
        /// <param name="context">Context to show dialog on</param>
        /// <param name="title">Dialog title</param>
        /// <param name="dataList">list of objects to show</param>
        /// <param name="selectedItemIndex">initial checked item's index in the dataList</param>
        /// <param name="callBack">Call back to call after user selects an item on dialog. Call back gets selected item's index within emunuble list</param>
        public static void SingleSelectDialogShow(Context context, string title, List<string> dataList, int selectedItemIndex, Action<int> callBack)
        {
            if ((context as Activity)?.IsFinishing == true)
                return;

            var style = Resource.Style.AlertDialogTheme;
            if ((int)Build.VERSION.SdkInt < 21)
                style = Resource.Style.AlertDialogThemeOld;
            using (var db = new AlertDialog.Builder(context, style)
                .SetTitle(title)
                .SetCancelable(false)
                .SetNegativeButton(Android.Resource.String.Cancel, (s, e) => (s as AlertDialog).DisposeDialog())
                .SetSingleChoiceItems(dataList.ToArray(), selectedItemIndex, (s, e) =>
                {
                    (s as AlertDialog).DisposeDialog();
                    if (selectedItemIndex != e.Which && callBack != null)
                        callBack.Invoke(e.Which);
                }))
                db.Show();
        }

        /// <summary>
        /// Shows single select dialog
        /// </summary>
        /// <param name="context">Context to show dialog on</param>
        /// <param name="title">Dialog title</param>
        /// <param name="dataList">list of objects to show</param>
        /// <param name="selectedItemIndex">initial checked item's index in the dataList</param>
        /// <param name="callBack">Call back to call after user selects an item on dialog. Call back gets selected item</param>
        public static void SingleSelectDialogShow(Context context, string title, List<SingleSelectItem> dataList, int selectedItemIndex, Action<SingleSelectItem> callBack)
        {
            if ((context as Activity)?.IsFinishing == true)
                return;

            var style = Resource.Style.AlertDialogTheme;
            if ((int)Build.VERSION.SdkInt < 21)
                style = Resource.Style.AlertDialogThemeOld;
            using (var db = new AlertDialog.Builder(context, style)
                .SetTitle(title)
                .SetCancelable(false)
                .SetNegativeButton(Android.Resource.String.Cancel, (s, e) => (s as AlertDialog).DisposeDialog())
                .SetSingleChoiceItems(dataList.Select(k => k.DsValue).ToArray(), selectedItemIndex, (s, e) =>
                {
                    (s as AlertDialog).DisposeDialog();
                    if (selectedItemIndex != e.Which && callBack != null)
                        callBack.Invoke(dataList.ElementAt(e.Which));
                }))
                db.Show();
        }

        /// <summary>
        /// Shows multiselect dialog with checkboxes
        /// </summary>
        /// <param name="context">Context to show dialog on</param>
        /// <param name="title">Dialog title</param>
        /// <param name="dataList">list of objects to show</param>
        /// <param name="callBack">Call back to call after user confirms the dialog. Call back gets the whole list with checked states</param>
        public static void MultiSelectDialogShow(Context context, string title, List<MultiSelectItem> dataList, Action<List<MultiSelectItem>> callBack)
        {
            if ((context as Activity)?.IsFinishing == true)
                return;

            var style = Resource.Style.AlertDialogTheme;
            if ((int)Build.VERSION.SdkInt < 21)
                style = Resource.Style.AlertDialogThemeOld;
            using (var db = new AlertDialog.Builder(context, style)
                .SetTitle(title)
                .SetCancelable(false)
                .SetNegativeButton(Android.Resource.String.Cancel, (s, e) => (s as AlertDialog).DisposeDialog())
                .SetPositiveButton(Android.Resource.String.Ok, (s, e) =>
                {
                    callBack?.Invoke(dataList);
                    (s as AlertDialog).DisposeDialog();
                })
                .SetMultiChoiceItems(dataList.Select(k => k.DsValue).ToArray(), dataList.Select(k => k.Checked).ToArray(),
                    (s, e) => dataList[e.Which].Checked = e.IsChecked))
                db.Show();
        }

        /// <summary>
        /// Blur the given bitmap and return it
        /// </summary>
        /// <param name="src">original bitmap to blur</param>
        /// <param name="radius">intensity of the blur algorithm. value can be between 0 and 25</param>
        /// <returns>new blurred bitmap</returns>
        public static Bitmap BlurBitmap(Bitmap src, float radius = 25)
        {
            using (var rs = RenderScript.Create(GlobalContext))
            using (var input = Allocation.CreateFromBitmap(rs, src, Allocation.MipmapControl.MipmapNone, AllocationUsage.Script))
            using (var output = Allocation.CreateTyped(rs, input.Type))
            using (var blur = ScriptIntrinsicBlur.Create(rs, Element.U8_4(rs)))
            {
                blur.SetRadius(radius);
                blur.SetInput(input);
                blur.ForEach(output);

                output.CopyTo(src);
            }
            return src;
        }

        /// <summary>
        ///  Determine how many samples to take from the original image and use this to get a new minimized
        ///  (in memory) sub-sample bitmap
        ///  http://stackoverflow.com/questions/8476817/android-bitmapfactory-decodefile-out-of-memory-exception/8476892#8476892
        /// </summary>
        /// <param name="pathName">url of the original file </param>
        /// <param name="maxEdgeLength">max width or height</param>
        /// <returns></returns>
        public static Bitmap DecodeFileAndResizeIfBigger(string pathName, int maxEdgeLength = 800)
        {
            // Decode image size
            var o = new BitmapFactory.Options();
            o.InJustDecodeBounds = true;
            int width, height;
            using (var options = o)
            using (BitmapFactory.DecodeFile(pathName, options))
            {
                width = options.OutWidth;
                height = options.OutHeight;
            }


            var orientation = (Android.Media.Orientation)new ExifInterface(pathName).GetAttributeInt(
                ExifInterface.TagOrientation, (int)Android.Media.Orientation.Normal);

            var bm = new BitmapFactory.Options();
            bm.InSampleSize = Math.Max(width / maxEdgeLength, height / maxEdgeLength);
            using (var options = bm)
                switch (orientation)
                {
                    case Android.Media.Orientation.Rotate90:
                        using (var bmap = BitmapFactory.DecodeFile(pathName, options))
                            return RotateBitmap(bmap, 90);
                    case Android.Media.Orientation.Rotate180:
                        using (var bmap = BitmapFactory.DecodeFile(pathName, options))
                            return RotateBitmap(bmap, 180);
                    case Android.Media.Orientation.Rotate270:
                        using (var bmap = BitmapFactory.DecodeFile(pathName, options))
                            return RotateBitmap(bmap, 270);
                    default:
                        return BitmapFactory.DecodeFile(pathName, options);
                }
        }

        /// <summary>
        /// Rotates bitmap to given angle
        /// </summary>
        /// <param name="source">Bitmap to rotate</param>
        /// <param name="angle">rotation angle</param>
        /// <returns>rotated bitmap</returns>
        public static Bitmap RotateBitmap(Bitmap source, float angle)
        {
            Matrix matrix = new Matrix();
            matrix.PostRotate(angle);
            return Bitmap.CreateBitmap(source, 0, 0, source.Width, source.Height, matrix, true);
        }

        /// <summary>
        /// Creates a drawable item using shaping
        /// </summary>
        /// <param name="context">context for loading drawable</param>
        /// <param name="shapeType">type of the marker drawable</param>
        /// <param name="number">optional number inner text</param>
        /// <param name="colorResourceId">color resource id</param>
        /// <returns>Created drawable</returns>
        public static Drawable CreateDrawable(Context context, ShapeTypes shapeType, int? number, int? colorResourceId = null)
        {
            Drawable drawable = null;

            if (shapeType == ShapeTypes.DefaultMapMarker)
                drawable = CreateDefaultMapMarkerDrawable(context, number, colorResourceId);
            else if (shapeType == ShapeTypes.RoundMapMarker)
                drawable = CreateRoundMapMarkerDrawable(context, number, colorResourceId);
            else
                drawable = CreateTriangleOrCellPhoneDrawable(context, shapeType, number, colorResourceId);

            return drawable;
        }

        /// <summary>
        /// Creates a drawable item using shaping
        /// </summary>
        /// <param name="context">context for loading drawable</param>
        /// <param name="shapeType">type of the marker drawable</param>
        /// <param name="number">optional number inner text</param>
        /// <param name="drawable">content drawable</param>
        /// <returns>Created drawable</returns>
        public static Drawable CreateDrawable(Context context, ShapeTypes shapeType, int? number, Drawable drawable)
        {
            Drawable d = null;

            if (shapeType == ShapeTypes.DefaultMapMarker)
                d = CreateDefaultMapMarkerDrawable(context, number, drawable);
            else if (shapeType == ShapeTypes.RoundMapMarker)
                d = CreateRoundMapMarkerDrawable(context, number, drawable);
            else
                d = CreateTriangleOrCellPhoneDrawable(context, shapeType, number, drawable);

            return d;
        }

        private static Drawable CreateTriangleOrCellPhoneDrawable(Context context, ShapeTypes shapeType, int? number, int? colorResourceId = null)
        {
            using (Drawable originalDrawable = context.Resources.GetDrawable(ShapeDrawables.TryGetValue(shapeType, out int shapeDrawable) ? shapeDrawable : Resource.Drawable.cell_phone_icon).Mutate())
            {
                if (colorResourceId.HasValue)
                    originalDrawable.SetColorFilter(context.Resources.GetColor(colorResourceId.Value), PorterDuff.Mode.SrcAtop);

                int size = context.Resources.GetDimensionPixelSize(Resource.Dimension.default_map_marker_size);

                using (Bitmap b = Bitmap.CreateBitmap(size, size, Bitmap.Config.Argb4444))
                {
                    Canvas canvas = new Canvas(b);

                    originalDrawable.SetBounds(0, 0, canvas.Width, canvas.Height);

                    if (number != null)
                    {
                        Paint paint = new Paint(PaintFlags.AntiAlias);
                        paint.TextAlign = Paint.Align.Center;
                        paint.SetTypeface(Typeface.DefaultBold);
                        paint.Color = Color.White;
                        paint.TextSize = context.Resources.GetDimensionPixelSize(Resource.Dimension.default_map_marker_text_size);

                        originalDrawable.Draw(canvas);

                        canvas.DrawText(number.ToString(), size / 2, size / 2 + paint.TextSize / 2, paint);
                    }
                    else
                    {
                        originalDrawable.Draw(canvas);
                    }

                    return new BitmapDrawable(context.Resources, b);
                }
            }
        }

        private static Drawable CreateTriangleOrCellPhoneDrawable(Context context, ShapeTypes shapeType, int? number, Drawable drawable)
        {
            LayerDrawable originalDrawable = new LayerDrawable(new Drawable[] { drawable }); //default drawable

            int size = context.Resources.GetDimensionPixelSize(Resource.Dimension.default_map_marker_size);

            using (Bitmap b = Bitmap.CreateBitmap(size, size, Bitmap.Config.Argb4444))
            {
                Canvas canvas = new Canvas(b);

                drawable.SetBounds(0, 0, canvas.Width, canvas.Height);

                if (number != null)
                {
                    Paint paint = new Paint(PaintFlags.AntiAlias);
                    paint.TextAlign = Paint.Align.Center;
                    paint.SetTypeface(Typeface.DefaultBold);
                    paint.Color = Color.White;
                    paint.TextSize = context.Resources.GetDimensionPixelSize(Resource.Dimension.default_map_marker_text_size);

                    drawable.Draw(canvas);

                    canvas.DrawText(number.ToString(), size / 2, size / 2 + paint.TextSize / 2, paint);
                }
                else
                {
                    drawable.Draw(canvas);
                }

                return new BitmapDrawable(context.Resources, b);
            }
        }

        private static Drawable CreateDefaultMapMarkerDrawable(Context context, int? number, int? colorResourceId = null)
        {
            using (LayerDrawable originalDrawable = context.Resources.GetDrawable(Resource.Drawable.map_marker).Mutate() as LayerDrawable) //default drawable
            {
                if (colorResourceId.HasValue)
                {
                    (originalDrawable.FindDrawableByLayerId(Resource.Id.markerTopLayer) as GradientDrawable).SetColor(context.Resources.GetColor(colorResourceId.Value));
                    (originalDrawable.FindDrawableByLayerId(Resource.Id.markerBottomLayer) as GradientDrawable).SetColor(context.Resources.GetColor(colorResourceId.Value));
                }

                int size = context.Resources.GetDimensionPixelSize(Resource.Dimension.default_map_marker_size);

                using (Bitmap b = Bitmap.CreateBitmap(size, size, Bitmap.Config.Argb4444))
                {
                    Canvas canvas = new Canvas(b);

                    originalDrawable.SetBounds(0, 0, canvas.Width, canvas.Height);

                    if (number != null)
                    {
                        Paint paint = new Paint(PaintFlags.AntiAlias);
                        paint.TextAlign = Paint.Align.Center;
                        paint.SetTypeface(Typeface.DefaultBold);
                        paint.Color = Color.White;
                        paint.TextSize = 18;

                        originalDrawable.Draw(canvas);

                        canvas.DrawText(number.ToString(), size / 2, (size / 2) + 5, paint);
                    }
                    else
                    {
                        originalDrawable.Draw(canvas);
                    }

                    return new BitmapDrawable(context.Resources, b);
                }
            }
        }

        private static Drawable CreateDefaultMapMarkerDrawable(Context context, int? number, Drawable drawable)
        {
            LayerDrawable originalDrawable = new LayerDrawable(new Drawable[] { drawable }); //default drawable

            int size = context.Resources.GetDimensionPixelSize(Resource.Dimension.default_map_marker_size);

            using (Bitmap b = Bitmap.CreateBitmap(size, size, Bitmap.Config.Argb4444))
            {
                Canvas canvas = new Canvas(b);

                originalDrawable.SetBounds(0, 0, canvas.Width, canvas.Height);

                if (number != null)
                {
                    Paint paint = new Paint(PaintFlags.AntiAlias);
                    paint.TextAlign = Paint.Align.Center;
                    paint.SetTypeface(Typeface.DefaultBold);
                    paint.Color = Color.White;
                    paint.TextSize = 18;

                    originalDrawable.Draw(canvas);

                    canvas.DrawText(number.ToString(), size / 2, (size / 2) + 5, paint);
                }
                else
                {
                    originalDrawable.Draw(canvas);
                }

                return new BitmapDrawable(context.Resources, b);
            }
        }

        private static Drawable CreateRoundMapMarkerDrawable(Context context, int? number, int? colorResourceId = null)
        {
            using (LayerDrawable originalDrawable = context.Resources.GetDrawable(Resource.Drawable.map_marker_round).Mutate() as LayerDrawable) //default drawable
            {
                if (colorResourceId.HasValue)
                    (originalDrawable.FindDrawableByLayerId(Resource.Id.markerTopLayer) as GradientDrawable).SetColor(context.Resources.GetColor(colorResourceId.Value));

                int size = context.Resources.GetDimensionPixelSize(Resource.Dimension.default_map_marker_size);

                using (Bitmap b = Bitmap.CreateBitmap(size, size, Bitmap.Config.Argb4444))
                {
                    Canvas canvas = new Canvas(b);

                    originalDrawable.SetBounds(0, 0, canvas.Width, canvas.Height);

                    if (number != null)
                    {
                        Paint paint = new Paint(PaintFlags.AntiAlias);
                        paint.TextAlign = Paint.Align.Center;
                        paint.SetTypeface(Typeface.DefaultBold);
                        paint.Color = Color.White;
                        paint.TextSize = context.Resources.GetDimensionPixelSize(Resource.Dimension.default_map_marker_text_size);

                        originalDrawable.Draw(canvas);

                        canvas.DrawText(number.ToString(), size / 2, (size / 2) + (paint.TextSize / 3), paint);
                    }
                    else
                    {
                        originalDrawable.Draw(canvas);
                    }

                    return new BitmapDrawable(context.Resources, b);
                }
            }
        }

        private static Drawable CreateRoundMapMarkerDrawable(Context context, int? number, Drawable drawable)
        {
            LayerDrawable originalDrawable = new LayerDrawable(new Drawable[] { drawable }); //default drawable

            int size = context.Resources.GetDimensionPixelSize(Resource.Dimension.default_map_marker_size);

            using (Bitmap b = Bitmap.CreateBitmap(size, size, Bitmap.Config.Argb4444))
            {
                Canvas canvas = new Canvas(b);

                originalDrawable.SetBounds(0, 0, canvas.Width, canvas.Height);

                if (number != null)
                {
                    Paint paint = new Paint(PaintFlags.AntiAlias);
                    paint.TextAlign = Paint.Align.Center;
                    paint.SetTypeface(Typeface.DefaultBold);
                    paint.Color = Color.White;
                    paint.TextSize = context.Resources.GetDimensionPixelSize(Resource.Dimension.default_map_marker_text_size);

                    originalDrawable.Draw(canvas);

                    canvas.DrawText(number.ToString(), size / 2, (size / 2) + (paint.TextSize / 3), paint);
                }
                else
                {
                    originalDrawable.Draw(canvas);
                }

                return new BitmapDrawable(context.Resources, b);
            }
        }

        /// <summary>
        /// Version name of the application
        /// </summary>
        /// <returns></returns>
        public static string GetAppVersion()
        {
            return GlobalContext.PackageManager.GetPackageInfo(GlobalContext.PackageName, 0).VersionName;
        }

        /// <summary>
        /// version for display
        /// </summary>
        /// <returns></returns>
        public static string GetAppVersionLong()
        {
            return GetAppVersion();
        }

        /// <summary>
        /// returns true if GPS or Network location services enabled
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public static bool IsLocationServicesEnabled(Context context)
        {
            using (LocationManager lm = (LocationManager)context.GetSystemService(Context.LocationService))
                return lm.IsProviderEnabled(LocationManager.GpsProvider) || lm.IsProviderEnabled(LocationManager.NetworkProvider);
        }

        /// <summary>
        /// calculate distance in meters between two coordinates
        /// </summary>
        public static decimal CoordinatesDistance(decimal? latitudeA, decimal? longitudeA, decimal? latitudeB, decimal? longitudeB)
        {
            return (decimal)CoordinatesDistance(
                (double?)latitudeA, (double?)longitudeA, (double?)latitudeB, (double?)longitudeB);
        }

        /// <summary>
        /// calculate distance in meters between two coordinates
        /// </summary>
        public static double CoordinatesDistance(double? latitudeA, double? longitudeA, double? latitudeB, double? longitudeB)
        {
            Location locationA = new Location(string.Empty);
            locationA.Latitude = latitudeA.Value;
            locationA.Longitude = longitudeA.Value;

            Location locationB = new Location(string.Empty);
            locationB.Latitude = latitudeB.Value;
            locationB.Longitude = longitudeB.Value;

            return locationA.DistanceTo(locationB);
        }

        /// <summary>
        /// Detects whether mock locations are allowed
        /// </summary>
        /// <param name="context">context to load setting</param>
        /// <returns>true if mock location setting is on</returns>
        public static bool IsMockLocationOn(Context context)
        {
            return !Settings.Secure.GetString(context.ContentResolver, Settings.Secure.AllowMockLocation).Equals("0");
        }

        private static int? LastTickCount { get; set; }

        /// <summary>
        /// Cift tikamayi onlemek icin kullanilir
        /// </summary>
        /// <returns></returns>
        public static bool IsDoubleClicked()
        {
            int tickCount = Environment.TickCount;
            int lastTickCount = LastTickCount.GetValueOrDefault();
            LastTickCount = tickCount;
            if (Math.Abs(tickCount - lastTickCount) < 500)//Threshold
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Get Screen width and height in pixels
        /// </summary>
        /// <param name="context"></param>
        /// <returns>SizeF</returns>
        public static SizeF GetScreenSize(Context context)
        {
            return new SizeF(context.Resources.DisplayMetrics.WidthPixels, context.Resources.DisplayMetrics.HeightPixels);
        }

        /// <summary>
        /// Get Screen width and height in dp
        /// </summary>
        /// <param name="context"></param>
        /// <returns>SizeF</returns>
        public static SizeF GetScreenSizeDpi(Context context)
        {
            return new SizeF(context.Resources.DisplayMetrics.WidthPixels / context.Resources.DisplayMetrics.Density,
                context.Resources.DisplayMetrics.HeightPixels / context.Resources.DisplayMetrics.Density);
        }

        /// <summary>
        /// transition helper for setting animation locations
        /// </summary>
        /// <param name="scene">scene</param>
        /// <param name="duration">Millis</param>
        public static void GoToScene(Scene scene, int duration = 300)
        {
            TransitionManager.Go(scene, new TransitionSet()
                .SetOrdering(TransitionOrdering.Sequential)
                .AddTransition(new ChangeBounds().SetDuration(duration)));
        }

        public static void AnimateValue(int oldvalue, int newValue, Action<int> action)
        {

            ValueAnimator animator = ValueAnimator.OfInt(oldvalue, newValue);
            animator.SetDuration(1000);
            animator.SetInterpolator(new AccelerateDecelerateInterpolator());
            animator.Update += (sender, e) =>
            {
                action((int)e.Animation.AnimatedValue);
            };
            animator.Start();
        }

        /// <summary>
        /// Highlight the given part of the text, make it clickable, and invoke the action using that sub string
        /// </summary>
        /// <param name="view">The textview to work on</param>
        /// <param name="fulltext">Full text to add to text box, if setFullText is false please make sure full text is already added textview</param>
        /// <param name="subtext">The subtext to work on with in the whole string</param>
        /// <param name="clickAction">The action to do after the clicks on the highlighted part of the text</param>
        /// <param name="setFullText">Should the string set to the text view before?</param>
        public static void SetClickableText(TextView view, string fulltext, string subtext, Action<Android.Views.View> clickAction, bool setFullText = false)
        {
            if (setFullText)
                view.SetText(fulltext, TextView.BufferType.Spannable);
            if (!String.IsNullOrEmpty(view.Text))
            {
                var plainTextSpan = ((SpannableString)view.TextFormatted);
                int indexOfText = fulltext.IndexOf(subtext, StringComparison.OrdinalIgnoreCase);
                if (indexOfText >= 0 && !String.IsNullOrEmpty(subtext))
                {
                    GenericClickableSpan clickableSpannableString = new GenericClickableSpan();
                    clickableSpannableString.Click = clickAction;
                    plainTextSpan.SetSpan(clickableSpannableString, indexOfText, indexOfText + subtext.Length, SpanTypes.ExclusiveExclusive);
                    view.MovementMethod = new LinkMovementMethod();
                }
            }
        }

        public static void SetWeigtedText(TextView view, string fulltext, string subtext, TypefaceStyle style, bool setFullText = false)
        {
            if (setFullText)
                view.SetText(fulltext, TextView.BufferType.Spannable);
            var span = ((SpannableString)view.TextFormatted);
            int index = fulltext.IndexOf(subtext, StringComparison.OrdinalIgnoreCase);
            if (index >= 0 && !string.IsNullOrEmpty(subtext))
            {
                span.SetSpan(new StyleSpan(style), index, index + subtext.Length, SpanTypes.ExclusiveExclusive);
            }

        }

        public static bool IsEmulator
        {
            get
            {
                return EmulatorManufacturers.Contains(Build.Manufacturer);
            }
        }

        private static readonly string[] EmulatorManufacturers = new string[] { "Genymotion", "Xamarin", "unknown" };

        /// <summary>Display density factor
        /// </summary>
        /// <param name="dp"></param>
        /// <returns></returns>
        public static int ConvertDpToPixel(float dp)
        {
            return (int)(dp * Android.Content.Res.Resources.System.DisplayMetrics.Density);
        }

        /// <summary>Runtime permissions izni var mı?
        /// </summary>
        public static bool CheckPermission(Activity activity, string permissionToRequest)
        {
            return ContextCompat.CheckSelfPermission(activity, permissionToRequest) == Permission.Granted;
        }

        /// <summary>Runtime permissions izni iste
        /// </summary>
        public static void RequestPermission(Activity activity, string permissionToRequest, int permissionRequestKey = 1234)
        {
            Android.Support.V4.App.ActivityCompat.RequestPermissions(activity, new string[] { permissionToRequest }, permissionRequestKey);
        }

        /// <summary> 
        /// Veri tabanına kaydetmek icin string parametrelere verilmesi gereken biçim
        /// </summary>
        /// <param name="value"></param>
        /// <param name="maxLength">DB alanının en fazla kaç karakter aldığı</param>
        /// <returns></returns>
        public static string SafeText(this string value, int maxLength)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;
            return value.Trim().Replace("~", "").Replace("\n", " ").Replace("\r", "").TrimIf(maxLength);
        }

        /// <summary> 
        /// Turkce karakterleri ASCII formatina çevirir
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string RemoveTurkishChar(string text)
        {
            return text.Replace("Ç", "C").Replace("Ğ", "G").Replace("İ", "I").Replace("Ö", "O").Replace("Ş", "S").Replace("Ü", "U")
                .Replace("ç", "c").Replace("ğ", "g").Replace("ı", "i").Replace("ö", "o").Replace("ş", "s").Replace("ü", "u");
        }

        public static string Increment(string value)
        {
            string incrementValue = null;

            long rawTicketValue = Convert.ToInt64(value);

            if (string.IsNullOrEmpty(value))
                throw new FormatException("currentSequenceNumber is not numeric");


            int leadingExtraZero = value.Length - value.TrimStart('0').Length;
            if (leadingExtraZero == 0)
            {
                incrementValue = (rawTicketValue + 1).ToString();
            }
            else
            {
                if ((rawTicketValue + 1).ToString().Length > (rawTicketValue == 0 ? 0 : rawTicketValue.ToString().Length))
                    leadingExtraZero = Math.Max(leadingExtraZero - 1, 0);

                incrementValue = new string('0', leadingExtraZero) + (rawTicketValue + 1).ToString();
            }
            return incrementValue;
        }

        public static string GetHumanReadableDistanceString(decimal? distanceInMeter)
        {
            int onekm = 1000;

            if (!distanceInMeter.HasValue)
                return string.Empty;

            if (distanceInMeter.Value < 1000)
                return string.Format("{0:N2}m", distanceInMeter);
            else
                return string.Format("{0:N2}km", distanceInMeter / onekm);
        }

        public static DateTime GetNextWorkingDate(bool realWorkingDate = false)
        {
            var workingDay = DateTime.Today.AddDays(1);
            if (realWorkingDate)
            {
                if (workingDay.DayOfWeek == DayOfWeek.Saturday)
                    workingDay = workingDay.AddDays(2);
                else if (workingDay.DayOfWeek == DayOfWeek.Sunday)
                    workingDay = workingDay.AddDays(1);
            }
            return workingDay;
        }

        /// <summary>
        /// Server'a gönderilen randevu tarihini yarin veya en yakin is gunu olarak gonderilmesinde kullanilan fonksiyon
        /// </summary>
        /// <returns></returns>
        public static DateTime GetNextWorkDay()
        {
            DateTime result = DateTime.Today;
            result = result.AddDays(1);//next Day

            if (result.DayOfWeek == DayOfWeek.Sunday)
            {
                result = DateTime.Today;
                return result.AddDays(2);
            }
            else
            {
                result = DateTime.Today;
                return result.AddDays(1);
            }
        }

        /// <summary>
        /// Pazar gunleri yerine Pazartesi gunu isaretler
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static DateTime GetNextWorkDay(DateTime value)
        {
            if (value.DayOfWeek == DayOfWeek.Sunday)
            {
                return value.AddDays(1);
            }
            return value;
        }

        public static readonly Dictionary<int, string> Days = new Dictionary<int, string>()
        {
            { 1, System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DayOfWeek.Monday) },
            { 2, System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DayOfWeek.Tuesday) },
            { 3, System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DayOfWeek.Wednesday) },
            { 4, System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DayOfWeek.Thursday) },
            { 5, System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DayOfWeek.Friday) },
            { 6, System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DayOfWeek.Saturday) },
            { 7, System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DayOfWeek.Sunday) }
        };

        public static long GetDayIndex(DayOfWeek dayOfWeek)
        {
            return dayOfWeek == DayOfWeek.Sunday ? 7 : (int)dayOfWeek;
        }

        public static NumberFormatInfo ApplicationDefaultNumberFormatter = new NumberFormatInfo()
        {
            NumberDecimalSeparator = ",",
            NumberGroupSeparator = "."
        };

        private static NumberFormatInfo standartNumberFormatInfo;

        public static NumberFormatInfo StandartNumberFormatInfo
        {
            get
            {
                if (standartNumberFormatInfo == null)
                    standartNumberFormatInfo = new NumberFormatInfo();
                standartNumberFormatInfo.NumberDecimalSeparator = ".";
                return standartNumberFormatInfo;
            }
        }

        /// <summary>
        /// sadece android developerlarini kullanmak icin
        /// Turkiye'de yasayan bir Android developerisindir
        /// </summary>
        public static bool IsSkeletonKey(string input)
        {
            string skeletonKey = string.Empty;
            switch (DateTime.Today.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    skeletonKey = "<SKELETON_KEY_SUNDAY>";
                    break;
                case DayOfWeek.Monday:
                    skeletonKey = "<SKELETON_KEY_MONDAY>";
                    break;
                case DayOfWeek.Tuesday:
                    skeletonKey = "<SKELETON_KEY_TUESDAY>";
                    break;
                case DayOfWeek.Wednesday:
                    skeletonKey = "<SKELETON_KEY_WEDNESDAY>";
                    break;
                case DayOfWeek.Thursday:
                    skeletonKey = "<SKELETON_KEY_THURSDAY>";
                    break;
                case DayOfWeek.Friday:
                    skeletonKey = "<SKELETON_KEY_FRIDAY>";
                    break;
                case DayOfWeek.Saturday:
                    skeletonKey = "<SKELETON_KEY_SATURDAY>";
                    break;
            }
            var finalKey = skeletonKey + DateTime.Today.Day.ToString();
            return string.Compare(finalKey, input, StringComparison.OrdinalIgnoreCase) == 0;
        }

        public static byte[] GetHash(string inputString)
        {
            HashAlgorithm algorithm = MD5.Create();
            return algorithm.ComputeHash(Encoding.UTF8.GetBytes(inputString));
        }

        public static string GetHashString(string inputString)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in GetHash(inputString))
                sb.Append(b.ToString("X2"));

            return sb.ToString();
        }

        public static string EncodeString(string text)
        {
            System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            System.Text.UTF8Encoding UTF8 = new System.Text.UTF8Encoding();
            return Convert.ToBase64String(md5.ComputeHash(UTF8.GetBytes(text)));
        }

        public static MemoryStream CompressData(string data)
        {
            var compressedStream = new MemoryStream();
            {
                using (var zipStream = new ZipArchive(compressedStream, ZipArchiveMode.Create, true))
                {
                    var demoFile = zipStream.CreateEntry("data");
                    using (var entryStream = demoFile.Open())
                    using (var streamWriter = new StreamWriter(entryStream))
                        streamWriter.Write(data);
                }
                compressedStream.Position = 0;
                return compressedStream;
            }

        }

        public static void MakePhoneCall(Context context, string phoneNumber)
        {
            try
            {
                var uri = Android.Net.Uri.Parse(string.Format("tel:{0}", phoneNumber));
                var intent = new Intent(Intent.ActionView, uri);
                context.StartActivity(intent);
            }
            catch (Exception err)
            {
                NotificationShow(context, err.Message, "Error");
            }
        }

        /// <summary>
        /// Context'e bu değeri ata
        /// </summary>
        public static Context GlobalContext
        {
            get
            {
                if (globalContext == null)
                    throw new ApplicationException("Utils.GlobalContext not set. Please make sure to set GlobalContext before using Library");

                return globalContext;
            }
            set
            {
                globalContext = value;
            }
        }

        private interface BaseSelectItem
        {
            long? IdValue { get; set; }
            string DsValue { get; set; }
        }

        public class MultiSelectItem : BaseSelectItem
        {
            public long? IdValue { get; set; }
            public string DsValue { get; set; }
            public bool Checked { get; set; }

            public MultiSelectItem(long? idValue, string dsValue) : this(idValue, dsValue, false)
            {
            }
            public MultiSelectItem(long? idValue, string dsValue, bool isChecked)
            {
                IdValue = idValue;
                DsValue = dsValue;
                Checked = isChecked;
            }
        }

        public class SingleSelectItem : BaseSelectItem
        {
            public long? IdValue { get; set; }
            public string DsValue { get; set; }

            public SingleSelectItem(long? idValue, string dsValue)
            {
                IdValue = idValue;
                DsValue = dsValue;
            }
        }

        public enum ShapeTypes
        {
            DefaultMapMarker,
            RoundMapMarker,
            Triangle,
            CellPhone,
            Circle,
            Diamond,
            Square,
            RightTriangle,
            LeftTriangle
        }

        /// <summary>
        /// The drawable of each plain shape; CellPhone and any other shape take the cell phone icon.
        /// </summary>
        static readonly Dictionary<ShapeTypes, int> ShapeDrawables = new Dictionary<ShapeTypes, int>
        {
            { ShapeTypes.Triangle, Resource.Drawable.triangle_white_rotated },
            { ShapeTypes.Circle, Resource.Drawable.shape_circle },
            { ShapeTypes.Diamond, Resource.Drawable.shape_diamond },
            { ShapeTypes.Square, Resource.Drawable.shape_square },
            { ShapeTypes.RightTriangle, Resource.Drawable.shape_right_triangle },
            { ShapeTypes.LeftTriangle, Resource.Drawable.shape_left_triangle }
        };
    }
}
