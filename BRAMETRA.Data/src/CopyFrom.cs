/*
 * Copies public instance property values from one object onto another by reflection, pairing
 * properties by name and exact type. Both property lists come from the runtime types of the
 * objects rather than the generic parameters. A property marked with
 * ExcludePropertyForCopyAttribute whose Exclude is true is dropped on either side. Reference-type
 * values that implement ICloneable, such as Symbol, are cloned before they are set, and everything
 * else is assigned as read.
 */
using System;
using System.Linq;
using System.Reflection;

namespace BRAMETRA.Data
{
    public static class CopyFrom
    {
        public static void CopyProperties<T>(T source, T target) where T : class
        {
            CopyProperties<T, T>(source, target);
        }

        public static void CopyProperties<TSource, TTarget>(TSource source, TTarget target)
            where TSource : class
            where TTarget : class
        {
            // Neither source nor target may be null, as GetType is called on both before any
            // property is read.
            var sourceProperties = source.GetType()
                .GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .Where(x => x.CanRead)
                .Where(x => IncludeProperty(x))
                .ToList();
            var targetProperties = target.GetType()
                .GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .Where(x => x.CanWrite)
                .Where(x => IncludeProperty(x))
                .ToList();

            foreach (var sourcePropertyInfo in sourceProperties)
            {
                // A source property with no writable target of the same name and identical type is
                // skipped without error, so an int source never fills a long target.
                var targetProperty = targetProperties
                    .FirstOrDefault(x => x.Name == sourcePropertyInfo.Name && x.PropertyType == sourcePropertyInfo.PropertyType);

                if (targetProperty != null)
                {
                    var value = GetValue(sourcePropertyInfo, source);
                    targetProperty.SetValue(target, value);
                }
            }
        }

        private static bool IncludeProperty(PropertyInfo propertyInfo)
        {
            var exclude = propertyInfo.GetCustomAttribute<ExcludePropertyForCopyAttribute>()?.Exclude ?? false;
            return !exclude;
        }

        private static object GetValue<TSource>(PropertyInfo sourcePropertyInfo, TSource source)
        {
            if (!sourcePropertyInfo.PropertyType.IsValueType &&
                typeof(ICloneable).IsAssignableFrom(sourcePropertyInfo.PropertyType))
            {
                var value = sourcePropertyInfo.GetValue(source) as ICloneable;

                return value?.Clone();
            }

            return sourcePropertyInfo.GetValue(source);
        }
    }
}
