// Stand-in for the Android platform (Mono.Android): the java.lang types the project uses.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public partial class Object
    {
        public Class Class => new Class(GetType());

        /// <summary>
        /// Gives only the .NET type's full name, unlike Java's toString, which adds "@" and the
        /// hash code in hex.
        /// </summary>
        public override string ToString() => GetType().FullName;
    }

    public sealed partial class Class : Object
    {
        readonly Type type;
        internal Class(Type type) { this.type = type; }

        public string Name => type.FullName;
        public string SimpleName => type.Name;
        public override string ToString() => "class " + type.FullName;
    }

    public partial class Throwable : global::System.Exception
    {
        public Throwable() { }
        public Throwable(string message) : base(message) { }
        public Throwable(string message, global::System.Exception inner) : base(message, inner) { }
    }

    public partial class Exception : Throwable
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
    }

    public partial class RuntimeException : Exception
    {
        public RuntimeException() { }
        public RuntimeException(string message) : base(message) { }
    }

    public partial class OutOfMemoryError : Throwable
    {
    }

    public partial interface IRunnable : IJavaObject
    {
        void Run();
    }

    public partial class Runnable : Object, IRunnable
    {
        readonly Action action;
        public Runnable(Action handler) { action = handler; }
        public void Run() => action();
    }

    public partial interface ICharSequence : IJavaObject
    {
        int Length();
        string ToString();
    }

    public sealed partial class String : Object, ICharSequence
    {
        readonly string value;
        public String(string value) { this.value = value ?? string.Empty; }

        public int Length() => value.Length;
        public override string ToString() => value;
    }
}
