// Stand-in for the Android platform (Mono.Android): builds views from the project's layout XML. A tag is a
// widget of Android.Widget/Android.Views, or a project class named by its namespace (lower case, as
// Xamarin writes it, or a Java package ending in it: com.google.android.gms.maps) and class name; `android:id="@+id/name"` gives the view the id of Resource.Id.name;
// text, hint, checked, enabled and visibility are read; <include layout> and <merge> are followed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Util;
using Android.Widget;

namespace Android.Views
{
    public partial class LayoutInflater : Java.Lang.Object
    {
        static readonly Dictionary<string, Type> viewTypes = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);

        public LayoutInflater(Context context) { Context = context; }

        public Context Context { get; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);
        public static LayoutInflater FromContext(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            if (Android.Resource.Layout.IsPlatformLayout(resource))
            {
                var item = new TextView(Context) { Id = Android.Resource.Id.Text1 };
                if (root != null && attachToRoot)
                {
                    root.AddView(item);
                    return root;
                }
                return item;
            }
            XElement element = XDocument.Load(Context.Resources.FileOf(resource)).Root;
            // Android throws InflateException for a merge layout unless a root is given and
            // attachToRoot is true. This stub checks neither.
            if (element.Name.LocalName == "merge")
            {
                foreach (XElement child in element.Elements())
                    AddChild(root, child);
                return root;
            }
            View view = Create(element);
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        void AddChild(ViewGroup parent, XElement child)
        {
            if (child.Name.LocalName == "include")
            {
                string layout = (string)child.Attribute("layout");
                View included = Inflate(Context.Resources.IdOf("layout", layout.Substring(layout.IndexOf('/') + 1)), parent, false);
                string id = (string)child.Attribute(Resources.AndroidNs + "id");
                if (id != null)
                    included.Id = Context.Resources.IdOf("id", id.Substring(id.IndexOf('/') + 1));
                if (included != parent)
                    parent.AddView(included);
                return;
            }
            if (child.Name.LocalName == "requestFocus")
                return;
            parent.AddView(Create(child));
        }

        View Create(XElement element)
        {
            var attrs = new AttributeSet();
            foreach (XAttribute attribute in element.Attributes())
                attrs.Values[attribute.Name.LocalName] = attribute.Value;

            Type type = ViewType(element.Name.LocalName);
            ConstructorInfo ctor = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
            // Android needs the (Context, IAttributeSet) constructor and fails to inflate without
            // it. This stub falls back to the one taking only Context.
            View view = ctor != null
                ? (View)ctor.Invoke(new object[] { Context, attrs })
                : (View)Activator.CreateInstance(type, Context);

            Resources res = Context.Resources;
            if (attrs.Values.TryGetValue("id", out string id))
                view.Id = res.IdOf("id", id.Substring(id.IndexOf('/') + 1));
            if (attrs.Values.TryGetValue("visibility", out string visibility))
                view.Visibility = visibility == "gone" ? ViewStates.Gone : visibility == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            if (attrs.Values.TryGetValue("enabled", out string enabled))
                view.Enabled = enabled != "false";
            if (view is TextView textView)
            {
                if (attrs.Values.TryGetValue("text", out string text))
                    textView.Text = res.ResolveString(text);
                if (attrs.Values.TryGetValue("hint", out string hint))
                    textView.Hint = res.ResolveString(hint);
            }
            if (view is CompoundButton button && attrs.Values.TryGetValue("checked", out string isChecked))
                button.Checked = isChecked == "true";

            if (view is ViewGroup group)
                foreach (XElement child in element.Elements())
                    AddChild(group, child);
            return view;
        }

        static Type ViewType(string tag)
        {
            lock (viewTypes)
            {
                if (viewTypes.TryGetValue(tag, out Type known))
                    return known;
                string simple = tag.Substring(tag.LastIndexOf('.') + 1);
                string ns = tag.Contains('.') ? tag.Substring(0, tag.LastIndexOf('.')) : null;
                Type found = StandIn.LoadedTypes.All()
                    .Where(t => typeof(View).IsAssignableFrom(t) && t.Name == simple && !t.IsAbstract)
                    .OrderBy(t => ns == null ? (t.Namespace == "Android.Widget" ? 0 : t.Namespace == "Android.Views" ? 1 : 2)
                                  : string.Equals(t.Namespace, ns, StringComparison.OrdinalIgnoreCase) || ns.EndsWith("." + t.Namespace, StringComparison.OrdinalIgnoreCase) ? 0 : 1)
                    .FirstOrDefault();
                if (found == null)
                    throw new InflateException($"Binary XML file: Error inflating class {tag}");
                return viewTypes[tag] = found;
            }
        }
    }

    public partial class InflateException : Java.Lang.RuntimeException
    {
        public InflateException(string message) : base(message) { }
    }
}
