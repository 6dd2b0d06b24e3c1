// Stand-in for the Android platform (Mono.Android): the boxed java.lang values (Integer, Long, Double,
// Boolean) and the conversions between .NET values and Java.Lang.Object that Xamarin.Android gives.
using System;
using System.Globalization;

namespace Java.Lang
{
    public partial class Object
    {
        public static implicit operator Object(bool value) => new Boolean(value);
        public static implicit operator Object(int value) => new Integer(value);
        public static implicit operator Object(long value) => new Long(value);
        public static implicit operator Object(double value) => new Double(value);
        public static implicit operator Object(string value) => value == null ? null : new String(value);

        public static explicit operator bool(Object value) => value is Boolean b ? b.BooleanValue() : bool.Parse(value.ToString());
        public static explicit operator int(Object value) => value is Number n ? n.IntValue() : int.Parse(value.ToString(), CultureInfo.InvariantCulture);
        public static explicit operator long(Object value) => value is Number n ? n.LongValue() : long.Parse(value.ToString(), CultureInfo.InvariantCulture);
        public static explicit operator double(Object value) => value is Number n ? n.DoubleValue() : double.Parse(value.ToString(), CultureInfo.InvariantCulture);
        public static explicit operator string(Object value) => value?.ToString();
    }

    public abstract partial class Number : Object
    {
        public abstract int IntValue();
        public abstract long LongValue();
        public abstract double DoubleValue();
    }

    public sealed partial class Integer : Number, IComparable
    {
        readonly int value;
        public Integer(int value) { this.value = value; }

        public static int ParseInt(string s) => int.Parse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);

        public override int IntValue() => value;
        public override long LongValue() => value;
        public override double DoubleValue() => value;
        public int CompareTo(Object o) => value.CompareTo(((Number)o).IntValue());
        public override bool Equals(object obj) => obj is Integer other && other.value == value;
        public override int GetHashCode() => value;
        public override string ToString() => value.ToString(CultureInfo.InvariantCulture);
    }

    public sealed partial class Long : Number, IComparable
    {
        readonly long value;
        public Long(long value) { this.value = value; }

        public override int IntValue() => (int)value;
        public override long LongValue() => value;
        public override double DoubleValue() => value;
        public int CompareTo(Object o) => value.CompareTo(((Number)o).LongValue());
        public override bool Equals(object obj) => obj is Long other && other.value == value;
        public override int GetHashCode() => value.GetHashCode();
        public override string ToString() => value.ToString(CultureInfo.InvariantCulture);
    }

    public sealed partial class Double : Number, IComparable
    {
        readonly double value;
        public Double(double value) { this.value = value; }

        /// <summary>
        /// Java's intValue and longValue clamp out-of-range values to the type's limits and give 0
        /// for NaN; these C# casts promise neither.
        /// </summary>
        public override int IntValue() => (int)value;
        public override long LongValue() => (long)value;
        public override double DoubleValue() => value;
        public int CompareTo(Object o) => value.CompareTo(((Number)o).DoubleValue());
        public override bool Equals(object obj) => obj is Double other && other.value.Equals(value);
        public override int GetHashCode() => value.GetHashCode();
        public override string ToString() => value.ToString(CultureInfo.InvariantCulture);
    }

    public sealed partial class Boolean : Object, IComparable
    {
        readonly bool value;
        public Boolean(bool value) { this.value = value; }

        public static Boolean True { get; } = new Boolean(true);
        public static Boolean False { get; } = new Boolean(false);

        public bool BooleanValue() => value;
        public int CompareTo(Object o) => value.CompareTo(((Boolean)o).value);
        public override bool Equals(object obj) => obj is Boolean other && other.value == value;
        public override int GetHashCode() => value.GetHashCode();
        public override string ToString() => value ? "true" : "false";
    }

    public static partial class JavaSystem
    {
        public static long CurrentTimeMillis() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    }

    public partial class InterruptedException : Exception
    {
        public InterruptedException() { }
        public InterruptedException(string message) : base(message) { }
    }
}
