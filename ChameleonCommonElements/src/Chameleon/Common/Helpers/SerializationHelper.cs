/*
 * Converts element models to and from JSON that carries .NET type names. Serializing tags every
 * object with $type and drops null members. Deserializing first checks every $type entry in the
 * input and throws unless its assembly is the one holding IElement; only then does Json.NET build
 * the objects, with automatic type names.
 */
using Newtonsoft.Json;
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Chameleon.Common.Elements.Interface;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace Chameleon.Common.Helpers
{
    public static class SerializationHelper
    {
        public static string BasicSerialize(object target)
        {
            return JsonConvert.SerializeObject(target, Formatting.Indented,
                          new JsonSerializerSettings
                          {
                              TypeNameHandling = TypeNameHandling.All,
                              NullValueHandling=NullValueHandling.Ignore,
                          });
        }

        public static T BasicDeserialize<T>(string json)
        {
            // Runs before Json.NET, so a foreign type name is rejected before any object is built.
            EnsureModelTypes(json);

            return JsonConvert.DeserializeObject<T>(json,
                          new JsonSerializerSettings
                          {
                              TypeNameHandling = TypeNameHandling.Auto,
                              NullValueHandling=NullValueHandling.Ignore,
                              Culture=CultureInfo.InvariantCulture,

                          });
        }

        private static void EnsureModelTypes(string json)
        {
            if (string.IsNullOrWhiteSpace(json))
                return;

            // A scalar root has no $type entries to check and returns here; malformed text makes
            // JToken.Parse throw instead.
            var root = JToken.Parse(json) as JContainer;
            if (root == null)
                return;

            var modelAssembly = new AssemblyName(typeof(IElement).GetTypeInfo().Assembly.FullName).Name;
            foreach (var property in root.DescendantsAndSelf().OfType<JProperty>().Where(p => p.Name == "$type"))
            {
                var typeName = property.Value.Type == JTokenType.String ? (string)property.Value : null;
                var assemblyName = typeName == null ? null : GetAssemblyName(typeName);
                // A non-string $type, or one without an assembly part, yields null, which never
                // equals the model assembly, so it throws too.
                if (!string.Equals(assemblyName, modelAssembly, StringComparison.Ordinal))
                    throw new JsonSerializationException("Type '" + typeName + "' is not part of the element model.");
            }
        }

        /// <summary>
        /// Takes the text after the first comma outside brackets, up to the next comma, trimmed;
        /// e.g. "N.List`1[[N.Item, Lib2]], Lib1" gives "Lib1", and "N.Item" gives null.
        /// </summary>
        private static string GetAssemblyName(string typeName)
        {
            int depth = 0;
            for (int i = 0; i < typeName.Length; i++)
            {
                switch (typeName[i])
                {
                    case '[': depth++; break;
                    case ']': depth--; break;
                    case ',':
                        if (depth == 0)
                            return typeName.Substring(i + 1).Split(',')[0].Trim();
                        break;
                }
            }
            return null;
        }
    }
}
