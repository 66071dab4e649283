// Stand-in of the Android host (Mono.Android): the app's resource files. Android compiles Resources/layout and
// Resources/menu into the app and hands ids out through the generated Resource class; here the files are read at run
// time from the Resources folder beside the program (005's build copies it there), their names found through the
// app's Resource class. An @+id/ name that the Resource class lacks gets an id of its own here, so that a layout can
// name views that no code looks up. The inflater makes each element's view through its (Context, IAttributeSet)
// constructor with the element's attributes (an XmlAttributeSet).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Runtime;
using Android.Util;

namespace Android.Content.Res
{
	public static class ResourceTable
	{
		static readonly object sync = new object ();
		static readonly Dictionary<(string Kind, string Name), int> ids = new Dictionary<(string, string), int> ();
		static readonly Dictionary<(string Kind, int Id), string> names = new Dictionary<(string, int), string> ();
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type> ();
		static int nextId = 0x7f3f0000;
		static bool loaded;

		public static string Folder => Path.Combine (AppContext.BaseDirectory, "Resources");

		// The id of a resource name ("id", "layout", "menu", ...): the app's constant, else (create) one given here.
		public static int GetId (string kind, string name, bool create = false)
		{
			lock (sync) {
				Load ();
				if (ids.TryGetValue ((kind, name), out var id))
					return id;
				if (!create)
					return 0;
				id = nextId++;
				ids [(kind, name)] = id;
				names [(kind, id)] = name;
				return id;
			}
		}

		public static string NameOf (string kind, int id)
		{
			lock (sync) {
				Load ();
				return names.TryGetValue ((kind, id), out var name) ? name : null;
			}
		}

		// The ids given here to names that the app's Resource class lacks.
		public static IReadOnlyList<KeyValuePair<string, int>> GivenIds (string kind)
		{
			lock (sync)
				return ids.Where (e => e.Key.Kind == kind && e.Value >= 0x7f3f0000).Select (e => new KeyValuePair<string, int> (e.Key.Name, e.Value)).ToList ();
		}

		// The file of a layout or menu id, or null where none is written.
		public static string FileOf (string kind, int id)
		{
			var name = NameOf (kind, id);
			var path = name == null ? null : Path.Combine (Folder, kind, name + ".xml");
			return path != null && File.Exists (path) ? path : null;
		}

		// "@+id/name", "@id/name", "@layout/name": the id, given here where the app has none; 0 for anything else.
		public static int Reference (string value)
		{
			if (string.IsNullOrEmpty (value) || !value.StartsWith ("@", StringComparison.Ordinal))
				return 0;
			var slash = value.IndexOf ('/');
			if (slash < 0)
				return 0;
			var kind = value.Substring (1, slash - 1).TrimStart ('+');
			if (kind.StartsWith ("android:", StringComparison.Ordinal))
				return (int) (typeof (global::Android.Resource).GetNestedType (char.ToUpperInvariant (kind [8]) + kind.Substring (9))
					?.GetField (value.Substring (slash + 1))?.GetValue (null) ?? 0);
			return GetId (kind, value.Substring (slash + 1), true);
		}

		// A view type by its layout element name: android.widget/android.view short names, else a full (.NET or Java) name.
		public static Type ViewType (string name)
		{
			lock (sync) {
				if (types.TryGetValue (name, out var known))
					return known;
				var assemblies = AppDomain.CurrentDomain.GetAssemblies ().Where (a => !a.IsDynamic).ToList ();
				Type found = null;
				if (!name.Contains ('.'))
					found = new [] { "Android.Widget.", "Android.Views.", "Android.Webkit." }.Select (p => typeof (ResourceTable).Assembly.GetType (p + name)).FirstOrDefault (t => t != null);
				found ??= assemblies.Select (a => a.GetType (name)).FirstOrDefault (t => t != null)
					?? assemblies.SelectMany (Types).FirstOrDefault (t => string.Equals (t.FullName, name, StringComparison.OrdinalIgnoreCase));
				return types [name] = found ?? throw new InvalidOperationException ("No view class " + name + " for a layout element");
			}
		}

		static IEnumerable<Type> Types (Assembly assembly)
		{
			try {
				return assembly.GetTypes ();
			} catch (ReflectionTypeLoadException e) {
				return e.Types.Where (t => t != null);
			}
		}

		// The app's Resource class: every constant of its nested classes, by kind.
		static void Load ()
		{
			if (loaded)
				return;
			loaded = true;
			var table = AppDomain.CurrentDomain.GetAssemblies ()
				.Where (a => !a.IsDynamic && a != typeof (ResourceTable).Assembly)
				.SelectMany (Types)
				.FirstOrDefault (t => t.Name == "Resource" && t.DeclaringType == null && t.GetNestedType ("Layout") != null);
			foreach (var kind in table?.GetNestedTypes () ?? Type.EmptyTypes)
				foreach (var field in kind.GetFields (BindingFlags.Public | BindingFlags.Static).Where (f => f.IsLiteral && f.FieldType == typeof (int))) {
					var key = char.ToLowerInvariant (kind.Name [0]) + kind.Name.Substring (1);
					var id = (int) field.GetValue (null);
					ids [(key, field.Name)] = id;
					names.TryAdd ((key, id), field.Name);
				}
		}
	}

	// The attributes of one layout element, as AttributeSet gives them on Android (names without their prefix).
	public sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
	{
		readonly List<XAttribute> attributes;

		public XmlAttributeSet (XElement element)
		{
			Element = element;
			attributes = element.Attributes ().Where (a => !a.IsNamespaceDeclaration).ToList ();
		}

		internal XElement Element { get; }

		public int AttributeCount => attributes.Count;

		public string GetAttributeName (int index) => attributes [index].Name.LocalName;

		public string GetAttributeValue (int index) => attributes [index].Value;

		public string GetAttributeValue (string namespaceUri, string attribute)
			=> attributes.FirstOrDefault (a => a.Name.LocalName == attribute && (namespaceUri == null || a.Name.NamespaceName == namespaceUri))?.Value;
	}
}
