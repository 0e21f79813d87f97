// Stand-in for Dapper.Contrib, which the package registry does not serve: the attributes and the
// IDbConnection extensions that DP900Library calls, written over Dapper for SQLite.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace Dapper.Contrib.Extensions
{
    /// <summary>
    /// The table a model is stored in.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TableAttribute : Attribute
    {
        public TableAttribute(string tableName)
        {
            Name = tableName;
        }

        public string Name { get; }
    }

    /// <summary>
    /// The key column, filled by the database on insert.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class KeyAttribute : Attribute
    {
    }

    /// <summary>
    /// A property that is not a column.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ComputedAttribute : Attribute
    {
    }

    public static class SqlMapperExtensions
    {
        public static IEnumerable<T> GetAll<T>(this IDbConnection connection) where T : class
        {
            return connection.Query<T>("SELECT * FROM " + TableName(typeof(T)));
        }

        /// <summary>
        /// One entity: inserts it, sets its key and returns the new id. A list: inserts each entity
        /// and returns how many.
        /// </summary>
        public static long Insert<T>(this IDbConnection connection, T entityToInsert) where T : class
        {
            if (entityToInsert is IEnumerable entities)
            {
                long count = 0;
                foreach (object entity in entities)
                {
                    InsertOne(connection, entity);
                    count++;
                }
                return count;
            }
            return InsertOne(connection, entityToInsert);
        }

        /// <summary>
        /// True when a row changed.
        /// </summary>
        public static bool Update<T>(this IDbConnection connection, T entityToUpdate) where T : class
        {
            Type type = entityToUpdate.GetType();
            string key = Key(type).Name;
            string columns = string.Join(", ", Columns(type).Select(p => p.Name + " = @" + p.Name));
            return connection.Execute($"UPDATE {TableName(type)} SET {columns} WHERE {key} = @{key}", entityToUpdate) > 0;
        }

        /// <summary>
        /// Deletes one entity or each entity of a list by its key; true when a row went.
        /// </summary>
        public static bool Delete<T>(this IDbConnection connection, T entityToDelete) where T : class
        {
            IEnumerable entities = entityToDelete as IEnumerable ?? new object[] { entityToDelete };
            int deleted = 0;
            foreach (object entity in entities)
            {
                Type type = entity.GetType();
                string key = Key(type).Name;
                deleted += connection.Execute($"DELETE FROM {TableName(type)} WHERE {key} = @{key}", entity);
            }
            return deleted > 0;
        }

        private static long InsertOne(IDbConnection connection, object entity)
        {
            Type type = entity.GetType();
            List<PropertyInfo> columns = Columns(type);
            string names = string.Join(", ", columns.Select(p => p.Name));
            string values = string.Join(", ", columns.Select(p => "@" + p.Name));

            // last_insert_rowid belongs to the connection, so both commands run on one open
            // connection; one the caller opened stays open.
            bool wasClosed = connection.State == ConnectionState.Closed;
            if (wasClosed)
                connection.Open();
            try
            {
                connection.Execute($"INSERT INTO {TableName(type)} ({names}) VALUES ({values})", entity);
                long id = connection.ExecuteScalar<long>("SELECT last_insert_rowid()");
                PropertyInfo key = Key(type);
                key.SetValue(entity, Convert.ChangeType(id, key.PropertyType));
                return id;
            }
            finally
            {
                if (wasClosed)
                    connection.Close();
            }
        }

        private static string TableName(Type type)
        {
            TableAttribute table = type.GetCustomAttribute<TableAttribute>();
            return table == null ? type.Name : table.Name;
        }

        /// <summary>
        /// The [Key] property, else the one named Id in any case.
        /// </summary>
        private static PropertyInfo Key(Type type)
        {
            PropertyInfo[] properties = type.GetProperties();
            return properties.FirstOrDefault(p => p.IsDefined(typeof(KeyAttribute)))
                ?? properties.First(p => p.Name.Equals("Id", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The public properties with a setter, less the [Computed] ones and the key.
        /// </summary>
        private static List<PropertyInfo> Columns(Type type)
        {
            PropertyInfo key = Key(type);
            return type.GetProperties()
                .Where(p => p.GetSetMethod() != null && !p.IsDefined(typeof(ComputedAttribute)) && p.Name != key.Name)
                .ToList();
        }
    }
}
