/*
 * Extension helpers for the app's spinner control backed by GenericSpinnerAdapter<T>, plus small
 * list, layout and service helpers. DataBind creates the adapter, reading a value property and a
 * text property by name through reflection. The selection helpers then find items through that
 * adapter by predicate or by id, with long.MinValue standing for no id. The T in every call must
 * match the T used in DataBind, because the adapter is cast to GenericSpinnerAdapter<T>.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.ControlLibrary;
using Java.Lang;
using ZenviRo.Droid.UI.Services;
using Enum = System.Enum;

public static class UIExtensions
{
    public static void SetSelectedPosition(this TELREVIOSpinner spinner, int position)
    {
        spinner.SetSelection(position);
    }

    public static void SetSelectedPositionWithoutEvent(this TELREVIOSpinner spinner, int position)
    {
        spinner.SetSelectionWithoutEvent(position);
    }

    /// <summary>
    /// Nothing happens when the spinner has no adapter or no matching position is found.
    /// </summary>
    public static void SetSelectedItem<T>(this TELREVIOSpinner spinner, Predicate<T> predicate)
    {
        if (spinner.GetAdapter<T>()?.GetItemPosition(predicate) is int position)
        {
            spinner.SetSelection(position);
        }
    }

    public static void SetSelectedItemWithoutEvents<T>(this TELREVIOSpinner spinner, Predicate<T> predicate)
    {
        if (spinner.GetAdapter<T>()?.GetItemPosition(predicate) is int position)
        {
            spinner.SetSelectionWithoutEvent(position);
        }
    }

    /// <summary>
    /// A null id is searched as long.MinValue, the same value SetItemSelectedEvent turns back into
    /// null.
    /// </summary>
    public static void SetSelectedId<T>(this TELREVIOSpinner spinner, long? item)
    {
        if (spinner.GetAdapter<T>()?.GetItemPosition(item ?? long.MinValue) is int position)
        {
            spinner.SetSelection(position);
        }
    }

    public static void SetSelectedIdWithoutEvents<T>(this TELREVIOSpinner spinner, long? item)
    {
        if (spinner.GetAdapter<T>()?.GetItemPosition(item ?? long.MinValue) is int position)
        {
            spinner.SetSelectionWithoutEvent(position);
        }
    }

    /// <summary>
    /// The item at the spinner's selected position; default when nothing is selected.
    /// </summary>
    public static T SelectedItem<T>(this TELREVIOSpinner spinner)
    {
        GenericSpinnerAdapter<T> adapter = spinner.GetAdapter<T>();
        int position = spinner.SelectedItemPosition;
        // A position outside 0 to Count-1, such as -1, gives default(T) instead of an index error.
        return adapter == null || position < 0 || position >= adapter.Count ? default(T) : adapter[position];
    }

    /// <summary>
    /// Changes the view's layout params of the given kind and applies them.
    /// </summary>
    public static void SetLayoutParameters<T>(this View view, Action<T> change) where T : ViewGroup.LayoutParams
    {
        // The cast fails if the view's params are not a T. Assigning them back makes the view take
        // up the change; editing the object alone would not.
        var layoutParams = (T)view.LayoutParameters;
        change(layoutParams);
        view.LayoutParameters = layoutParams;
    }

    private static GenericSpinnerAdapter<T> GetAdapter<T>(this TELREVIOSpinner spinner)
    {
        // A direct cast: it throws if the adapter is of another type, and gives null only when no
        // adapter is set.
        return (GenericSpinnerAdapter<T>) spinner.Adapter;
    }

    public static GenericSpinnerAdapter<T> DataBind<T>(this TELREVIOSpinner spinner,
        Context context,
        IEnumerable<T> datalist,
        string textField,
        string valueField,
        bool addEmptyItem = false,
        string emptyItemText = null)
    {
        // The id selector reads valueField by reflection, ignoring case, and converts its text to
        // long, then to int, else 0. The text selector uses textField's ToString().
        var spinnerAdapter = new GenericSpinnerAdapter<T>(context, pu => (
            pu.GetType().GetProperty(valueField, BindingFlags.IgnoreCase | BindingFlags.Public|BindingFlags.Instance).GetValue(pu).ToString().ToNullable<long>() ?? 
            (pu.GetType().GetProperty(valueField, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance).GetValue(pu).ToString().ToNullable<int>() ?? 0)), 
            
            pu => pu.GetType().GetProperty(textField, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance)
                .GetValue(pu).ToString(), emptyItemText);
        spinnerAdapter.Items.ReplaceAllExistingItems(datalist, addEmptyItem);
        spinner.Adapter = spinnerAdapter;
        return spinnerAdapter;
    }

    public static void SetItemSelectedEvent<T>(this TELREVIOSpinner spinner, Action<long?> handler)
    {
        // Each call adds one more handler; an adapter id of long.MinValue is passed on as null.
        spinner.ItemSelectedNew += (s, e) =>
        {
            var adapter = (GenericSpinnerAdapter<T>) ((TELREVIOSpinner) s).Adapter;

            var id = (long?) adapter.GetItemId(e.Position);
            if (id == long.MinValue)
            {
                id = null;
            }
            handler(id);
        };
    }

    public static List<T> Where<T>(this List<T> list, List<Func<T, bool>> filterFunctions)
    {
        // Filters are applied in turn to a copy, so the source list is never changed; with no
        // filters the result is a plain copy.
        var filteredList = new List<T>(list);

        foreach (var filterFunction in filterFunctions)
        {
            filteredList = filteredList.Where(filterFunction).ToList();
        }

        return filteredList;
    }

    public static void StartForegroundService(this Context context)
    {
        var startIntent = new Intent(context, typeof(KeepAliveService));
        startIntent.SetAction("StartForegroundService");
        context.StartService(startIntent);
    }

    /// <summary>
    /// StopService stops the service named by the intent; the action is only set on it.
    /// </summary>
    public static void StopForegroundService(this Context context)
    {
        var stopIntent = new Intent(context, typeof(KeepAliveService));
        stopIntent.SetAction("StopForegroundService");
        context.StopService(stopIntent);
    }
}
