// Stand-in for the framework's MELNEMEX.Framework.ControlUtil (the framework is not to be had):
// the entity base, the data-access interface, its SQLite implementation and the business base.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using Mono.Data.Sqlite;
using MELNEMEX.Pager.Entity;

namespace MELNEMEX.Framework.ControlUtil
{
    /// <summary>
    /// 实体基类
    /// </summary>
    [Serializable]
    public class BaseEntity
    {
    }

    /// <summary>
    /// 数据访问层接口
    /// </summary>
    public interface IBaseDAL<T> where T : BaseEntity
    {
        bool Insert(T obj);
        bool Update(T obj, object primaryKeyValue);
        bool Delete(object key);
        bool DeleteByCondition(string condition);
        T FindByID(object key);
        T FindLast();
        List<T> GetAll();
        List<T> Find(string condition);
        DataTable FindToDataTable(string condition);
        List<T> FindWithPager(string condition, PagerInfo info);
        int GetRecordCount(string condition);
        bool IsExistKey(string fieldName, object key);
        bool IsExistRecord(string condition);
    }

    /// <summary>
    /// SQLite数据访问基类：条件为SQL文本（可为空），其余的值都以参数传入。
    /// </summary>
    public abstract class BaseDALSQLite<T> : IBaseDAL<T> where T : BaseEntity, new()
    {
        protected string tableName;
        protected string primaryKey;
        protected string sortField;
        protected bool isDescending = true;

        public BaseDALSQLite(string tableName, string primaryKey)
        {
            this.tableName = tableName;
            this.primaryKey = primaryKey;
            this.sortField = primaryKey;
        }

        protected abstract T DataReaderToEntity(IDataReader dataReader);

        protected abstract Hashtable GetHashByEntity(T obj);

        /// <summary>
        /// 配置文件中名为sqlite的连接串，相对路径按程序目录解析
        /// </summary>
        private static string ConnectionString()
        {
            var builder = new SqliteConnectionStringBuilder(ConfigurationManager.ConnectionStrings["sqlite"].ConnectionString);
            builder.DataSource = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, builder.DataSource);
            return builder.ToString();
        }

        private static string Where(string condition)
        {
            return string.IsNullOrWhiteSpace(condition) ? "" : " WHERE " + condition;
        }

        private string OrderBy(bool descending)
        {
            return string.Format(" ORDER BY {0} {1}", sortField, descending ? "DESC" : "ASC");
        }

        /// <summary>
        /// 按条件查询，按排序字段排序
        /// </summary>
        private string SelectSql(string condition)
        {
            return "SELECT * FROM " + tableName + Where(condition) + OrderBy(isDescending);
        }

        private TResult Run<TResult>(string sql, object[] values, Func<SqliteCommand, TResult> work)
        {
            using (var connection = new SqliteConnection(ConnectionString()))
            using (var command = new SqliteCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                }
                connection.Open();
                return work(command);
            }
        }

        private int Execute(string sql, params object[] values)
        {
            return Run(sql, values, c => c.ExecuteNonQuery());
        }

        private List<T> Query(string sql, params object[] values)
        {
            return Run(sql, values, c =>
            {
                var list = new List<T>();
                using (IDataReader reader = c.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        list.Add(DataReaderToEntity(reader));
                    }
                }
                return list;
            });
        }

        public virtual bool Insert(T obj)
        {
            Hashtable hash = GetHashByEntity(obj);
            var fields = hash.Keys.Cast<string>().ToList();
            string sql = string.Format("INSERT INTO {0} ({1}) VALUES ({2})", tableName,
                string.Join(",", fields), string.Join(",", fields.Select((f, i) => "@p" + i)));
            return Execute(sql, fields.Select(f => hash[f]).ToArray()) > 0;
        }

        public virtual bool Update(T obj, object primaryKeyValue)
        {
            Hashtable hash = GetHashByEntity(obj);
            var fields = hash.Keys.Cast<string>().ToList();
            string sql = string.Format("UPDATE {0} SET {1} WHERE {2}=@p{3}", tableName,
                string.Join(",", fields.Select((f, i) => f + "=@p" + i)), primaryKey, fields.Count);
            var values = fields.Select(f => hash[f]).ToList();
            values.Add(primaryKeyValue);
            return Execute(sql, values.ToArray()) > 0;
        }

        public virtual bool Delete(object key)
        {
            return Execute(string.Format("DELETE FROM {0} WHERE {1}=@p0", tableName, primaryKey), key) > 0;
        }

        public virtual bool DeleteByCondition(string condition)
        {
            Execute("DELETE FROM " + tableName + Where(condition));
            return true;
        }

        public virtual T FindByID(object key)
        {
            return Query(string.Format("SELECT * FROM {0} WHERE {1}=@p0", tableName, primaryKey), key).FirstOrDefault();
        }

        /// <summary>
        /// 按排序字段取最新的一条记录
        /// </summary>
        public virtual T FindLast()
        {
            return Query("SELECT * FROM " + tableName + OrderBy(true) + " LIMIT 1").FirstOrDefault();
        }

        public virtual List<T> GetAll()
        {
            return Find("");
        }

        public virtual List<T> Find(string condition)
        {
            return Query(SelectSql(condition));
        }

        public virtual DataTable FindToDataTable(string condition)
        {
            return Run(SelectSql(condition), new object[0], c =>
            {
                var table = new DataTable(tableName);
                using (IDataReader reader = c.ExecuteReader())
                {
                    table.Load(reader);
                }
                return table;
            });
        }

        /// <summary>
        /// 分页查询：返回当前页，并设置总记录数
        /// </summary>
        public virtual List<T> FindWithPager(string condition, PagerInfo info)
        {
            info.RecordCount = GetRecordCount(condition);
            // 记录数变少时，当前页回到最后一页
            info.CurrentPageIndex = Math.Max(1, Math.Min(info.CurrentPageIndex, info.PageCount));
            return Query(SelectSql(condition) + " LIMIT @p0 OFFSET @p1", info.PageSize, (info.CurrentPageIndex - 1) * info.PageSize);
        }

        public virtual int GetRecordCount(string condition)
        {
            return Convert.ToInt32(Run("SELECT COUNT(*) FROM " + tableName + Where(condition), new object[0], c => c.ExecuteScalar()));
        }

        public virtual bool IsExistKey(string fieldName, object key)
        {
            string sql = string.Format("SELECT COUNT(*) FROM {0} WHERE {1}=@p0", tableName, fieldName);
            return Convert.ToInt32(Run(sql, new[] { key }, c => c.ExecuteScalar())) > 0;
        }

        public virtual bool IsExistRecord(string condition)
        {
            return GetRecordCount(condition) > 0;
        }
    }

    /// <summary>
    /// 业务层基类：按类名找到对应的数据访问类，并把调用转给它
    /// </summary>
    public class BaseBLL<T> where T : BaseEntity, new()
    {
        protected IBaseDAL<T> baseDal;

        /// <summary>
        /// 把业务类全名中的前缀（如"BLL."）换成"DALSQLite."，在指定程序集中创建数据访问类
        /// </summary>
        protected void Init(string bllFullName, string dalAssemblyName, string key, string bllPrefix)
        {
            string dalFullName = bllFullName.Replace(bllPrefix, "DALSQLite.");
            baseDal = (IBaseDAL<T>)Assembly.Load(dalAssemblyName).CreateInstance(dalFullName);
        }

        public virtual bool Insert(T obj) { return baseDal.Insert(obj); }
        public virtual bool Update(T obj, object primaryKeyValue) { return baseDal.Update(obj, primaryKeyValue); }
        public virtual bool Delete(object key) { return baseDal.Delete(key); }
        public virtual bool DeleteByCondition(string condition) { return baseDal.DeleteByCondition(condition); }
        public virtual T FindByID(object key) { return baseDal.FindByID(key); }
        public virtual T FindLast() { return baseDal.FindLast(); }
        public virtual List<T> GetAll() { return baseDal.GetAll(); }
        public virtual List<T> Find(string condition) { return baseDal.Find(condition); }
        public virtual DataTable FindToDataTable(string condition) { return baseDal.FindToDataTable(condition); }
        public virtual List<T> FindWithPager(string condition, PagerInfo info) { return baseDal.FindWithPager(condition, info); }
        public virtual int GetRecordCount(string condition) { return baseDal.GetRecordCount(condition); }
        public virtual bool IsExistKey(string fieldName, object key) { return baseDal.IsExistKey(fieldName, key); }
        public virtual bool IsExistRecord(string condition) { return baseDal.IsExistRecord(condition); }
    }
}
