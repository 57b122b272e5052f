/*
 * Reads and writes named properties on entity objects through MFReflect, and runs static finder
 * methods by name. It walks an entity type's base chain to the class whose name starts with
 * MFActiveRecordBase, looks up the finder overload there by exact parameter types, and invokes it
 * with a null target. The found method must therefore be static. The result comes back as object
 * or IList.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;
using CALRIRO.Core;
using CALRIRO.Data.SupplyInterface;

namespace CALRIRO.Data.ORMapping
{
    /// <summary>
    /// 反射类
    /// </summary>
    public class MFActiveRecordReflect
    {
        public MFActiveRecordReflect()
        { }

        /// <summary>
        /// 获取field 的值
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static object GetValueByField(string fieldName, object data)
        {
            return MFReflect.GetProperty(data, fieldName);
        }

        /// <summary>
        /// 设置field 的值
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static object SetValueByField(string fieldName, object data, object value)
        {
            // The property type is read first so that a string can be turned into a Guid. Any
            // other type gets the value unchanged.
            Type type = MFReflect.GetPropertyType(data, fieldName);
            if (type == typeof(Guid))
            {
                // For a Guid property the value must be a string: another boxed type fails the
                // cast, and a null string makes the Guid constructor throw.
                value = new Guid((string)value);
            }
            return   MFReflect.SetProperty(data, fieldName, value);
        }

        /// <summary>
        /// 是否有该field
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool IsHaveField(string fieldName, object data)
        {
            return MFReflect.IsHaveProperty(data, fieldName);
        }

        public static Type GetClassBaseType(Type classType, string className)
        {
            // The search starts at the parent, so classType itself is never returned even if its
            // own name matches.
            Type baseType = classType.BaseType;
            // Only a case-insensitive prefix is compared, so a generic base whose runtime name is
            // MFActiveRecordBase`1 also matches.
            while (!baseType.Name.StartsWith(className, StringComparison.OrdinalIgnoreCase))
            {
                // With no match, the walk stops at the last type below object and returns that
                // type.
                if (baseType.BaseType == typeof(object))
                    return baseType; 
                baseType = baseType.BaseType;
            }
            return baseType;
        }

        
        /// <summary>
        /// 得到某个列表的　主键
        /// </summary>
        /// <param name="listType">列表类型</param>
        /// <returns>主键</returns>
        public static string GetPrimaryKey( Type listType)
        {
            List<string> list = MFDataTransfer.GetPrimaryKeyFieldNames(listType);

            // Only the first key name is returned, so for a composite key the rest are dropped. No
            // key gives an empty string.
            return list.Count > 0 ? list[0] : string.Empty ;
        }

        /// <summary>
        /// 根据主键查找　数据行
        /// </summary>
        /// <param name="listType"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static object FindByPrimaryKeyOne(Type listType, params object[] args)
        {
            Type baseType = GetClassBaseType(listType, MFActiveRecordResource.MFActiveRecordBase);
            // The overload is picked by its exact parameter list (object[]). If the resolved base
            // has no such method, method is null and the next line throws.
            MethodInfo method = baseType.GetMethod("FindByPrimaryKey", new Type[] { typeof(object[]) });
            // args is wrapped in a new object[] so that the whole array binds to the single params
            // parameter instead of being spread across parameters. Exceptions from the finder
            // reach the caller wrapped in TargetInvocationException.
            return method.Invoke(null, new object[] { args });
        }

        /// <summary>
        /// 根据where查找数据行
        /// </summary>
        /// <param name="listType"></param>
        /// <param name="where"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static object FindOne(Type listType, string where, params object[] args)
        {
            Type baseType = GetClassBaseType(listType, MFActiveRecordResource.MFActiveRecordBase );
            // The (string, object[]) overload is required, and where and args are passed as its
            // two arguments.
            MethodInfo method = baseType.GetMethod("FindOne", new Type[] { typeof(string),typeof(object[]) });
            return method.Invoke(null, new object[] { where,args });
        }

        /// <summary>
        /// 查找全部
        /// </summary>
        /// <param name="listType"></param>
        /// <param name="where"></param>
        /// <param name="orderBy"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static IList FindList(Type listType, string where,string orderBy, params object[] args)
        {
            Type baseType = GetClassBaseType(listType, MFActiveRecordResource.MFActiveRecordBase);
            Type [] types; 
            object list = null;
            // The overload is chosen by which texts are non-empty. Example: where "" and orderBy
            // "Name" calls FindAllOrderBy("Name"). Whenever where is empty, args are ignored.
            if (string.IsNullOrEmpty(where))
            {
                if (string.IsNullOrEmpty(orderBy))
                {
                    types = new Type[] { };
                    MethodInfo method = baseType.GetMethod("FindAll", types);
                    list = method.Invoke(null, null);
                }
                else
                {
                    types = new Type[] { typeof(string) };
                    MethodInfo method = baseType.GetMethod("FindAllOrderBy", types);
                    list = method.Invoke(null, new object[] { orderBy });
                }
            }
            else
            {
                if (string.IsNullOrEmpty(orderBy))
                {
                    types = new Type[] { typeof(string), typeof(object[]) };
                    MethodInfo method = baseType.GetMethod("FindAll", types);
                    list = method.Invoke(null, new object[] { where, args});
                }
                else
                {
                    types = new Type[] { typeof(string),typeof(string), typeof(object[]) };
                    MethodInfo method = baseType.GetMethod("FindAll", types);
                    list = method.Invoke(null, new object[] { where,orderBy, args });         
                }
                   
            }
            // The finder's return value must implement IList, or this cast throws
            // InvalidCastException.
            return (IList)list;
        }

        


        /// <summary>
        /// 查找全部
        /// </summary>
        /// <param name="listType"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static IList FindList(Type listType, string where, params object[] args)
        {
            Type baseType = GetClassBaseType(listType, MFActiveRecordResource.MFActiveRecordBase);
            Type[] types;
            object list = null;

            // Same selection as the overload above without ordering: an empty where calls the
            // parameterless FindAll and ignores args.
            if (string.IsNullOrEmpty(where))
            {
                types = new Type[] {  };
                MethodInfo method = baseType.GetMethod("FindAll", types);
                list = method.Invoke(null, null);
            }
            else
            {
                types = new Type[] { typeof(string), typeof(object[]) };
                MethodInfo method = baseType.GetMethod("FindAll", types);
                list = method.Invoke(null, new object[] { where, args });
            }     
            return (IList)list;
        }

        public static IList LazyLoad(Type listType, string propertyName)
        {
            return null;
        }


        


    }
}
