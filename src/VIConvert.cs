/*
 * Copies an object graph by reflection into a fresh graph of same-named classes in the other
 * namespace. Null, strings and value types pass through unchanged. Arrays are rebuilt element by
 * element. Other objects are created through their parameterless constructor and filled property
 * by property, each value converted recursively.
 */
using System;
using System.Reflection;

namespace EvteTo.Vim
{
   /// <summary>
   /// Converts between the client types of EvteTo.Vim and the wire types of VimApi_60 of the same
   /// names, member by member.
   /// </summary>
   public class VIConvert
   {
      public static object ToWsdlType(object value)
      {
         return Convert(value, typeof(VimApi_60.VimService).Namespace);
      }

      public static object ToVim(object value)
      {
         return Convert(value, typeof(VIConvert).Namespace);
      }

      static object Convert(object value, string targetNamespace)
      {
         if (value == null || value is string || value.GetType().IsValueType)
         {
            return value;
         }
         var sourceType = value.GetType();
         if (sourceType.IsArray)
         {
            var items = (Array)value;
            // The element type is mapped too, so a ManagedObjectReference[] becomes a
            // VimApi_60.ManagedObjectReference[] of the same length.
            var array = Array.CreateInstance(TargetType(sourceType.GetElementType(), targetNamespace), items.Length);
            for (int i = 0; i < items.Length; i++)
            {
               array.SetValue(Convert(items.GetValue(i), targetNamespace), i);
            }
            return array;
         }
         var target = Activator.CreateInstance(TargetType(sourceType, targetNamespace));
         // Walks the target's properties, matching source names case-insensitively. A target
         // property with no match keeps its default, and a source property missing from the target
         // is dropped.
         foreach (var property in target.GetType().GetProperties())
         {
            var source = sourceType.GetProperty(property.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (source != null && property.CanWrite)
            {
               property.SetValue(target, Convert(source.GetValue(value), targetNamespace));
            }
         }
         return target;
      }

      static Type TargetType(Type sourceType, string targetNamespace)
      {
         if (sourceType == typeof(string) || sourceType.IsValueType)
         {
            return sourceType;
         }
         // Searches only this assembly and throws TypeLoadException when no class of that simple
         // name exists in the target namespace.
         return typeof(VIConvert).Assembly.GetType(targetNamespace + "." + sourceType.Name, true);
      }
   }
}
