/*
 * Declares the state, cascade, fetch and SQL-building enums of the mapping layer, plus an
 * active-record base class whose static finders build a Select from the class SQL info of T. The
 * finders replace each ? with a numbered parameter and map the first result table into a list of
 * T. Instance writes go the other way: Insert, Update and Delete set State, wrap the record in a
 * one-row DataSet through MFDataTransfer, hand its first table to MFORMappingGlobe.DataAdapter,
 * then reset State. Both paths go through that one static adapter, so it must be set before any
 * finder or write runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using CALRIRO.Data.SupplyInterface;

namespace CALRIRO.Data.ORMapping
{
    /// <summary>
    /// 实体对象状态
    /// </summary>
    public enum MFORMappingState : int
    {
        /// <summary>
        /// 不改变
        /// </summary>
        Unchanged = 0,
        /// <summary>
        /// 新增
        /// </summary>
        Added = 1,
        /// <summary>
        /// 修改
        /// </summary>
        Modified = 2,
        /// <summary>
        /// 删除
        /// </summary>
        Deleted = 3,
        /// <summary>
        /// 等待销毁
        /// </summary>
        Detached = 4
    }

    /// <summary>
    /// 关系实体对象级联保存策略
    /// </summary>
    public enum MFCascade : int
    {
        /// <summary>
        /// 同MFCascade.None。
        /// </summary>
        None = 0,
        /// <summary>
        /// 保存,更新,删除。
        /// </summary>
        All,
        /// <summary>
        /// 保存,更新。
        /// </summary>
        SaveUpdate,
        /// <summary>
        /// 删除。
        /// </summary>
        Delete,
        /// <summary>
        /// 保存,更新,删除孤立实体对象。
        /// </summary>
        AllDeleteOrphan
    }

    /// <summary>
    /// 关系抓取对象抓取策略
    /// </summary>
    public enum MFFetch : int
    {
        /// <summary>
        /// 把连接依赖行为策略设置为默认,推荐设置为MFFetch.Unspecified
        /// </summary>
        Unspecified = 0,
        Join,
        Select,
        SubSelect
    }

    /// <summary>
    /// SQL参数关系
    /// </summary>
    public enum MFSQLLink : int
    {
        /// <summary>
        /// 不设置
        /// </summary>
        None = 0,
        /// <summary>
        /// 与MFSQLLink.&&同
        /// </summary>
        And,
        /// <summary>
        /// 与MFSQLLink.||同
        /// </summary>
        Or,
        /// <summary>
        /// 与MFSQL like operator %%同
        /// </summary>
        Between
    }

    /// <summary>
    /// SQL操作符
    /// </summary>
    public enum MFSQLOperate : int
    {
        /// <summary>
        /// 大于
        /// </summary>
        More = 0,
        /// <summary>
        /// 小于
        /// </summary>
        Less,
        /// <summary>
        /// 等于
        /// </summary>
        Equal,
        /// <summary>
        /// 大于等于
        /// </summary>
        MoreEqual,
        /// <summary>
        /// 小于等于
        /// </summary>
        LessEqual,
        /// <summary>
        /// 不等于
        /// </summary>
        Not,
        /// <summary>
        /// 为
        /// </summary>
        Is,
        /// <summary>
        /// 循环
        /// </summary>
        In,
        /// <summary>
        /// 相似
        /// </summary>
        Like
    }

    /// <summary>
    /// SQL排序方式
    /// </summary>
    public enum MFSQLOrder : int
    {
        /// <summary>
        /// 小到大
        /// </summary>
        ASC = 0,
        /// <summary>
        /// 大到小
        /// </summary>
        DESC
    }

    /// <summary>
    /// SQL括号逻辑
    /// </summary>
    public enum MFSQLParentheses : int
    {
        /// <summary>
        /// 设置的主值
        /// </summary>
        None = 0,
        /// <summary>
        /// 左括号
        /// </summary>
        Left,
        /// <summary>
        /// 右括号
        /// </summary>
        Right
    };

    /// <summary>
    /// 基类接口
    /// </summary>
    public interface IMFActiveRecordBase
    {
        /// <summary>
        /// 获取或者设置实体对象状态
        /// </summary>
        MFORMappingState State { get; set; }

        /// <summary>
        /// 插入记录(该方法存在为服务于装载的实体类对象)
        /// </summary>
        void Insert();

        /// <summary>
        /// 更新记录(该方法存在为服务于装载的实体类对象)
        /// </summary>
        void Update();

        /// <summary>
        /// 删除记录(该方法存在为服务于装载的实体类对象)
        /// </summary>
        void Delete();
    }

    /// <summary>
    /// 活动记录基类: 静态查找方法按类的特性(MFTable/MFView)查询, 实例方法按State保存记录.
    /// 条件中的 ? 依次换成参数传递.
    /// </summary>
    /// <typeparam name="T">实体类</typeparam>
    public abstract class MFActiveRecordBase<T> : MFActiveRecordBaseX, IMFActiveRecordBase where T : MFActiveRecordBase<T>, new()
    {
        /// <summary>
        /// 参数名前缀
        /// </summary>
        public const string ParameterKey = "@";

        /// <summary>
        /// Backing field for State; Save sets it before the record is turned into a DataSet and
        /// resets it afterwards.
        /// </summary>
        private MFORMappingState _State;
        [MFNotField]
        public MFORMappingState State
        {
            get { return _State; }
            set { _State = value; }
        }

        /// <summary>
        /// Builds one "name = ?" term per primary key name, in the order MFDataTransfer returns
        /// them, joined with And, so args must follow that same order; for keys Id and Line with
        /// args (5, 2) the condition is "Id = ? And Line = ?", binding 5 then 2.
        /// </summary>
        public static T FindByPrimaryKey(params object[] args)
        {
            List<string> where = new List<string>();
            foreach (string key in MFDataTransfer.GetPrimaryKeyFieldNames<T>())
                where.Add(key + " = ?");
            return FindOne(string.Join(" And ", where.ToArray()), args);
        }

        /// <summary>
        /// Runs the full query and keeps only the first row; no row limit is added to the SQL, and
        /// null comes back when nothing matches.
        /// </summary>
        public static T FindOne(string where, params object[] args)
        {
            List<T> list = FindAll(where, null, args);
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// Args is null here, so this overload only works when the class SQL and Where contain no
        /// ?, since any ? would index into null.
        /// </summary>
        public static List<T> FindAll()
        {
            return FindAll(null, null, null);
        }

        /// <summary>
        /// The caller's where is added to the class Where rather than replacing it.
        /// </summary>
        public static List<T> FindAll(string where, params object[] args)
        {
            return FindAll(where, null, args);
        }

        /// <summary>
        /// With an empty orderBy the class OrderBy is used instead.
        /// </summary>
        public static List<T> FindAllOrderBy(string orderBy)
        {
            return FindAll(null, orderBy, null);
        }

        public static List<T> FindAll(string where, string orderBy, object[] args)
        {
            MFDataClassSQLAttInfo info = MFDataTransfer.GetClassSQLInfo<T>();
            // A custom SQL from the class info takes the place of the plain Select * From the
            // table or view name.
            string sql = string.IsNullOrEmpty(info.SQL) ? "Select * From " + info.TableViewName : info.SQL;
            // When both are set, each is wrapped in parentheses and joined with And, so an Or on
            // one side cannot loosen the other; class Where "Valid = 1" with caller where "Id = ?"
            // gives "(Valid = 1) And (Id = ?)".
            if (string.IsNullOrEmpty(where))
                where = info.Where;
            else if (!string.IsNullOrEmpty(info.Where))
                where = "(" + info.Where + ") And (" + where + ")";
            if (!string.IsNullOrEmpty(where))
                sql += " Where " + where;
            // Unlike where, a caller orderBy replaces the class OrderBy entirely.
            if (string.IsNullOrEmpty(orderBy))
                orderBy = info.OrderBy;
            if (!string.IsNullOrEmpty(orderBy))
                sql += " Order By " + orderBy;

            // Scans the finished SQL one character at a time, swapping each ? for @p0, @p1 and so
            // on in order of appearance; any ? in the class SQL or Where therefore takes args
            // before those in the caller's where. "Id = ? And Name = ?" with (7, "a") becomes "Id
            // = @p0 And Name = @p1".
            MFDataParameters parameters = new MFDataParameters();
            StringBuilder text = new StringBuilder();
            foreach (char c in sql)
            {
                if (c != '?')
                {
                    text.Append(c);
                    continue;
                }
                MFDataParameter param = new MFDataParameter();
                // parameters.Count serves as both the name suffix and the args index, because it
                // grows by one after each ?.
                param.ParameterName = ParameterKey + "p" + parameters.Count;
                // With fewer args than ? marks this index throws; args beyond the last ? are
                // ignored.
                param.Value = args[parameters.Count];
                // A null value has no type to map, so DbType is not set here.
                if (param.Value != null)
                    param.DbType = MFDataTransfer.GetRealColumnType(param.Value.GetType());
                parameters.Add(param);
                text.Append(param.ParameterName);
            }
            MFDBResuleDataSetInfo resuleInfo = MFORMappingGlobe.DataAdapter.ExecuteSQLDataSet(text.ToString(), CommandType.Text, parameters, 30);
            // A failed call becomes an exception carrying the adapter's Message; on success only
            // table 0 of the result is mapped to T.
            if (!resuleInfo.IsSuccess)
                throw new Exception(resuleInfo.Message);
            return MFDataTransfer.GetList<T>(resuleInfo.ResultDataSet.Tables[0]);
        }

        /// <summary>
        /// Insert and Update differ only in the State handed to Save.
        /// </summary>
        public void Insert()
        {
            Save(MFORMappingState.Added);
        }

        public void Update()
        {
            Save(MFORMappingState.Modified);
        }

        public void Delete()
        {
            // Save leaves State as Unchanged; Delete then overwrites it with Detached, so a
            // deleted record ends up Detached.
            Save(MFORMappingState.Deleted);
            State = MFORMappingState.Detached;
        }

        /// <summary>
        /// 以给定状态保存本记录
        /// </summary>
        private void Save(MFORMappingState state)
        {
            // The state is set first because the DataSet is built from this record as it stands at
            // that moment.
            State = state;
            // The cast (T)this relies on the subclass passing itself as T.
            DataSet dataSet = MFDataTransfer.GetDataSet<T>(new List<T> { (T)this });
            MFORMappingGlobe.DataAdapter.SaveDataTable(dataSet.Tables[0]);
            // The count returned by SaveDataTable is not read before State goes back to Unchanged.
            State = MFORMappingState.Unchanged;
        }
    }
}
