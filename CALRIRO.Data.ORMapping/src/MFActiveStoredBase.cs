/*
 * Base for entity classes that run a stored procedure using their own properties as parameters.
 * LoadParameters turns each MFStoredParameter attribute on a public property of T into an entry in
 * Parameters. Execute or ExecuteDataSet then sends those entries, with the name from
 * GetStoredProcedureName, to MFORMappingGlobe.DataAdapter. SaveParameters copies the returned
 * values back onto the properties, so output values become readable on the entity. The derived
 * class must pass itself as T, because properties and class attributes are read from typeof(T)
 * while values are read from and written to this. ParameterKey must not change between loading and
 * saving, since both build the same prefixed names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

using CALRIRO.Data.SupplyInterface;
using System.Data.SqlClient;

namespace CALRIRO.Data.ORMapping
{
    /// <summary>
    /// 活用型数据存储类
    /// </summary>
    /// <typeparam name="T"></typeparam>
    [Serializable]
    public abstract class MFActiveStoredBase<T> : MarshalByRefObject where T : MFActiveStoredBase<T>, new()
    {
        /// <summary>
        /// Execute and ExecuteDataSet replace this field with the collection the adapter returns,
        /// so a reference taken earlier from Parameters may point to the old collection after a
        /// call.
        /// </summary>
        private MFDataParameters parameters;

        /// <summary>
        /// 参数名前缀标识（默认：SqlClient 为 @ ，Oracle 为 :）
        /// </summary>
        private string _ParameterKey;
        public string ParameterKey
        {
            get { return _ParameterKey; }
            set { _ParameterKey = value; }
        }

        /// <summary>
        /// Sets the defaults: an empty parameter collection, a timeout of 30 passed to the adapter
        /// on each call, and "@" as the prefix.
        /// </summary>
        public MFActiveStoredBase()
        {
            parameters = new MFDataParameters();
            DefaultCommandTimeOut = 30;
            ParameterKey = "@";
        }

        /// <summary>
        /// 默认参数超时时间
        /// </summary>
        private int _DefaultCommandTimeOut;
        public int DefaultCommandTimeOut
        {
            get { return _DefaultCommandTimeOut; }
            set { _DefaultCommandTimeOut = value; }
        }

        /// <summary>
        /// Holds the outcome of the last Execute or ExecuteDataSet and stays null until one of them
        /// runs.
        /// </summary>
        private MFDBResuleDataSetInfo _ResuleInfo;
        public MFDBResuleDataSetInfo ResuleInfo
        {
            get { return _ResuleInfo; }
            set { _ResuleInfo = value; }
        }

        /// <summary>
        /// 参数集合
        /// </summary>
        public MFDataParameters Parameters
        {
            get { return parameters; }
        }

        /// <summary>
        /// 保存参数
        /// </summary>
        public bool SaveParameters()
        {
            // Reverse of LoadParameters: for each MFStoredParameter property, looks up the
            // parameter under the same prefixed name and writes its Value into the property. It
            // runs after execution so that output values reach the entity. It always returns true.
            Type type = typeof(T);
            foreach (PropertyInfo property in type.GetProperties())
            {
                object[] attr = property.GetCustomAttributes(false);
                foreach (object obj in attr)
                {
                    if (obj is MFStoredParameterAttribute)
                    {
                        MFStoredParameterAttribute tmpMF = (MFStoredParameterAttribute)obj;
                        string paramName = string.Empty;
                        // This name rule must match LoadParameters exactly, or the lookup below
                        // reaches a different parameter.
                        if (string.IsNullOrEmpty(tmpMF.ParameterName))
                            paramName = ParameterKey + property.Name;
                        else paramName = ParameterKey + tmpMF.ParameterName;
                        MFDataParameter param = Parameters[paramName];
                        property.SetValue(this, param.Value, null);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 提取参数
        /// </summary>
        public bool LoadParameters()
        {
            Type type = typeof(T);

            // Clearing first means a repeated call rebuilds the list instead of adding the same
            // names twice.
            Parameters.Clear();
            foreach (PropertyInfo property in type.GetProperties())
            {
                // **** MFStoredParameter ****

                // 获取具体特性实例 ->

                // 如果存在 MFStoredParameter 特性,添加参数属性
                object[] attr = property.GetCustomAttributes(false);
                foreach (object obj in attr)
                {
                    if (obj is MFStoredParameterAttribute)
                    {
                        MFStoredParameterAttribute tmpMF = (MFStoredParameterAttribute)obj;
                        // Each attribute gives one parameter with its Size, Direction, DbType and
                        // the property's current value. Example: ParameterName "uid" on property
                        // UserId with ParameterKey "@" gives "@uid"; without ParameterName it
                        // would be "@UserId".
                        MFDataParameter param = new MFDataParameter();
                        param.Size = tmpMF.Size;
                        if (string.IsNullOrEmpty(tmpMF.ParameterName))
                            param.ParameterName = ParameterKey + property.Name;
                        else param.ParameterName = ParameterKey + tmpMF.ParameterName;
                        param.Direction = tmpMF.Direction;
                        param.DbType = tmpMF.DbType;
                        param.Value = property.GetValue(this, null);
                        Parameters.Add(param);
                    }
                }

                // **** MFStoredParameter ****
            }

            return true;
        }

        /// <summary>
        /// 提取存储过程或者执行语句名称
        /// </summary>
        public string GetStoredProcedureName()
        {
            // Falls back to the class name of T when no MFStored attribute is present; otherwise
            // the first MFStored attribute found supplies the name.
            Type type = typeof(T);
            string result = typeof(T).Name;

            // **** MFStored ****

            // 获取存储过程名称
            foreach (object obj in type.GetCustomAttributes(false))
            {
                if (obj is MFStoredAttribute)
                {
                    result = (obj as MFStoredAttribute).StoredProcedureName;
                    break;
                }
            }
            // **** MFStored ****

            return result;
        }

        /// <summary>
        /// 提取存储过程并执行
        /// </summary>
        /// <returns>执行结果</returns>
        public virtual bool Execute()
        {
            // Order matters here. Parameters are filled from the properties before the call. They
            // are written back only after the field has been replaced by the collection the
            // adapter returned, so output values come from the result and not from the input copy.
            LoadParameters();
            MFDBResuleInfo resuleInfo = MFORMappingGlobe.DataAdapter.ExecuteSQL(
                GetStoredProcedureName(), CommandType.StoredProcedure, Parameters, DefaultCommandTimeOut);
            // The plain result is copied into a data-set result object, so ResuleInfo has the same
            // type on both execution paths.
            ResuleInfo = new MFDBResuleDataSetInfo();
            ResuleInfo.Assign(resuleInfo);
            if (ResuleInfo.DataParameters != null)
                parameters = ResuleInfo.DataParameters;

            SaveParameters();
            return resuleInfo.IsSuccess;
        }
        /// <summary>
        /// Same flow as Execute, but asks the adapter for a DataSet and keeps that result as it is;
        /// QueryList reads its tables from it.
        /// </summary>
        public virtual bool ExecuteDataSet()
        {
            LoadParameters();
            MFDBResuleDataSetInfo resuleInfo = MFORMappingGlobe.DataAdapter.ExecuteSQLDataSet(
                GetStoredProcedureName(), CommandType.StoredProcedure, Parameters, DefaultCommandTimeOut);
            ResuleInfo = resuleInfo;
            if (ResuleInfo.DataParameters != null)
                parameters = ResuleInfo.DataParameters;
            SaveParameters();
            return resuleInfo.IsSuccess;
        }

        /// <summary>
        /// 提取存储过程执行结果
        /// </summary>
        /// <returns>执行结果集合</returns>
        public virtual List<L> QueryList<L>(int index)
        {
            // Returns null, not an empty list, both when execution fails and when the result has
            // no table at index. A table that exists but has no rows gives an empty list.
            if (ExecuteDataSet())
            {
                if (ResuleInfo.ResultDataSet != null && ResuleInfo.ResultDataSet.Tables.Count > index)
                {
                    return MFDataTransfer.GetList<L>(ResuleInfo.ResultDataSet.Tables[index]);
                }
                else return null;
            }
            else { return null; }
        }

        /// <summary>
        /// 提取存储过程执行结果
        /// </summary>
        /// <returns>执行结果集合</returns>
        public virtual List<L> QueryList<L>()
        {
            // Reads the first result table.
            return QueryList<L>(0);
        }
    }
}
