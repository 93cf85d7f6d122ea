/*
 * Provides a DisplayNameAttribute whose text comes from a static property of a resource type,
 * found by name through reflection. If that property or its getter is missing, the display name is
 * an empty string. The internal TypeDescriptor helper returns the display name of the first
 * DisplayNameAttribute, of this kind or the base kind, found on a type or on an instance's type,
 * or an empty string if there is none.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace Zendetor.ComponentModel
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event)]
    public class DisplayNameAttribute : System.ComponentModel.DisplayNameAttribute
    {
        static DisplayNameAttribute()
        {
        }

        private static String MessageFromResource(String messageResourceName, Type messageResourceType)
        {
            // NonPublic is included so that internal static properties on a generated resource
            // class are found too.
            var resourceProperty = messageResourceType.GetProperty(messageResourceName, BindingFlags.Public | BindingFlags.Static | BindingFlags.NonPublic);
            if (resourceProperty == null || resourceProperty.GetGetMethod(true) == null)
                return String.Empty;
            // Static properties need no target object, hence null.
            Object name = resourceProperty.GetValue(null, new object[0]);
            // A property value that is not a string gives a null display name.
            return (name as String);
        }
        public DisplayNameAttribute(String messageResourceName, Type messageResourceType)
            : base(DisplayNameAttribute.MessageFromResource(messageResourceName, messageResourceType))
        {
        }
    }

    /// <summary>
    /// Inside this namespace the name shadows System.ComponentModel.TypeDescriptor, so the
    /// framework type must be written out in full.
    /// </summary>
    internal static class TypeDescriptor
    {
        internal static String GetDisplayName(Object instance)
        {
            // A null instance throws here rather than returning an empty name.
            if (instance == null)
                throw new ArgumentNullException("instance");
            return TypeDescriptor.GetDisplayName(instance.GetType());
        }
        internal static String GetDisplayName(Type type)
        {
            var attribute = default(System.ComponentModel.DisplayNameAttribute);
            var collection = System.ComponentModel.TypeDescriptor.GetAttributes(type);
            // The first DisplayNameAttribute or subclass found wins, so a Zendetor attribute
            // counts the same as the base attribute.
            foreach (var item in collection)
            {
                attribute = item as System.ComponentModel.DisplayNameAttribute;
                if (attribute != null)
                    return attribute.DisplayName;
            }
            return String.Empty;
        }
    }
}
