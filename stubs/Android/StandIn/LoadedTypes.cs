// Stand-in for the Android platform: the types of the program's loaded assemblies, where the stand-in finds
// the project's Resource classes and view classes as Android finds them by name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace StandIn
{
    static class LoadedTypes
    {
        internal static IEnumerable<Type> Of(Assembly assembly)
        {
            try { return assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
        }

        internal static IEnumerable<Type> All() => AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).SelectMany(Of);
    }
}
