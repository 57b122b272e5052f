/*
 * Small reflection helpers that look up members by name or by attribute type. Each one turns any
 * exception into a neutral result (false, null, or the list built so far) instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace CALRIRO.Data.ORMapping
{
    public class MFReflect
    {
        #region 取得指定属性值
        /// <summary>
        /// Returns false when the property is missing, when instance is null, or when the set
        /// throws, for example on a read-only property or a value of the wrong type.
        /// </summary>
        public static bool SetProperty(object instance, string name, object value)
        {
            try
            {
                PropertyInfo property = instance.GetType().GetProperty(name);
                if (property == null) return false;
                property.SetValue(instance, value, null);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static Type GetPropertyType(object instance, string name)
        {
            try
            {
                PropertyInfo property = instance.GetType().GetProperty(name);
                if (property == null) return null;
                return property.PropertyType;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Null here means a missing property, a failed read, or a property whose value is null.
        /// </summary>
        public static object GetProperty(object instance, string name)
        {
            try
            {
                PropertyInfo property = instance.GetType().GetProperty(name);
                if (property == null) return null;
                return property.GetValue(instance, null);
            }
            catch
            {
                return null;
            }
        }

        public static bool IsHaveProperty(object instance, string name)
        {
            try
            {
                PropertyInfo property = instance.GetType().GetProperty(name);
                return property != null;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Returns the first attribute on the class whose type equals type exactly.
        /// Attribute.GetCustomAttributes also includes attributes inherited from base classes.
        /// </summary>
        public static Attribute GetClassAttribute(Type instance, Type type)
        {
            try
            {
                Attribute[] attributes = Attribute.GetCustomAttributes(instance);
                foreach (Attribute attribute in attributes)
                {
                    if (attribute.GetType() == type)
                    {
                        return attribute;
                    }
                }
                return null;
            }
            catch
            {
                return null;
            }
        }
        #region 反射取类中属性集合（包含父类）
        /// <summary>
        /// Lists public instance properties, inherited ones included, by name.
        /// </summary>
        public static List<string> GetPropertyList(Type instance)
        {
            List<string> list = new List<string>();
            try
            {
                PropertyInfo[] MyPropertyInfo = instance.GetProperties(
                  BindingFlags.Public | BindingFlags.Instance);
                foreach (PropertyInfo Property in MyPropertyInfo)
                {
                    list.Add(Property.Name);
                }
                return list;
            }
            catch
            {
                return list;
            }
        }
        #endregion

        /// <summary>
        /// Same lookup as GetClassAttribute: it reads the attributes of the given Type itself.
        /// </summary>
        public static Attribute GetPropertyAttribute(Type instance, Type type)
        {
            try
            {
                Attribute[] attributes = Attribute.GetCustomAttributes(instance);
                foreach (Attribute attribute in attributes)
                {
                    if (attribute.GetType() == type)
                    {
                        return attribute;
                    }
                }
                return null;
            }
            catch
            {
                return null;
            }
        }


    }
}
