/*
 * Calls a property setter through a compiled expression tree. GetSetDelegate builds a lambda that
 * converts the boxed value to the property type and calls the given method on the instance.
 * FastSetValue compiles that lambda for the property's set method and invokes it once.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;

namespace CALRIRO.Data.ORMapping
{
    public static class MFImproveReflect
    {
        private static Func<T, MethodInfo, object, object> GetSetDelegate<T>(MethodInfo m, Type type)
        {
            var instanceExp = Expression.Parameter(typeof(T), "obj");
            var propExp = Expression.Parameter(typeof(Object), "val");

            var methodExp = Expression.Parameter(typeof(MethodInfo), "m");
            // The convert step unboxes or casts the object to type, so a value of an incompatible
            // type fails with an invalid cast when the delegate runs.
            UnaryExpression Unaryval = Expression.Convert(propExp, type);
            var call = Expression.Call(instanceExp, m, Unaryval);
            var set = Expression.Lambda<Action<T, MethodInfo, object>>(call, instanceExp, methodExp, propExp).Compile();

            return (instance, method, v) => { set(instance, method, v); return null; };
        }

        private static void FastSetValue<T>(this PropertyInfo property, T t, object value)
        {
            var method = property.GetSetMethod();
            GetSetDelegate<T>(method, property.PropertyType)(t, method, value);
        }
    }
}
