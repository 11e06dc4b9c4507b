using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Qualeria.Utilities
{
    /// <summary>
    /// Binds "$type" names in calculation files to the project's own types by full name, whatever
    /// assembly the file records, generic arguments included. Names outside the project's
    /// namespaces and the System collections are refused, since the file comes from a user.
    /// </summary>
    public class LegacyJsonNamespaceBinder : ISerializationBinder
    {
        private static readonly Type[] SimpleTypes = [typeof(string), typeof(Guid), typeof(decimal), typeof(DateTime), typeof(object)];

        public Type BindToType(string assemblyName, string typeName)
        {
            return Resolve(typeName) ?? throw new JsonSerializationException($"Type '{typeName}' is not allowed in a calculation file.");
        }

        /// <summary>
        /// Writes the full name with generic arguments as "[[Name, Assembly]]", as BindToType reads it.
        /// </summary>
        public void BindToName(Type serializedType, out string assemblyName, out string typeName)
        {
            assemblyName = serializedType.Assembly.GetName().Name;
            typeName = Name(serializedType);
        }

        private static string Name(Type type) => !type.IsGenericType ? type.FullName
            : $"{type.GetGenericTypeDefinition().FullName}[{string.Join(",", type.GetGenericArguments().Select(a => $"[{Name(a)}, {a.Assembly.GetName().Name}]"))}]";

        private static Type Resolve(string typeName)
        {
            int bracket = typeName.IndexOf('[');
            string name = (bracket < 0 ? typeName : typeName[..bracket]).Trim();
            Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null);
            if (type == null || !(name.StartsWith("Qualeria.") || name.StartsWith("System.Collections.") || type.IsPrimitive || SimpleTypes.Contains(type)))
                return null;
            if (bracket < 0)
                return type;

            var arguments = new List<Type>();
            foreach (string argument in SplitArguments(typeName[(bracket + 1)..typeName.LastIndexOf(']')]))
            {
                // Each argument is "[Full.Name, Assembly, ...]"; the assembly part is ignored.
                Type resolved = Resolve(SplitArguments(argument.Trim()[1..^1]).First());
                if (resolved == null)
                    return null;
                arguments.Add(resolved);
            }
            return type.MakeGenericType(arguments.ToArray());
        }

        /// <summary>
        /// Splits at the commas outside brackets, so "A[[B, C]], D" gives "A[[B, C]]" and " D".
        /// </summary>
        private static IEnumerable<string> SplitArguments(string list)
        {
            int depth = 0, start = 0;
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i] == '[') depth++;
                else if (list[i] == ']') depth--;
                else if (list[i] == ',' && depth == 0)
                {
                    yield return list[start..i];
                    start = i + 1;
                }
            }
            yield return list[start..];
        }
    }
}
