/*
 * Moves data between entity objects and ADO.NET tables by reflection over the MF attributes.
 * GetList and SetEntity fill entities from DataRows. GetDataSet builds a one-table DataSet from a
 * list, shapes it with SetDataSetScheme, and marks each row's state from the entity's State
 * property. Column and property names are linked through MFFieldAttribute.FieldName:
 * SetDataSetScheme renames columns to FieldName, and GetRealPropertyName maps a column name back
 * to its property. The remaining helpers read primary keys, table or view names and relation
 * attributes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Data;

namespace CALRIRO.Data.ORMapping
{
    public class MFDataTransfer
    {
        /// <summary>
        /// Each row becomes a new T made with its parameterless constructor and filled by
        /// SetEntity. An empty table gives an empty list, not null.
        /// </summary>
        public static List<T> GetList<T>(DataTable ADataTable)
        {
            List<T> list = new List<T>();
            foreach (DataRow dr in ADataTable.Rows) {
                T entity = System.Activator.CreateInstance<T>();
                SetEntity(entity, dr);
                list.Add(entity);
            }
            return list;
        }

        /// <summary>
        /// Columns with no matching public property are skipped. DBNull becomes null; other values
        /// are set without conversion, so the column type must be assignable to the property type.
        /// </summary>
        public static void SetEntity<T>(T Entity, DataRow ADataRow)
        {
            Type type = typeof(T);
            foreach (DataColumn col in ADataRow.Table.Columns)
            {
                object val = ADataRow[col];
                // Example: column "user_id" with a property UserId whose MFField FieldName is
                // "user_id" resolves to UserId. A column that no attribute names is looked up
                // under its own name.
                string propertyName = GetRealPropertyName<T>(col.ColumnName);
                PropertyInfo property = type.GetProperty(propertyName);
                if (property != null)
                {
                    if (val is DBNull)
                        property.SetValue(Entity, null, null);
                    else
                    {
                        property.SetValue(Entity, val, null);
                    }
                }
            }
        }

        /// <summary>
        /// 获得主键名
        /// </summary>
        /// <param name="dataType">类</param>
        /// <returns>主键名集合</returns>
        public static List<string> GetPrimaryKeyFieldNames(Type dataType)
        {
            // Properties are taken in the order reflection returns them, using FieldName when it
            // is set and the property name otherwise. The attribute must be exactly
            // MFFieldAttribute, so attributes derived from it are not counted.
            List<string> list = new List<string>();
            foreach (PropertyInfo property in dataType.GetProperties())
            {
                object[] attr = property.GetCustomAttributes(false);
                foreach (object obj in attr)
                {
                    if (obj.GetType() == typeof(MFFieldAttribute))
                    {
                        MFFieldAttribute fieldAttribute = (MFFieldAttribute)obj;
                        if (fieldAttribute.PrimaryKey)
                        {
                            list.Add(string.IsNullOrEmpty(fieldAttribute.FieldName) ? property.Name : fieldAttribute.FieldName);
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// 获得类的SQL信息
        /// </summary>
        /// <typeparam name="T">泛型</typeparam>
        /// <returns>SQL信息</returns>
        public static MFDataClassSQLAttInfo GetClassSQLInfo<T>()
        {
            // The first MFTable or MFView attribute found fills the info and ends the loop. With
            // neither attribute, an empty info object is returned.
            Type type = typeof(T);
            MFDataClassSQLAttInfo SQLInfo = new MFDataClassSQLAttInfo();

            foreach (object obj in type.GetCustomAttributes(false))
            {
                if (obj.GetType() == typeof(MFTableAttribute))
                {
                    MFTableAttribute tmpMF = (MFTableAttribute)obj;
                    SQLInfo.Where = tmpMF.Where;
                    SQLInfo.OrderBy = tmpMF.OrderBy;
                    SQLInfo.SQL = tmpMF.SQL;
                    // For a table, both names are the same: TableName, or the class name when
                    // TableName is null.
                    SQLInfo.TableViewName = tmpMF.TableName ?? type.Name;
                    SQLInfo.TableName = tmpMF.TableName ?? type.Name;
                    break;
                }
                if (obj.GetType() == typeof(MFViewAttribute))
                {
                    MFViewAttribute tmpMF = (MFViewAttribute)obj;
                    SQLInfo.Where = tmpMF.Where;
                    SQLInfo.OrderBy = tmpMF.OrderBy;
                    SQLInfo.SQL = tmpMF.SQL;
                    // For a view, queries go to ViewName while saves go to TableName, and each
                    // falls back to the class name on its own.
                    SQLInfo.TableViewName = tmpMF.ViewName ?? type.Name;
                    SQLInfo.TableName = tmpMF.TableName ?? type.Name;
                    break;
                }
                
            }
            return SQLInfo;
        }

        /// <summary>
        /// 获得关联信息
        /// </summary>
        /// <param name="type">类</param>
        /// <param name="relationName">关联名称</param>
        /// <returns>关联信息类</returns>
        public static MFDataRelationAttInfo GetRelationInfo(Type type, string relationName)
        {
            // Two-step search. First it finds the master property whose MFHasMany RelationName
            // matches relationName. Then, in that attribute's DetailType, it finds the property
            // whose MFBelongsTo carries the same relation name. Names are compared with
            // MFString.ComparerNoCase.
            MFDataRelationAttInfo relationInfo = new MFDataRelationAttInfo();
            PropertyInfo[] properties = type.GetProperties();
            foreach (PropertyInfo property in properties)
            {
                object[] attr = property.GetCustomAttributes(false);
                foreach (object obj in attr)
                {
                    // 当前特性
                    if (obj.GetType() == typeof(MFHasManyAttribute))
                    {
                        MFHasManyAttribute tmpMFHasMany = (MFHasManyAttribute)obj;
                        if (CALRIRO.Core.MFString.ComparerNoCase(tmpMFHasMany.RelationName, relationName))
                        {
                            relationInfo.Master = tmpMFHasMany;
                            relationInfo.MasterPropertyName = property.Name;
                            // This break leaves only the attribute loop; the check below it stops
                            // the property loop.
                            break;
                        }
                    }
                }
                if (relationInfo.Master != null)
                {
                    break;
                }
            }
            // The detail side cannot be searched without DetailType, so a missing master or a null
            // DetailType ends the call with an exception.
            if (relationInfo.Master == null || relationInfo.Master.DetailType == null)
                throw new Exception("Not found RelationName or DetailType is null");

            Type detailType = relationInfo.Master.DetailType;

            properties = detailType.GetProperties();
            foreach (PropertyInfo property in properties)
            {
                object[] attr = property.GetCustomAttributes(false);
                foreach (object obj in attr)
                {
                    // 当前特性
                    if (obj.GetType() == typeof(MFBelongsToAttribute))
                    {
                        MFBelongsToAttribute tmpMFBelongsTo = (MFBelongsToAttribute)obj;
                        if (CALRIRO.Core.MFString.ComparerNoCase(tmpMFBelongsTo.RelationName, relationName))
                        {
                            relationInfo.Detail = tmpMFBelongsTo;
                            relationInfo.DetailPropertyName = property.Name;
                            break;
                        }
                    }
                }
                if (relationInfo.Detail != null)
                {
                    break;
                }
            }
            if (relationInfo.Detail == null)
                throw new Exception("Not found RelationName");
            

            relationInfo.IsSuccess = true;
            return relationInfo;
        }

        /// <summary>
        /// 获得主键名
        /// </summary>
        /// <typeparam name="T">泛型</typeparam>
        /// <returns>主键名集合</returns>
        public static List<string> GetPrimaryKeyFieldNames<T>()
        {
            // Same rules as the Type overload, with the type taken from T.
            Type type = typeof(T);
            List<string> list = new List<string>();
            foreach (PropertyInfo property in type.GetProperties())
            {
                object[] attr = property.GetCustomAttributes(false);
                foreach (object obj in attr)
                {
                    if (obj.GetType() == typeof(MFFieldAttribute))
                    {
                        MFFieldAttribute fieldAttribute = (MFFieldAttribute)obj;
                        if (fieldAttribute.PrimaryKey)
                        {
                            list.Add(string.IsNullOrEmpty(fieldAttribute.FieldName) ? property.Name : fieldAttribute.FieldName);
                        }
                    }
                }
            }
            return list;
        }


        public static string GetRealPropertyName<T>(string columnName)
        {
            // The first property whose MFField FieldName matches the column wins. With no match
            // the column name itself is returned, so plain properties named like their columns
            // still map.
            Type type = typeof(T);
            foreach (PropertyInfo property in type.GetProperties())
            {
                object[] attr = property.GetCustomAttributes(false);
                foreach (object obj in attr)
                {
                    if (obj.GetType() == typeof(MFFieldAttribute))
                    {
                        MFFieldAttribute fieldAttribute = (MFFieldAttribute)obj;
                        if (CALRIRO.Core.MFString.ComparerNoCase(fieldAttribute.FieldName, columnName))
                        {
                            return property.Name;
                        }
                    }
                }
            }
            return columnName;
        }

        /// <summary>
        /// 同步初始DataSet数据
        /// </summary>
        /// <typeparam name="T">实体类型</typeparam>
        /// <param name="AList">实体集合</param>
        /// <returns>DataSet</returns>
        public static DataSet GetDataSet<T>(List<T> AList)
        {
            // An empty list gives null rather than an empty DataSet, because the schema and keys
            // are taken from the first element.
            if (AList.Count == 0)
                return null;
            Type type = typeof(T);
            DataSet dataSet = new DataSet();
            T entity = AList[0];
            SetDataSetScheme<T>(dataSet, entity);

            // Rows are added in list order, and the state pass below relies on this when it pairs
            // row i with AList[i].
            foreach (T obj in AList)
            {
                DataRow dr = dataSet.Tables[0].NewRow();
                foreach (DataColumn col in dr.Table.Columns)
                {
                    // SetDataSetScheme renamed columns to FieldName, so the name is mapped back to
                    // a property before reading. Null values are stored as DBNull.
                    string propertyName = GetRealPropertyName<T>(col.ColumnName);
                    PropertyInfo property = type.GetProperty(propertyName);
                    object val = property.GetValue(obj, null);
                    if (val == null) val = DBNull.Value;
                    dr[col.ColumnName] = val;
                }
                dataSet.Tables[0].Rows.Add(dr);
            }
            // AcceptChanges makes every row Unchanged first. SetAdded and SetModified only work on
            // Unchanged rows. Delete on an accepted row keeps it in the table marked Deleted, so
            // the index pairing stays valid.
            dataSet.AcceptChanges();
            dataSet.EnforceConstraints = true;
            // ***** 设置 State 标识

            // 根据实体对象 State 状态，实现 DataRow 状态设置
            // 这里只考虑 Added\Deleted\Modified 状态
            int i = 0;
            foreach (DataRow dr in dataSet.Tables[0].Rows)
            {
                T obj = AList[i];

                // An entity without a State property, or whose read fails, counts as Unchanged,
                // and its row stays accepted.
                object val = MFReflect.GetProperty(obj, "State");
                MFORMappingState state = MFORMappingState.Unchanged;
                if (val != null) state = (MFORMappingState)val;

                dr.BeginEdit();

                switch (state)
                {
                    case MFORMappingState.Added:
                        dr.SetAdded();
                        break;
                    case MFORMappingState.Modified:
                        dr.SetModified();
                        break;
                    case MFORMappingState.Deleted:
                        dr.Delete();
                        break;
                }

                dr.EndEdit();

                i++;
            }
            dataSet.EnforceConstraints = false;

            return dataSet;
        }

        public static void SetDataSetScheme<T>(DataSet ADataSet, T Entity)
        {
            // The table is named from the first MFTable or MFView TableName found, or else the
            // class name. A column is made for each public property except those marked
            // MFNotField, or MFField with Virtual. Attributes are read with inherit true for this
            // check but with false for the field settings below.
            Type type = typeof(T);
            // Table Name
            string tableName = type.Name;
            foreach (object obj in type.GetCustomAttributes(false))
            {
                if (obj is MFTableAttribute)
                { tableName = (obj as MFTableAttribute).TableName; break; }
                if (obj is MFViewAttribute)
                { tableName = (obj as MFViewAttribute).TableName; break; }
            }
            DataTable dt = ADataSet.Tables.Add(tableName);

            // Table Schema
            foreach (PropertyInfo property in type.GetProperties())
            {
                Type dataType = property.PropertyType;
                bool isVirtual = false;

                // 忽略定义不是字段的属性
                foreach (object obj in property.GetCustomAttributes(true))
                {
                    if (obj is MFNotFieldAttribute) { isVirtual = true; break; }
                    if (obj is MFFieldAttribute)
                        if ((obj as MFFieldAttribute).Virtual) { isVirtual = true; break; }
                }

                if (isVirtual) continue;

                // 忽略 ？可空类型转换为指定类型
                if (dataType.IsGenericType && dataType.GetGenericTypeDefinition() == typeof(Nullable<>))
                {
                    // Nullable<X> is stored as X, since DataColumn does not accept Nullable types;
                    // nulls go in as DBNull instead.
                    dataType = dataType.GetGenericArguments()[0];
                }

                // 为DataSet创建字段
                DataColumn dc = dt.Columns.Add(property.Name, dataType);
                // 使用自定义字段设置
                foreach (object obj in property.GetCustomAttributes(false))
                {
                    if (obj is MFFieldAttribute)
                    {
                        MFFieldAttribute field = (MFFieldAttribute)obj;
                        if (!string.IsNullOrEmpty(field.FieldName)) dc.ColumnName = field.FieldName;
                        dc.AllowDBNull = field.AllowNull;
                        if (field.DataType != null) dc.DataType = field.DataType;
                        if (field.MaxLength != -1) dc.MaxLength = field.MaxLength;
                    }
                }
            }
            // 设置主键
            Dictionary<string, string> keys = GetKeyList(Entity);
            List<DataColumn> dcs = new List<DataColumn>();
            foreach (KeyValuePair<string, string> item in keys)
            {
                dcs.Add(dt.Columns[item.Key]);
            }
            dt.PrimaryKey = dcs.ToArray();
        }

        public static Dictionary<string, string> GetKeyList<T>(T Entity)
        {
            // Maps each primary-key column name (FieldName, or the property name when FieldName is
            // empty) to its property name, using the runtime type of Entity. Dictionary.Add throws
            // if two key properties share one column name.
            Dictionary<string, string> ht = new Dictionary<string, string>();

            // 获取主键集合
            foreach (PropertyInfo property in Entity.GetType().GetProperties())
            {
                object[] attr = property.GetCustomAttributes(false);
                foreach (object obj in attr)
                {
                    if (obj.GetType() == typeof(MFFieldAttribute))
                    {

                        MFFieldAttribute mfs = (MFFieldAttribute)obj;
                        if (mfs.PrimaryKey)
                        {
                            string value;
                            if (!string.IsNullOrEmpty(mfs.FieldName))
                                value = mfs.FieldName; else value = property.Name;
                            ht.Add(value, property.Name);
                        }
                    }
                }
            }
            return ht;
        }

        public static DbType GetRealColumnType(Type type)
        {
            // Fixed mapping from CLR type to DbType for Guid, DateTime, int, double, decimal, bool
            // (to Byte) and byte[]. Every other type, including nullable forms such as int?, falls
            // back to String.
            if (type == typeof(Guid))
            {
                return DbType.Guid;
            }
            if (type == typeof(DateTime))
            {
                return DbType.DateTime;
            }
            if (type == typeof(int))
            {
                return DbType.Int32;
            }
            if (type == typeof(double))
            {
                return DbType.Double;
            }
            if (type == typeof(decimal))
            {
                return DbType.Decimal;
            }

            if (type == typeof(bool))
            {
                return DbType.Byte;
            }
            if (type == typeof(byte[]))
            {
                return DbType.Binary;
            }

            return DbType.String;
        }
    }
}
