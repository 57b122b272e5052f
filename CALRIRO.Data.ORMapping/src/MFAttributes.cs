/*
 * Metadata attributes set on entity and stored-procedure classes and on their properties, using
 * named arguments such as [MFField(MaxLength = 50)]; they only hold settings and run no logic.
 * Class-level ones name the table, view or procedure with optional Where, OrderBy and SQL text,
 * property-level ones describe fields, relations and procedure parameters, and none sets
 * AllowMultiple, so each applies at most once per target.
 */
using System;
using System.Data;

namespace CALRIRO.Data.ORMapping
{
    /// <summary>
    /// 实体类对应的表
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class MFTableAttribute : Attribute
    {
        public string TableName { get; set; }
        public string Where { get; set; }
        public string OrderBy { get; set; }
        public string SQL { get; set; }
    }

    /// <summary>
    /// 实体类对应的视图(读取用ViewName, 保存用TableName)
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class MFViewAttribute : Attribute
    {
        public string ViewName { get; set; }
        public string TableName { get; set; }
        public string Where { get; set; }
        public string OrderBy { get; set; }
        public string SQL { get; set; }
    }

    /// <summary>
    /// 字段设置(FieldName为空时用属性名)
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class MFFieldAttribute : Attribute
    {
        public string FieldName { get; set; }
        public bool PrimaryKey { get; set; }
        /// <summary>
        /// Fields allow null unless stated, so a key property sets AllowNull = false, as Test.XGuid
        /// does.
        /// </summary>
        public bool AllowNull { get; set; } = true;
        public bool Virtual { get; set; }
        public Type DataType { get; set; }
        /// <summary>
        /// -1 为不设置
        /// </summary>
        public int MaxLength { get; set; } = -1;
    }

    /// <summary>
    /// 不是字段的属性
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class MFNotFieldAttribute : Attribute
    {
    }

    /// <summary>
    /// 主表一方的关联(DetailType为明细类)
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class MFHasManyAttribute : Attribute
    {
        public string RelationName { get; set; }
        public Type DetailType { get; set; }
    }

    /// <summary>
    /// 明细一方的关联
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class MFBelongsToAttribute : Attribute
    {
        public string RelationName { get; set; }
    }

    /// <summary>
    /// 存储过程名称
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class MFStoredAttribute : Attribute
    {
        public string StoredProcedureName { get; set; }
    }

    /// <summary>
    /// 存储过程参数(ParameterName为空时用属性名)
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class MFStoredParameterAttribute : Attribute
    {
        public string ParameterName { get; set; }
        /// <summary>
        /// Left unset, DbType is AnsiString, the enum's zero value, and Size is 0.
        /// </summary>
        public DbType DbType { get; set; }
        /// <summary>
        /// Input unless stated; myTestValue.Data sets Output.
        /// </summary>
        public ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public int Size { get; set; }
    }
}
