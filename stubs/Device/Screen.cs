// The device's part of the Android host stand-in: what is on the screen, as text. It reads the current activity's
// window (the views with an id, by their Resource.Id or layout name, and views showing a text or an image: its drawable's
// resource name or its image path; a drawn licence plate shows its plate number; a date picker its date), the fragment each
// frame shows (only the shown page of a pager), open dialog fragments, the items of lists (each with its texts, then
// the views with an id inside it), pagers, tabs and menus, and the dialogs, toasts and browser/share requests the
// device has caught. An id shown more than once is numbered from the second on (name#1, name#2...). Read it while
// holding MvxAndroidViewPresenter.UiLock.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.Content.Res;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager.Widget;
using Google.Android.Material.BottomNavigation;
using Google.Android.Material.Tabs;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters;
using MvvmCross.Platforms.Android.Views;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace Torraria.Device
{
    internal sealed class Screen
    {
        private static readonly Dictionary<int, string> IdNames = new Dictionary<int, string>();
        private static readonly Dictionary<string, int> Ids = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        private readonly StringBuilder _text = new StringBuilder();
        private Dictionary<View, Fragment> _fragmentViews;
        private readonly Dictionary<int, int> _shown = new Dictionary<int, int>();

        /// <summary>The views shown, in the order printed (an id looked up later on the screen wins).</summary>
        public List<View> Views { get; } = new List<View>();

        /// <summary>The menu items shown (bottom navigation bars and toolbars) with the view that holds them.</summary>
        public List<(IMenuItem Item, View Owner)> MenuItems { get; } = new List<(IMenuItem, View)>();

        public override string ToString() => _text.ToString();

        /// <summary>Names the ids: the app's Resource.Id constants, then Android's (android:...).</summary>
        public static void LoadIds(Assembly app)
        {
            void Add(Type idClass, string prefix)
            {
                foreach (var field in idClass?.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.IsLiteral && f.FieldType == typeof(int)) ?? Enumerable.Empty<FieldInfo>())
                {
                    var id = (int)field.GetValue(null);
                    IdNames.TryAdd(id, prefix + field.Name);
                    Ids.TryAdd(prefix + field.Name, id);
                }
            }

            Add(app.GetTypes().FirstOrDefault(t => t.Name == "Id" && t.DeclaringType?.Name == "Resource"), "");
            Add(typeof(global::Android.Resource.Id), "android:");
        }

        public static string NameOf(int id)
            => IdNames.TryGetValue(id, out var name) ? name : ResourceTable.NameOf("id", id) ?? (id == 0 ? "-" : "0x" + id.ToString("x"));

        public static int? IdOf(string name)
            => Ids.TryGetValue(name, out var id) ? id : ResourceTable.GetId("id", name) is var given && given != 0 ? given : null;

        public static Screen Read(MvxAndroidViewPresenter presenter, IEnumerable<string> notes)
        {
            var screen = new Screen();
            var activity = presenter?.CurrentActivity;
            if (activity == null)
            {
                screen.Line(0, "(no activity shown: the app is not running)");
            }
            else
            {
                screen.Line(0, $"== {activity.GetType().Name}{ViewModelOf(activity)}");
                screen._fragmentViews = new Dictionary<View, Fragment>();
                screen.CollectFragments(activity.SupportFragmentManager);
                screen.Walk(activity.Window.DecorView, 1);
                foreach (var dialog in presenter.OpenDialogs(activity))
                {
                    screen.Line(1, $"## dialog {dialog.GetType().Name}{ViewModelOf(dialog)}");
                    if (dialog.View != null) screen.Walk(dialog.View, 2);
                }
            }

            foreach (var note in notes) screen.Line(0, note);
            return screen;
        }

        private static string ViewModelOf(object view)
            => view is IMvxAndroidView mvx && mvx.ViewModel != null ? $" ({mvx.ViewModel.GetType().Name})" : "";

        private void CollectFragments(FragmentManager manager)
        {
            foreach (var fragment in manager.Fragments)
            {
                if (fragment.View != null && !(fragment is DialogFragment)) _fragmentViews[fragment.View] = fragment;
                CollectFragments(fragment.ChildFragmentManager);
            }
        }

        private void Line(int depth, string text) => _text.Append(' ', depth * 2).AppendLine(text);

        private void Walk(View view, int depth, bool inItem = false)
        {
            if (_fragmentViews.TryGetValue(view, out var fragment))
            {
                // A pager keeps its other pages ready; only the page shown is on the screen.
                if (!fragment.UserVisibleHint) return;
                Line(depth++, $"# {fragment.GetType().Name}{ViewModelOf(fragment)}");
            }
            else if (view.Id == global::Android.Resource.Id.Content)
            {
                // The window's content frame, the same on every screen.
            }
            else if (view.Id != 0 || view is BottomNavigationView || view is TabLayout || view is ViewPager || view is RecyclerView || view is global::Android.Gms.Ads.AdView
                || (!inItem && view is TextView t && !string.IsNullOrEmpty(t.Text)) || ImageOf(view) != null)
            {
                Views.Add(view);
                Line(depth, Describe(view));
                depth++;
            }

            if (view.Visibility != ViewStates.Visible || !(view is ViewGroup group)) return;
            if (view is RecyclerView recycler)
            {
                WalkItems(recycler, depth);
                return;
            }

            for (var i = 0; i < group.ChildCount; i++) Walk(group.GetChildAt(i), depth, inItem);
        }

        /// <summary>Each item (up to 30, or TORRARIA_DEVICE_LIST_ITEMS) with the texts it shows, then the views with an id inside it.</summary>
        private void WalkItems(RecyclerView recycler, int depth)
        {
            var Shown = int.TryParse(Environment.GetEnvironmentVariable("TORRARIA_DEVICE_LIST_ITEMS"), out var shown) ? shown : 30;
            var count = recycler.GetAdapter()?.ItemCount ?? 0;
            for (var i = 0; i < Math.Min(count, Shown); i++)
            {
                var cell = recycler.GetChildAt(i);
                var texts = Texts(cell).ToList();
                var item = (recycler.GetAdapter() as IMvxRecyclerAdapter)?.GetItem(i);
                var description = texts.Count > 0 ? string.Join(" | ", texts.Select(Quote)) : Readable(item);
                Line(depth, $"[{i}] {(item == null ? "" : item.GetType().Name + ": ")}{Cut(description, 160)}");
                if (cell is ViewGroup group)
                    for (var c = 0; c < group.ChildCount; c++) Walk(group.GetChildAt(c), depth + 1, true);
            }

            if (count > Shown) Line(depth, $"... {count - Shown} more");
        }

        private string Describe(View view)
        {
            var seen = view.Id == 0 ? 0 : _shown.TryGetValue(view.Id, out var before) ? before + 1 : 0;
            if (view.Id != 0) _shown[view.Id] = seen;
            var line = new StringBuilder($"{NameOf(view.Id)}{(seen > 0 ? "#" + seen : "")} {view.GetType().Name}");
            var text = Property<string>(view, "Text") ?? Property<string>(view, "Title") ?? Property<string>(view, "Query") ?? Property<string>(view, "LicensePlateNumber");
            if (!string.IsNullOrEmpty(text)) line.Append(' ').Append(Quote(text));
            if (view is TextView { Hint: { Length: > 0 } hint } && string.IsNullOrEmpty(text)) line.Append(" hint=").Append(Quote(hint));
            if (ImageOf(view) is string image) line.Append(" image=").Append(image);
            if (Property<bool?>(view, "Checked") is bool isChecked) line.Append(isChecked ? " [checked]" : " [unchecked]");
            if (view.Visibility != ViewStates.Visible) line.Append(" [").Append(view.Visibility.ToString().ToLowerInvariant()).Append(']');
            if (!view.Enabled) line.Append(" [disabled]");
            switch (view)
            {
                case ViewPager pager when pager.Adapter != null:
                    line.Append(" pages:");
                    for (var i = 0; i < pager.Adapter.Count; i++)
                        line.Append($" [{i}] {Quote(pager.Adapter.GetPageTitleFormatted(i)?.ToString() ?? "")}{(i == pager.CurrentItem ? "*" : "")}");
                    break;
                case TabLayout tabs:
                    line.Append(" tabs:");
                    for (var i = 0; i < tabs.TabCount; i++)
                        line.Append($" [{i}] {Quote(tabs.GetTabAt(i).Text ?? "")}{(tabs.GetTabAt(i).IsSelected ? "*" : "")}");
                    break;
                case BottomNavigationView bar:
                    AppendMenu(line, bar, bar.Menu, bar.SelectedItemId);
                    break;
                case Toolbar toolbar when toolbar.Menu != null:
                    AppendMenu(line, toolbar, toolbar.Menu, 0);
                    break;
                case global::Android.Gms.Ads.AdView ad:
                    line.Append($" unit {Quote(ad.AdUnitId ?? "")}: {ad.LoadState ?? "not requested"}");
                    break;
                case RecyclerView recycler when recycler.GetAdapter() != null:
                    line.Append($" items: {recycler.GetAdapter().ItemCount}");
                    break;
                case Android.Gms.Maps.MapView map:
                    line.Append(Program.Markers(map));
                    break;
                case DatePicker date:
                    line.Append($" {date.Year:0000}-{date.Month + 1:00}-{date.DayOfMonth:00}");
                    break;
            }

            return line.ToString();
        }

        private void AppendMenu(StringBuilder line, View owner, IMenu menu, int selectedId)
        {
            line.Append(" menu:");
            for (var i = 0; i < menu.Size(); i++)
            {
                var item = menu.GetItem(i);
                MenuItems.Add((item, owner));
                line.Append($" {NameOf(item.ItemId)} {Quote(item.TitleFormatted?.ToString() ?? "")}{(item.ItemId == selectedId && selectedId != 0 ? "*" : "")}");
            }
        }

        /// <summary>The image an image view shows: its image path, else its drawable's resource name; null for none.</summary>
        private static string ImageOf(View view)
            => !(view is ImageView image) ? null
                : Property<string>(image, "ImagePath") is { Length: > 0 } path ? Quote(path)
                : image.Drawable == null ? null
                : Property<int?>(image.Drawable, "Id") is int id ? "@drawable/" + (ResourceTable.NameOf("drawable", id) ?? "0x" + id.ToString("x"))
                : image.Drawable.GetType().Name;

        /// <summary>The texts shown inside a view (an item's cell), visible ones only.</summary>
        private static IEnumerable<string> Texts(View view)
        {
            if (view == null || view.Visibility != ViewStates.Visible) yield break;
            var text = view is TextView t ? t.Text : Property<string>(view, "Text") ?? Property<string>(view, "LicensePlateNumber");
            if (!string.IsNullOrWhiteSpace(text)) yield return text;
            if (view is ViewGroup group)
                for (var i = 0; i < group.ChildCount; i++)
                    foreach (var inner in Texts(group.GetChildAt(i)))
                        yield return inner;
        }

        /// <summary>An item as text: its own ToString, else a few of its plain properties that have a value.</summary>
        private static string Readable(object item)
        {
            if (item == null) return "(null)";
            var type = item.GetType();
            if (type.GetMethod("ToString", Type.EmptyTypes)?.DeclaringType != typeof(object) && !(item is Java.Lang.Object)) return item.ToString();
            var values = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.GetIndexParameters().Length == 0 && p.DeclaringType?.Assembly.GetName().Name?.StartsWith("Torraria") == true && IsPlain(p.PropertyType))
                .OrderBy(p => p.PropertyType == typeof(string) ? 0 : 1)
                .Select(p =>
                {
                    try
                    {
                        return (p.Name, Value: p.GetValue(item));
                    }
                    catch (Exception)
                    {
                        return (p.Name, Value: null);
                    }
                })
                .Where(p => p.Value != null && !(p.Value is string s && s.Length == 0) && !(p.Value is bool b && !b) && !(p.Value is int n && n == 0))
                .Take(5)
                .Select(p => $"{p.Name}={(p.Value is string s ? Quote(s) : p.Value)}");
            return string.Join(" ", values);
        }

        private static bool IsPlain(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime) || type == typeof(DateTimeOffset);
        }

        private static T Property<T>(object target, string name)
        {
            try
            {
                var property = target.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
                var wanted = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
                return property == null || property.GetIndexParameters().Length > 0 || property.PropertyType != wanted ? default : (T)property.GetValue(target);
            }
            catch (Exception)
            {
                // A property redeclared with new (ambiguous) or one that throws when read: nothing to show.
                return default;
            }
        }

        public static string Quote(string text) => "\"" + Cut(text, 120).Replace("\r", "").Replace("\n", "\\n") + "\"";

        private static string Cut(string text, int length) => text.Length <= length ? text : text.Substring(0, length - 1) + "…";
    }
}
