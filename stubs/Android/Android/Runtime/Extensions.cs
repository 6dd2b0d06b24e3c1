// Stand-in for the Android platform (Mono.Android): JavaCast. The object is already of the asked type, or it
// is copied into one through the type's constructor that takes it (as LayoutParams(source)).
using System;
using System.Linq;

namespace Android.Runtime
{
    public static partial class Extensions
    {
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject
        {
            if (instance == null || instance is TResult result)
                return (TResult)instance;
            var ctor = typeof(TResult).GetConstructors().FirstOrDefault(c => c.GetParameters().Length == 1 && c.GetParameters()[0].ParameterType.IsInstanceOfType(instance));
            if (ctor == null)
                throw new InvalidCastException($"Unable to convert instance of type '{instance.GetType().FullName}' to type '{typeof(TResult).FullName}'.");
            return (TResult)ctor.Invoke(new object[] { instance });
        }
    }
}
