// Stand-in for the Android platform (Mono.Android): gives each library's Resource fields the application's
// ids of the same names, as the Android build does when it merges the libraries' resources.
using System;
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        static bool updated;

        public static void UpdateIdValues()
        {
            if (updated)
                return;
            Type[] resources = StandIn.LoadedTypes.All()
                .Where(t => t.Name == "Resource" && t.DeclaringType == null && t.Assembly != typeof(ResourceIdManager).Assembly)
                .ToArray();
            // The application's R holds constants; a library's R holds fields to update.
            Type app = resources.FirstOrDefault(t => t.GetNestedTypes().Any(k => k.GetFields().Any(f => f.IsLiteral)));
            if (app == null)
                return;
            updated = true;
            foreach (Type library in resources.Where(t => t != app))
                foreach (Type kind in library.GetNestedTypes())
                {
                    Type appKind = app.GetNestedType(kind.Name);
                    if (appKind == null)
                        continue;
                    foreach (FieldInfo field in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => !f.IsLiteral && !f.IsInitOnly))
                    {
                        FieldInfo appField = appKind.GetField(field.Name, BindingFlags.Public | BindingFlags.Static);
                        if (appField != null && appField.FieldType == field.FieldType)
                            field.SetValue(null, appField.GetValue(null));
                    }
                }
        }
    }
}
