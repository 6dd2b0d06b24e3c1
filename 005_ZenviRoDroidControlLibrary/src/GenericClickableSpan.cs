/*
 * Lets a clickable text span run whatever delegate is assigned to Click; if none is assigned, a
 * tap does nothing.
 */
using System;
using Android.Text.Style;
using Android.Views;

namespace ZenviRo.Droid.ControlLibrary
{
    public class GenericClickableSpan : ClickableSpan
    {
        public Action<View> Click;
        
        public override void OnClick(View widget)
        {
            Click?.Invoke(widget);
        }
    }
}
