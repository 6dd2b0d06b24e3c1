// Stand-in for the Android platform (Mono.Android): text, spans and text events.
using System;
using System.Collections.Generic;
using Android.Views;
using Java.Lang;

namespace Android.Text
{
    public partial interface ISpannable : ICharSequence
    {
        void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags);
    }

    public partial interface IEditable : ISpannable, ISpanned
    {
    }

    /// <summary>Text that keeps the spans set on it.</summary>
    public partial class SpannableString : Java.Lang.Object, IEditable
    {
        readonly string text;
        readonly List<(Java.Lang.Object What, int Start, int End)> spans = new List<(Java.Lang.Object, int, int)>();

        public SpannableString(string source) { text = source ?? string.Empty; }

        /// <summary>The text with a copy of the source's spans.</summary>
        public SpannableString(ICharSequence source) : this(source?.ToString())
        {
            if (source is SpannableString spanned)
                spans.AddRange(spanned.spans);
        }

        public int Length() => text.Length;
        public override string ToString() => text;

        /// <summary>
        /// The flags are not kept in this stub. Android stores them and uses them to decide whether
        /// a span grows when text is inserted at its ends.
        /// </summary>
        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags)
        {
            if (start < 0 || end > text.Length || start > end)
                throw new IndexOutOfRangeException($"setSpan ({start} ... {end}) ends beyond length {text.Length}");
            spans.Add((what, start, end));
        }

        public T[] GetSpans<T>(int queryStart, int queryEnd) where T : Java.Lang.Object
        {
            var found = new List<T>();
            foreach (var span in spans)
                if (span.What is T t && span.Start < queryEnd && span.End > queryStart)
                    found.Add(t);
            return found.ToArray();
        }
    }

    public partial interface IInputFilter
    {
        /// <summary>The text to put in place of source[start..end), or null to accept it as it is.</summary>
        ICharSequence FilterFormatted(ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend);
    }

    public partial interface ISpanned : ICharSequence
    {
    }

    /// <summary>Keeps the text at most Max characters long.</summary>
    public partial class InputFilterLengthFilter : Java.Lang.Object, IInputFilter
    {
        public InputFilterLengthFilter(int max) { Max = max; }

        public int Max { get; }

        public ICharSequence FilterFormatted(ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend)
        {
            int keep = Max - (dest.Length() - (dend - dstart));
            if (keep <= 0)
                return new SpannableString(string.Empty);
            if (keep >= end - start)
                return null;
            // Unlike Android's LengthFilter, this stub does not step back from a split surrogate
            // pair, and the cut text loses the source's spans.
            return new SpannableString(source.ToString().Substring(start, keep));
        }
    }

    [Flags]
    public enum SpanTypes
    {
        ExclusiveExclusive = 33,
        ExclusiveInclusive = 34,
        InclusiveExclusive = 17,
        InclusiveInclusive = 18
    }

    [Flags]
    public enum InputTypes
    {
        Null = 0,
        ClassText = 1,
        ClassNumber = 2,
        ClassPhone = 3,
        NumberFlagDecimal = 8192,
        NumberFlagSigned = 4096,
        TextVariationPassword = 128,
        TextFlagMultiLine = 131072
    }

    public partial class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(ICharSequence text, int start, int before, int after) { Text = text?.ToString() ?? string.Empty; Start = start; BeforeCount = before; AfterCount = after; }
        public IEnumerable<char> Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }

    public partial class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(IEditable editable) { Editable = editable; }
        public IEditable Editable { get; }
    }
}

namespace Android.Text.Style
{
    public abstract partial class CharacterStyle : Java.Lang.Object
    {
    }

    public abstract partial class ClickableSpan : CharacterStyle
    {
        public abstract void OnClick(View widget);
    }

    public partial class StyleSpan : CharacterStyle
    {
        public StyleSpan(Android.Graphics.TypefaceStyle style) { Style = style; }
        public Android.Graphics.TypefaceStyle Style { get; }
    }
}

namespace Android.Text.Method
{
    public partial interface IMovementMethod
    {
    }

    public partial class LinkMovementMethod : Java.Lang.Object, IMovementMethod
    {
    }
}

namespace Android.Views.InputMethods
{
    public enum ImeAction
    {
        None = 1,
        Go = 2,
        Search = 3,
        Send = 4,
        Next = 5,
        Done = 6
    }
}
