// Stand-in for the NBear ORM (namespaces NBear.Common and NBear.Data), which no package registry
// serves. Written from SYVIREX.NBearDAL's own calls, with only the members that it uses, it does the
// real work on PostgreSQL through Npgsql: an entity's table, columns and queries come from its
// EmbeddedEntityConfiguration, and values always go in as parameters, never into the SQL text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using NBear.Common;
using Npgsql;

namespace NBear.Common
{
    [AttributeUsage(AttributeTargets.Class)]
    public class EmbeddedEntityConfigurationAttribute : Attribute
    {
        public readonly string Content;

        public EmbeddedEntityConfigurationAttribute(string content)
        {
            Content = content;
        }
    }

    public class PropertyConfiguration
    {
        public string Name, MappingName, QueryType, QueryWhere, RelatedForeignKey;
        public bool IsReadOnly, IsPrimaryKey, IsQuery, IsContained, IsLazyLoad;
    }

    public class EntityConfiguration
    {
        public string Name, MappingName;
        public readonly List<PropertyConfiguration> Properties = new List<PropertyConfiguration>();

        public PropertyConfiguration GetProperty(string name)
        {
            return Properties.Find(p => p.Name == name);
        }

        /// <summary>
        /// The table's columns: the properties that are not queries, in their order, which is the
        /// order of GetPropertyValues and of the ordinals SetPropertyValues reads.
        /// </summary>
        public List<PropertyConfiguration> Columns
        {
            get { return Properties.FindAll(p => !p.IsQuery); }
        }
    }

    public static class MetaDataManager
    {
        private static readonly Dictionary<string, EntityConfiguration> configurations = new Dictionary<string, EntityConfiguration>();

        public static EntityConfiguration GetEntityConfiguration(string typeName)
        {
            lock (configurations)
            {
                EntityConfiguration configuration;
                if (!configurations.TryGetValue(typeName, out configuration))
                {
                    configuration = Read(typeName);
                    configurations[typeName] = configuration;
                }
                return configuration;
            }
        }

        public static bool IsLazyLoad(string typeName, string propertyName)
        {
            return GetEntityConfiguration(typeName).GetProperty(propertyName).IsLazyLoad;
        }

        private static Type FindType(string typeName)
        {
            foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(typeName);
                if (type != null) return type;
            }
            throw new TypeLoadException(typeName);
        }

        private static EntityConfiguration Read(string typeName)
        {
            EmbeddedEntityConfigurationAttribute embedded = (EmbeddedEntityConfigurationAttribute)Attribute.GetCustomAttribute(FindType(typeName), typeof(EmbeddedEntityConfigurationAttribute));
            XmlDocument document = new XmlDocument();
            document.LoadXml(embedded.Content);

            EntityConfiguration configuration = new EntityConfiguration();
            configuration.Name = document.DocumentElement.GetAttribute("name");
            configuration.MappingName = document.DocumentElement.GetAttribute("mappingName");
            foreach (XmlElement element in document.GetElementsByTagName("Property"))
            {
                PropertyConfiguration property = new PropertyConfiguration();
                property.Name = element.GetAttribute("name");
                property.MappingName = element.GetAttribute("mappingName");
                property.QueryType = element.GetAttribute("queryType");
                property.QueryWhere = element.GetAttribute("queryWhere");
                property.RelatedForeignKey = element.GetAttribute("relatedForeignKey");
                property.IsReadOnly = element.GetAttribute("isReadOnly") == "true";
                property.IsPrimaryKey = element.GetAttribute("isPrimaryKey") == "true";
                property.IsQuery = element.GetAttribute("isQuery") == "true";
                property.IsContained = element.GetAttribute("isContained") == "true";
                property.IsLazyLoad = element.GetAttribute("isLazyLoad") == "true";
                configuration.Properties.Add(property);
            }
            return configuration;
        }
    }

    [Serializable]
    public abstract class Entity
    {
        protected bool isAttached;
        // The loaded or assigned values of the query properties, by property name.
        private readonly Dictionary<string, object> queryValues = new Dictionary<string, object>();

        public abstract EntityConfiguration GetEntityConfiguration();
        public abstract void ReloadQueries(bool includeLazyLoadQueries);
        public abstract object[] GetPropertyValues();
        public abstract void SetPropertyValues(IDataReader reader);
        public abstract void SetPropertyValues(DataRow row);

        internal bool IsAttached
        {
            get { return isAttached; }
            set { isAttached = value; }
        }

        internal IEnumerable<KeyValuePair<string, object>> QueryValues
        {
            get { return queryValues; }
        }

        /// <summary>
        /// Nothing to record: Save writes every column of an entity.
        /// </summary>
        protected void OnPropertyChanged(string propertyName, object oldValue, object newValue)
        {
        }

        protected void OnQueryOnePropertyChanged(string propertyName, object oldValue, object newValue)
        {
            queryValues[propertyName] = newValue;
        }

        protected void OnQueryPropertyChanged(string propertyName, object oldValue, object newValue)
        {
            queryValues[propertyName] = newValue;
        }

        protected void BindArrayListEventHandlers(string propertyName, IList arrayList)
        {
            queryValues[propertyName] = arrayList;
        }

        protected bool IsQueryPropertyLoaded(string propertyName)
        {
            return queryValues.ContainsKey(propertyName);
        }

        protected object QueryOne(Type type, string propertyName, Entity owner)
        {
            Array found = Query(type, propertyName, owner);
            return found.Length > 0 ? found.GetValue(0) : null;
        }

        protected Array Query(Type type, string propertyName, Entity owner)
        {
            return NBear.Data.Gateway.Default.Query(type, owner.GetEntityConfiguration().GetProperty(propertyName), owner);
        }

        protected DateTime GetDateTime(IDataReader reader, int ordinal)
        {
            return reader.GetDateTime(ordinal);
        }

        protected DateTime GetDateTime(DataRow row, int ordinal)
        {
            return (DateTime)row[ordinal];
        }
    }

    [Serializable]
    public class EntityArrayList<T> : List<T>
    {
    }

    /// <summary>
    /// A column of an entity, named by its property; the operators and Like build conditions on it.
    /// </summary>
    public class PropertyItem
    {
        private readonly string propertyName;
        private readonly string entityTypeName;
        private readonly string aliasName;
        private EntityConfiguration entityConfiguration;
        private PropertyConfiguration propertyConfiguration;

        public PropertyItem(string propertyName)
        {
            this.propertyName = propertyName;
        }

        public PropertyItem(string propertyName, string entityTypeName)
        {
            this.propertyName = propertyName;
            this.entityTypeName = entityTypeName;
        }

        public PropertyItem(string propertyName, EntityConfiguration entityConfiguration, PropertyConfiguration propertyConfiguration, string aliasName)
        {
            this.propertyName = propertyName;
            this.entityConfiguration = entityConfiguration;
            this.propertyConfiguration = propertyConfiguration;
            this.aliasName = aliasName;
        }

        public string PropertyName
        {
            get { return propertyName; }
        }

        public EntityConfiguration EntityConfiguration
        {
            get
            {
                if (entityConfiguration == null) entityConfiguration = MetaDataManager.GetEntityConfiguration(entityTypeName);
                return entityConfiguration;
            }
        }

        public PropertyConfiguration PropertyConfiguration
        {
            get
            {
                if (propertyConfiguration == null) propertyConfiguration = EntityConfiguration.GetProperty(propertyName);
                return propertyConfiguration;
            }
        }

        internal string ColumnName
        {
            get { return (aliasName == null ? "" : aliasName + ".") + PropertyConfiguration.MappingName; }
        }

        public static WhereClip operator ==(PropertyItem left, object right)
        {
            return right == null ? new WhereClip(left.ColumnName + " IS NULL") : new WhereClip(left.ColumnName + " = ", right);
        }

        public static WhereClip operator !=(PropertyItem left, object right)
        {
            return right == null ? new WhereClip(left.ColumnName + " IS NOT NULL") : new WhereClip(left.ColumnName + " <> ", right);
        }

        public WhereClip Like(string pattern)
        {
            return new WhereClip(ColumnName + " LIKE ", pattern);
        }

        public OrderByClip Asc
        {
            get { return new OrderByClip(ColumnName + " ASC"); }
        }

        public OrderByClip Desc
        {
            get { return new OrderByClip(ColumnName + " DESC"); }
        }

        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// A condition and the values of its parameters. An empty one matches every row.
    /// </summary>
    public class WhereClip
    {
        private static int parameterCount;
        internal readonly string Sql;
        internal readonly Dictionary<string, object> Parameters = new Dictionary<string, object>();

        public WhereClip()
        {
            Sql = "";
        }

        internal WhereClip(string sql)
        {
            Sql = sql;
        }

        internal WhereClip(string condition, object value)
        {
            string name = "@p" + Interlocked.Increment(ref parameterCount);
            Sql = condition + name;
            Parameters[name] = value;
        }

        private WhereClip(WhereClip left, string op, WhereClip right)
        {
            Sql = "(" + left.Sql + ") " + op + " (" + right.Sql + ")";
            foreach (KeyValuePair<string, object> parameter in left.Parameters) Parameters[parameter.Key] = parameter.Value;
            foreach (KeyValuePair<string, object> parameter in right.Parameters) Parameters[parameter.Key] = parameter.Value;
        }

        public static WhereClip operator &(WhereClip left, WhereClip right)
        {
            if (left.Sql == "") return right;
            if (right.Sql == "") return left;
            return new WhereClip(left, "AND", right);
        }

        public static WhereClip operator |(WhereClip left, WhereClip right)
        {
            if (left.Sql == "" || right.Sql == "") return new WhereClip();
            return new WhereClip(left, "OR", right);
        }
    }

    public class OrderByClip
    {
        internal readonly string Sql;

        internal OrderByClip(string sql)
        {
            Sql = sql;
        }
    }
}

namespace NBear.Data
{
    /// <summary>
    /// Runs the entities' reads and writes on the database of a connectionStrings entry. A call
    /// without a transaction opens and closes its own connection.
    /// </summary>
    public class Gateway
    {
        public static Gateway Default;
        // A transaction forgets its connection once committed or rolled back; CloseTransaction
        // closes it through this table.
        private static readonly ConditionalWeakTable<DbTransaction, DbConnection> transactionConnections = new ConditionalWeakTable<DbTransaction, DbConnection>();
        private readonly string connectionString;

        public Gateway(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public static void SetDefaultDatabase(string connectionStringName)
        {
            Default = new Gateway(ConfigurationManager.ConnectionStrings[connectionStringName].ConnectionString);
        }

        public DbTransaction BeginTransaction()
        {
            DbConnection connection = new NpgsqlConnection(connectionString);
            connection.Open();
            DbTransaction transaction = connection.BeginTransaction();
            transactionConnections.Add(transaction, connection);
            return transaction;
        }

        public void CloseTransaction(DbTransaction transaction)
        {
            DbConnection connection;
            if (transactionConnections.TryGetValue(transaction, out connection))
            {
                transactionConnections.Remove(transaction);
                connection.Close();
            }
        }

        public T Find<T>(WhereClip where) where T : Entity
        {
            T[] found = FindArray<T>(where, null);
            return found.Length > 0 ? found[0] : null;
        }

        public T[] FindArray<T>() where T : Entity
        {
            return FindArray<T>(null, null);
        }

        public T[] FindArray<T>(OrderByClip orderBy) where T : Entity
        {
            return FindArray<T>(null, orderBy);
        }

        public T[] FindArray<T>(WhereClip where, OrderByClip orderBy) where T : Entity
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            string condition = Where(where, parameters) + (orderBy == null ? "" : " ORDER BY " + orderBy.Sql);
            return (T[])Select(typeof(T), condition, parameters);
        }

        public int Count<T>(WhereClip where) where T : Entity
        {
            return Convert.ToInt32(Scalar<T>("COUNT(*)", where));
        }

        public object Max<T>(WhereClip where, PropertyItem property) where T : Entity
        {
            return Scalar<T>("MAX(" + property.ColumnName + ")", where);
        }

        /// <summary>
        /// Inserts a new entity, reading back a key that the database generates, or updates an
        /// attached one by its key; then inserts the new entities of its contained queries, their
        /// foreign key taken from it.
        /// </summary>
        public void Save<T>(T entity, DbTransaction transaction) where T : Entity
        {
            EntityConfiguration configuration = entity.GetEntityConfiguration();
            List<PropertyConfiguration> columns = configuration.Columns;
            object[] values = entity.GetPropertyValues();
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            List<string> names = new List<string>();
            List<string> marks = new List<string>();
            PropertyConfiguration generatedKey = null;
            for (int i = 0; i < columns.Count; i++)
            {
                if (columns[i].IsPrimaryKey && columns[i].IsReadOnly && !entity.IsAttached)
                {
                    generatedKey = columns[i];
                    continue;
                }
                names.Add(columns[i].MappingName);
                marks.Add("@v" + i);
                parameters["@v" + i] = values[i];
            }

            string sql;
            if (entity.IsAttached)
            {
                List<string> assignments = new List<string>();
                List<string> keys = new List<string>();
                for (int i = 0; i < names.Count; i++)
                {
                    (columns[i].IsPrimaryKey ? keys : assignments).Add(names[i] + " = " + marks[i]);
                }
                sql = "UPDATE " + configuration.MappingName + " SET " + string.Join(", ", assignments) + " WHERE " + string.Join(" AND ", keys);
            }
            else
            {
                sql = "INSERT INTO " + configuration.MappingName + " (" + string.Join(", ", names) + ") VALUES (" + string.Join(", ", marks) + ")";
                if (generatedKey != null) sql += " RETURNING " + generatedKey.MappingName;
            }
            object key = Execute(transaction, sql, parameters, command => command.ExecuteScalar());
            if (generatedKey != null) entity.GetType().GetProperty(generatedKey.Name).SetValue(entity, key);
            entity.IsAttached = true;

            foreach (KeyValuePair<string, object> query in entity.QueryValues)
            {
                PropertyConfiguration property = configuration.GetProperty(query.Key);
                if (!property.IsContained || query.Value == null) continue;
                object ownerValue = PropertyValue(entity, Regex.Match(property.QueryWhere, @"@(\w+)").Groups[1].Value);
                foreach (Entity related in query.Value as IEnumerable ?? new object[] { query.Value })
                {
                    if (related.IsAttached) continue;
                    related.GetType().GetProperty(property.RelatedForeignKey).SetValue(related, ownerValue);
                    Save(related, transaction);
                }
            }
        }

        public void Update<T>(PropertyItem[] properties, object[] values, WhereClip where, DbTransaction transaction) where T : Entity
        {
            EntityConfiguration configuration = MetaDataManager.GetEntityConfiguration(typeof(T).FullName);
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            string[] assignments = new string[properties.Length];
            for (int i = 0; i < properties.Length; i++)
            {
                assignments[i] = configuration.GetProperty(properties[i].PropertyName).MappingName + " = @v" + i;
                parameters["@v" + i] = values[i];
            }
            string sql = "UPDATE " + configuration.MappingName + " SET " + string.Join(", ", assignments) + Where(where, parameters);
            Execute(transaction, sql, parameters, command => command.ExecuteNonQuery());
        }

        public void Delete<T>(DbTransaction transaction, params object[] keyValues) where T : Entity
        {
            EntityConfiguration configuration = MetaDataManager.GetEntityConfiguration(typeof(T).FullName);
            WhereClip where = new WhereClip();
            List<PropertyConfiguration> keys = configuration.Columns.FindAll(p => p.IsPrimaryKey);
            for (int i = 0; i < keys.Count; i++)
            {
                where &= new PropertyItem(keys[i].Name, configuration.Name) == keyValues[i];
            }
            Delete<T>(where, transaction);
        }

        public void Delete<T>(WhereClip where, DbTransaction transaction) where T : Entity
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            string sql = "DELETE FROM " + MetaDataManager.GetEntityConfiguration(typeof(T).FullName).MappingName + Where(where, parameters);
            Execute(transaction, sql, parameters, command => command.ExecuteNonQuery());
        }

        /// <summary>
        /// Runs the FkQuery of a query property for its owner: {Column} names a column of the
        /// related entity, @Property a property of the owner.
        /// </summary>
        internal Array Query(Type type, PropertyConfiguration property, Entity owner)
        {
            if (property.QueryType != "FkQuery") throw new NotSupportedException(property.QueryType + " of " + property.Name);
            EntityConfiguration related = MetaDataManager.GetEntityConfiguration(type.FullName);
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            string condition = Regex.Replace(property.QueryWhere, @"\{(\w+)\}", m => related.GetProperty(m.Groups[1].Value).MappingName);
            condition = Regex.Replace(condition, @"@(\w+)", m =>
            {
                parameters[m.Value] = PropertyValue(owner, m.Groups[1].Value);
                return m.Value;
            });
            return Select(type, " WHERE " + condition, parameters);
        }

        private static object PropertyValue(Entity entity, string propertyName)
        {
            return entity.GetType().GetProperty(propertyName).GetValue(entity);
        }

        private static string Where(WhereClip where, Dictionary<string, object> parameters)
        {
            if (where == null || where.Sql == "") return "";
            foreach (KeyValuePair<string, object> parameter in where.Parameters) parameters[parameter.Key] = parameter.Value;
            return " WHERE " + where.Sql;
        }

        private object Scalar<T>(string expression, WhereClip where) where T : Entity
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            string sql = "SELECT " + expression + " FROM " + MetaDataManager.GetEntityConfiguration(typeof(T).FullName).MappingName + Where(where, parameters);
            return Execute(null, sql, parameters, command => command.ExecuteScalar());
        }

        /// <summary>
        /// Reads the entities of a type, its columns in their order; each row becomes an entity
        /// through SetPropertyValues and is then attached.
        /// </summary>
        private Array Select(Type type, string condition, Dictionary<string, object> parameters)
        {
            EntityConfiguration configuration = MetaDataManager.GetEntityConfiguration(type.FullName);
            string sql = "SELECT " + string.Join(", ", configuration.Columns.ConvertAll(p => p.MappingName)) + " FROM " + configuration.MappingName + condition;
            ArrayList entities = new ArrayList();
            Execute(null, sql, parameters, command =>
            {
                using (DbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Entity entity = (Entity)Activator.CreateInstance(type);
                        entity.SetPropertyValues(reader);
                        entity.IsAttached = true;
                        entities.Add(entity);
                    }
                }
                return null;
            });
            return entities.ToArray(type);
        }

        private object Execute(DbTransaction transaction, string sql, Dictionary<string, object> parameters, Func<DbCommand, object> run)
        {
            DbConnection connection = transaction == null ? new NpgsqlConnection(connectionString) : transaction.Connection;
            try
            {
                if (transaction == null) connection.Open();
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    command.Transaction = transaction;
                    foreach (KeyValuePair<string, object> parameter in parameters)
                    {
                        DbParameter dbParameter = command.CreateParameter();
                        dbParameter.ParameterName = parameter.Key;
                        dbParameter.Value = parameter.Value ?? DBNull.Value;
                        command.Parameters.Add(dbParameter);
                    }
                    return run(command);
                }
            }
            finally
            {
                if (transaction == null) connection.Close();
            }
        }
    }
}
