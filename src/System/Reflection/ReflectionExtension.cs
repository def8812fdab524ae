/*
 * Reflection helpers that find extension methods by scanning an assembly's top-level, non-generic
 * types. They keep the static methods, public or not, that are marked with ExtensionAttribute.
 * GetExtensionMethod narrows that set by name and by parameter count, not counting the extended
 * parameter. Its short overload searches the assembly that contains this code.
 */
namespace System.Reflection {
    using System.Linq;
    using System.Collections.Generic;

    public static class ReflectionExtension {
        public static MethodInfo GetExtensionMethod(this Type type, string name,int paramsCount) { // we need parameters count without extension parameter
            return GetExtensionMethod(type, Assembly.GetExecutingAssembly(), name, paramsCount);
        }
        public static MethodInfo GetExtensionMethod(this Type type, Assembly extensionsAssembly, string name, int paramsCount) { // we need parameters count without extension parameter
            var methods = type.GetExtensionMethods(extensionsAssembly);
            // Example: ToInt32 on typeof(string) with paramsCount 1 matches ToInt32(string, int),
            // which has two parameters; the first fitting method wins, and null comes back when
            // none fits.
            return methods.Where(m => m.Name == name && m.GetParameters().Count() == (paramsCount + 1)).FirstOrDefault();

        }

        /// <summary>
        /// The first-parameter match is exact, so methods extending a base class, an interface or a
        /// generic parameter are not returned.
        /// </summary>
        public static IEnumerable<MethodInfo> GetExtensionMethods(this Type type, Assembly extensionsAssembly) { // type ex. : typeof(string) or typeof(DateTime), extensionsAssembly: typeof(MyBigExtensionClass).Assembly or Assembly.GetExecutingAssembly()
            return extensionsAssembly.GetTypes().Where(t => !t.IsGenericType && !t.IsNested).SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic), (t, m) => new { t, m}).
                Where(c=>c.m.IsDefined(typeof(System.Runtime.CompilerServices.ExtensionAttribute), false)).
                Where(c=>c.m.GetParameters()[0].ParameterType == type).
                Select(c=>c.m);
        }

        /// <summary>
        /// Searches only public static methods and needs the full parameter count; null when
        /// nothing fits.
        /// </summary>
        public static MethodInfo GetMethod(this Type type, string name, int parametersCount) {
            return type.GetMethods(BindingFlags.Static | BindingFlags.Public).Where(x => x.Name.Equals(name) && x.GetParameters().Count() == parametersCount).FirstOrDefault();
        }
    }
}
