// Stand-in for Ac.Mui.Localization (the maker's localization library): reads the ML texts that each assembly ships
// as *.Resources.ML.*.resources, for the current UI culture.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Ac.Mui
{
    public static class Localization
    {
        private static readonly ConcurrentDictionary<Assembly, ResourceManager[]> _managers = new ConcurrentDictionary<Assembly, ResourceManager[]>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string code)
        {
            return Find(Assembly.GetCallingAssembly(), code) ?? code;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string code, string defaultValue)
        {
            return Find(Assembly.GetCallingAssembly(), code) ?? defaultValue;
        }

        public static string GetString(Assembly assembly, string code, string defaultValue)
        {
            return Lookup(assembly, code) ?? defaultValue;
        }

        public static void SetControlsText(Control container)
        {
            SetControlsText(container, container.GetType().Assembly);
        }

        private static void SetControlsText(Control control, Assembly assembly)
        {
            if (control.Tag is string code && code.Length > 0)
            {
                control.Text = GetString(assembly, code, control.Text);
            }
            foreach (Control child in control.Controls)
            {
                SetControlsText(child, assembly);
            }
        }

        private static string Find(Assembly callingAssembly, string code)
        {
            return Lookup(callingAssembly, code)
                ?? AppDomain.CurrentDomain.GetAssemblies().Select(assembly => Lookup(assembly, code)).FirstOrDefault(text => text != null);
        }

        private static string Lookup(Assembly assembly, string code)
        {
            if (string.IsNullOrEmpty(code) || assembly.IsDynamic)
            {
                return null;
            }
            ResourceManager[] managers = _managers.GetOrAdd(assembly, a => a.GetManifestResourceNames()
                .Where(name => name.Contains(".Resources.ML.") && name.EndsWith(".resources"))
                .Select(name => new ResourceManager(name.Substring(0, name.Length - ".resources".Length), a))
                .ToArray());
            return managers.Select(manager => manager.GetString(code, CultureInfo.CurrentUICulture)).FirstOrDefault(text => text != null);
        }
    }
}
