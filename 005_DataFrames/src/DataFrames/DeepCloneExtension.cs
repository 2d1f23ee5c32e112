/*
 * Makes deep copies by reflection. DeepClone starts Copy with a dictionary keyed by reference
 * identity, so each source instance is copied once and that copy is reused wherever the instance
 * appears again; shared references and cycles are kept in the result. Strings, types, delegates,
 * primitives and enums are returned as they are.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace DataFrames
{
    /// <summary>
    /// フレームやユニット情報の複製（配列・リストも別の実体にします）
    /// </summary>
    public static class DeepCloneExtension
    {
        /// <summary>
        /// MemberwiseClone is protected on object, so it is fetched once here to shallow-copy
        /// objects of any type.
        /// </summary>
        private static readonly MethodInfo memberwiseClone =
            typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        public static T DeepClone<T>(this T source)
        {
            return (T)Copy(source, new Dictionary<object, object>(ReferenceEqualityComparer.Instance));
        }

        private static object Copy(object source, Dictionary<object, object> copies)
        {
            if (source == null || source is string || source is Type || source is Delegate
                || source.GetType().IsPrimitive || source.GetType().IsEnum)
            {
                return source;
            }
            object copy;
            if (copies.TryGetValue(source, out copy))
            {
                return copy;
            }
            Array array = source as Array;
            if (array != null)
            {
                Array arrayCopy = (Array)array.Clone();
                // The copy is recorded before its elements are copied, so a cycle back to this
                // array finds it at the lookup above instead of recursing.
                copies[source] = arrayCopy;
                // Only one-dimensional arrays get their elements copied; other ranks keep the
                // elements of the shallow Clone.
                if (array.Rank == 1)
                {
                    for (int i = 0; i < array.Length; i++)
                    {
                        arrayCopy.SetValue(Copy(array.GetValue(i), copies), i);
                    }
                }
                return arrayCopy;
            }
            copy = memberwiseClone.Invoke(source, null);
            copies[source] = copy;
            // Private fields of base classes are returned only by their declaring type, so the
            // loop walks up the hierarchy with DeclaredOnly.
            for (Type type = source.GetType(); type != null; type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    field.SetValue(copy, Copy(field.GetValue(source), copies));
                }
            }
            return copy;
        }
    }
}
