// Stand-in for the Fasterflect package (not served by any registry here): the members the stdlib calls,
// done with plain System.Reflection.
using System;
using System.Reflection;

namespace Fasterflect
{
    public delegate object MemberGetter(object obj);

    public struct Flags
    {
        public BindingFlags Value { get; }

        public Flags(BindingFlags value) { Value = value; }

        public static readonly Flags StaticAnyVisibility = new Flags(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
    }

    public static class FasterflectExtensions
    {
        public static MemberGetter DelegateForGetFieldValue(this Type type, string name, Flags flags)
        {
            FieldInfo field = type.GetField(name, flags.Value) ?? throw new MissingFieldException(type.FullName, name);
            return obj => field.GetValue(obj);
        }

        public static MemberGetter DelegateForGetPropertyValue(this Type type, string name, Flags flags)
        {
            PropertyInfo property = type.GetProperty(name, flags.Value) ?? throw new MissingMemberException(type.FullName, name);
            return obj => property.GetValue(obj);
        }

        public static bool IsReadable(this MemberInfo member)
        {
            return member is FieldInfo || (member is PropertyInfo property && property.CanRead);
        }

        /// <summary>Value of a static field or property.</summary>
        public static object Get(this MemberInfo member)
        {
            switch (member)
            {
                case FieldInfo field: return field.GetValue(null);
                case PropertyInfo property: return property.GetValue(null);
                default: throw new NotSupportedException(member.MemberType.ToString());
            }
        }

        public static object GetPropertyValue(this object obj, string name)
        {
            PropertyInfo property = obj.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?? throw new MissingMemberException(obj.GetType().FullName, name);
            return property.GetValue(obj);
        }
    }
}
