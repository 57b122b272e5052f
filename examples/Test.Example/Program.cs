/*
 * Builds three Field values from raw type codes and marks the first as key. For each it prints the
 * name, the code, the C# type name FieldTypeList maps it to and its attribute string, then the
 * TableType of a table and a view.
 */
namespace Test.Example
{
    using System;
    using Test;

    /// <summary>
    /// 用原始类型代码建几个Field, 打印类型名和属性行, 以及表和视图的Table类型.
    /// </summary>
    class Program
    {
        static void Main()
        {
            Field key = new Field(72, "Guid", false);
            key.IsKey = true;
            Field[] fields = { key, new Field(200, "sName", true), new Field(7, "dCreateDate", false) };

            FieldTypeList typeList = new FieldTypeList();
            foreach (Field field in fields)
            {
                FieldAttributeList attributes = new FieldAttributeList(field);
                // Find returns "string" for any code missing from FieldTypeList.
                Console.WriteLine("{0} ({1}): {2} {3}", field.FieldName, (int)field.FieldType,
                    typeList.Find((int)field.FieldType), attributes.GetAttributeString());
            }
            Console.WriteLine("Test: {0}", new Table(ETableType.tTable).TableType);
            Console.WriteLine("vwTest: {0}", new Table(ETableType.tView).TableType);
        }
    }
}
