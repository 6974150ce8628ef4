using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Garratix.Models
{
    /// <summary>
    /// Maps the business entities to the Json DTOs of the web layer and back: every readable property of the source
    /// is copied into the writable property of the same name of a new destination object, then <c>action</c> runs.
    /// </summary>
    public static partial class GarratixMapper
    {
        private static readonly ConcurrentDictionary<Tuple<Type, Type>, PropertyInfo[][]> _propertyPairs =
            new ConcurrentDictionary<Tuple<Type, Type>, PropertyInfo[][]>();

        /// <summary>
        /// Maps one object; null stays null.
        /// </summary>
        public static TDst Map<TSrc, TDst>(TSrc src, Action<TSrc, TDst> action = null) where TDst : new()
        {
            if (src == null)
                return default(TDst);

            var dst = new TDst();
            CopyProperties(src, dst);
            if (action != null)
                action(src, dst);
            return dst;
        }

        /// <summary>
        /// Maps every item of a sequence (a list, an array, a query); a missing sequence gives an empty array.
        /// </summary>
        public static TDst[] Map<TSrc, TDst>(IEnumerable<TSrc> src, Action<TSrc, TDst> action = null) where TDst : new()
        {
            if (src == null)
                return new TDst[0];

            return src.Select(item => Map<TSrc, TDst>(item, action)).ToArray();
        }

        /// <summary>
        /// Copies the values of the properties that source and target share by name and that the target can hold.
        /// </summary>
        internal static void CopyProperties(object source, object target)
        {
            var key = Tuple.Create(source.GetType(), target.GetType());
            foreach (var pair in _propertyPairs.GetOrAdd(key, k => FindPropertyPairs(k.Item1, k.Item2)))
            {
                var value = pair[0].GetValue(source, null);
                var targetType = pair[1].PropertyType;
                if (value == null)
                {
                    if (!targetType.IsValueType || Nullable.GetUnderlyingType(targetType) != null)
                        pair[1].SetValue(target, null, null);
                    continue;
                }
                if (!targetType.IsInstanceOfType(value))
                {
                    var underlying = Nullable.GetUnderlyingType(targetType) ?? targetType;
                    value = underlying.IsEnum ? Enum.ToObject(underlying, value) : Convert.ChangeType(value, underlying);
                }
                pair[1].SetValue(target, value, null);
            }
        }

        private static PropertyInfo[][] FindPropertyPairs(Type sourceType, Type targetType)
        {
            var sources = Properties(sourceType).Where(p => p.CanRead && p.GetGetMethod() != null)
                .ToDictionary(p => p.Name);
            return Properties(targetType)
                .Where(p => p.CanWrite && p.GetSetMethod() != null && sources.ContainsKey(p.Name)
                            && CanCopy(sources[p.Name].PropertyType, p.PropertyType))
                .Select(p => new[] { sources[p.Name], p })
                .ToArray();
        }

        private static IEnumerable<PropertyInfo> Properties(Type type)
        {
            // a property redeclared with "new" appears once per class: the most derived one wins
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.GetIndexParameters().Length == 0)
                .GroupBy(p => p.Name)
                .Select(g => g.First());
        }

        private static bool CanCopy(Type sourceType, Type targetType)
        {
            if (targetType.IsAssignableFrom(sourceType))
                return true;

            var source = Nullable.GetUnderlyingType(sourceType) ?? sourceType;
            var target = Nullable.GetUnderlyingType(targetType) ?? targetType;
            return source == target || (IsNumber(source) && IsNumber(target));
        }

        private static bool IsNumber(Type type)
        {
            return type.IsEnum || (type.IsPrimitive && type != typeof(bool) && type != typeof(char)) || type == typeof(decimal);
        }
    }

    /// <summary>
    /// The extension form of the mapper: <c>list.Map&lt;TSrc, TDst&gt;()</c>.
    /// </summary>
    public static class GarratixMapperExtensions
    {
        public static TDst[] Map<TSrc, TDst>(this IEnumerable<TSrc> src, Action<TSrc, TDst> action = null) where TDst : new()
        {
            return GarratixMapper.Map<TSrc, TDst>(src, action);
        }
    }
}
