/*
 * Maps two database tables, t_User and t_Login, onto entity classes built on the
 * NBear.Common.Entity base. Each class carries an embedded XML mapping of its columns and keeps
 * one protected field per mapped property. Property setters report the old and new value to the
 * base before storing. The SetPropertyValues overloads fill the fields by column position from a
 * reader or DataRow and then call ReloadQueries. t_User also exposes a t_Login through a one-row
 * query keyed on User_ID, and each class has a nested __Columns type that hands out PropertyItem
 * descriptors, optionally tagged with a table alias, for building queries.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using NBear.Common;

namespace SYVIREX.NBearDAL.EntityConvertor
{
    #region t_User
    /// <summary>
    /// t_User
    /// </summary>
    [Serializable, EmbeddedEntityConfiguration(@"<?xml version=""1.0"" encoding=""utf-16""?>
<EntityConfiguration xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" name=""SYVIREX.NBearDAL.EntityConvertor.t_User"" isReadOnly=""false"" isAutoPreLoad=""false"" isBatchUpdate=""false"" isRelation=""false"" mappingName=""t_User"" batchSize=""10"">
  <Properties>
    <Property name=""User_ID"" type=""System.Int32"" isInherited=""false"" isReadOnly=""true"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""User_ID"" mappingColumnType=""System.Int32"" sqlType=""int"" isPrimaryKey=""true"" isNotNull=""true"" />
    <Property name=""User_Email"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""User_Email"" mappingColumnType=""System.String"" sqlType=""nvarchar(200)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""User_Point"" type=""System.Int32"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""User_Point"" mappingColumnType=""System.Int32"" sqlType=""int"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""User_Date"" type=""System.DateTime"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""User_Date"" mappingColumnType=""System.DateTime"" sqlType=""datetime"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""User_Status"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""User_Status"" mappingColumnType=""System.String"" sqlType=""nvarchar(20)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""User_State"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""User_State"" mappingColumnType=""System.String"" sqlType=""nvarchar(20)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""User_RealName"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""User_RealName"" mappingColumnType=""System.String"" sqlType=""nvarchar(50)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""User_From"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""User_From"" mappingColumnType=""System.String"" sqlType=""nvarchar(50)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""User_Tel"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""User_Tel"" mappingColumnType=""System.String"" sqlType=""nvarchar(50)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""User_QQ"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""User_QQ"" mappingColumnType=""System.String"" sqlType=""nvarchar(50)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""User_Sex"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""User_Sex"" mappingColumnType=""System.String"" sqlType=""nvarchar(20)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""User_Age"" type=""System.Nullable`1[System.Int32]"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""User_Age"" mappingColumnType=""System.Nullable`1[System.Int32]"" sqlType=""int"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""User_Sign"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""User_Sign"" mappingColumnType=""System.String"" sqlType=""ntext"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""User_Login"" type=""SYVIREX.NBearDAL.EntityConvertor.t_Login"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""true"" isQuery=""true"" isFriendKey=""false"" isLazyLoad=""true"" queryWhere=""{User_ID} = @User_ID"" queryType=""FkQuery"" isRelationKey=""false"" relatedType=""SYVIREX.NBearDAL.EntityConvertor.t_Login"" relatedForeignKey=""User_ID"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""User_Login"" mappingColumnType=""SYVIREX.NBearDAL.EntityConvertor.t_Login"" sqlType=""nvarchar(127)"" isPrimaryKey=""false"" isNotNull=""false"" />
  </Properties>
</EntityConfiguration>")]
    public class t_User : NBear.Common.Entity
    {
        #region Constructor
        #endregion
        #region Fields
        // Cache for the mapping metadata, shared by every t_User instance; it stays null until the
        // first GetEntityConfiguration call fills it.
        protected static EntityConfiguration _t_UserEntityConfiguration;
        // Backing field for the primary key; it is the only value GetHashCode and Equals look at.
        protected Int32 _User_ID;
        protected String _User_Email;
        protected Int32 _User_Point;
        protected DateTime _User_Date;
        protected String _User_Status;
        protected String _User_State;
        protected String _User_RealName;
        protected String _User_From;
        protected String _User_Tel;
        protected String _User_QQ;
        protected String _User_Sex;
        // Nullable to match User_Age's System.Nullable`1[System.Int32] type in the embedded
        // configuration; the other value-type fields fall back to 0 or DateTime.MinValue instead
        // of null.
        protected Int32? _User_Age;
        protected String _User_Sign;
        // Holds the related login row; nothing assigns it until the User_Login getter, its setter,
        // or ReloadQueries runs a query or an assignment, so reading the field directly can give
        // null for a row that exists.
        protected t_Login _User_Login;
        #endregion
        #region Operators
        // Both sides are cast to object before the null test so the check does not call this
        // operator again; a null left equals only a null right, and otherwise the comparison goes
        // to Equals, which also decides the null-right case by returning false.
        public static bool operator ==(t_User left, t_User right)
        {
            return (((object)left) == null) ? (((object)right) == null) : left.Equals(right);
        }
        // Defined as the exact negation of ==, so the two operators can never both return true for
        // the same pair.
        public static bool operator !=(t_User left, t_User right)
        {
            return !(left == right);
        }
        #endregion
        #region Persistent Properties
        // The configuration marks User_ID as the primary key and read-only, but the setter still
        // accepts writes and reports them like any other property.
        public Int32 User_ID
        {
            set
            {
                // The change is reported before the field is overwritten, so the base receives the
                // real old value; swapping these two lines would pass the new value as both old
                // and new.
                this.OnPropertyChanged("User_ID", this._User_ID, value);
                this._User_ID = value;
            }
            get
            {
                return this._User_ID;
            }
        }
        public String User_Email
        {
            set
            {
                this.OnPropertyChanged("User_Email", this._User_Email, value);
                this._User_Email = value;
            }
            get
            {
                return this._User_Email;
            }
        }
        public Int32 User_Point
        {
            set
            {
                this.OnPropertyChanged("User_Point", this._User_Point, value);
                this._User_Point = value;
            }
            get
            {
                return this._User_Point;
            }
        }
        public DateTime User_Date
        {
            set
            {
                this.OnPropertyChanged("User_Date", this._User_Date, value);
                this._User_Date = value;
            }
            get
            {
                return this._User_Date;
            }
        }
        public String User_Status
        {
            set
            {
                this.OnPropertyChanged("User_Status", this._User_Status, value);
                this._User_Status = value;
            }
            get
            {
                return this._User_Status;
            }
        }
        public String User_State
        {
            set
            {
                this.OnPropertyChanged("User_State", this._User_State, value);
                this._User_State = value;
            }
            get
            {
                return this._User_State;
            }
        }
        public String User_RealName
        {
            set
            {
                this.OnPropertyChanged("User_RealName", this._User_RealName, value);
                this._User_RealName = value;
            }
            get
            {
                return this._User_RealName;
            }
        }
        public String User_From
        {
            set
            {
                this.OnPropertyChanged("User_From", this._User_From, value);
                this._User_From = value;
            }
            get
            {
                return this._User_From;
            }
        }
        public String User_Tel
        {
            set
            {
                this.OnPropertyChanged("User_Tel", this._User_Tel, value);
                this._User_Tel = value;
            }
            get
            {
                return this._User_Tel;
            }
        }
        public String User_QQ
        {
            set
            {
                this.OnPropertyChanged("User_QQ", this._User_QQ, value);
                this._User_QQ = value;
            }
            get
            {
                return this._User_QQ;
            }
        }
        public String User_Sex
        {
            set
            {
                this.OnPropertyChanged("User_Sex", this._User_Sex, value);
                this._User_Sex = value;
            }
            get
            {
                return this._User_Sex;
            }
        }
        // With Int32? a database NULL and a missing value are told apart from 0, unlike
        // User_Point, which reads as 0 when never set.
        public Int32? User_Age
        {
            set
            {
                this.OnPropertyChanged("User_Age", this._User_Age, value);
                this._User_Age = value;
            }
            get
            {
                return this._User_Age;
            }
        }
        public String User_Sign
        {
            set
            {
                this.OnPropertyChanged("User_Sign", this._User_Sign, value);
                this._User_Sign = value;
            }
            get
            {
                return this._User_Sign;
            }
        }
        // Related login row, which the configuration describes as a lazy FkQuery with the filter
        // {User_ID} = @User_ID, so it is fetched by matching t_Login.User_ID to this user's
        // User_ID. It has no column of its own and is left out of GetPropertyValues and
        // SetPropertyValues.
        public t_Login User_Login
        {
            set
            {
                // The old value is read through the User_Login property rather than the field, so
                // when the login has not been loaded yet, the getter first queries it from the
                // database and only then is it replaced by the assigned value.
                this.OnQueryOnePropertyChanged("User_Login", User_Login, value);
                this._User_Login = value;
            }
            get
            {
                // The base tracks whether this query property has been loaded. Only the first read
                // runs QueryOne, and later reads return the cached field even if it is null.
                if (!IsQueryPropertyLoaded("User_Login"))
                {
                    t_Login value = (t_Login)this.QueryOne(typeof(t_Login), "User_Login", this);
                    // The loaded value goes through the same change notification as an assignment,
                    // comparing it with whatever the field held before, and only then is it
                    // stored.
                    this.OnQueryOnePropertyChanged("User_Login", this._User_Login, value);
                    this._User_Login = value;
                }
                return this._User_Login;
            }
        }
        #endregion
        #region Method Override
        // Returns the mapping metadata for t_User, fetched once by type name from MetaDataManager
        // and reused through the static field.
        public override EntityConfiguration GetEntityConfiguration()
        {
            // The null test is the only guard; the first call does the lookup, and later calls
            // return the cached object.
            if (_t_UserEntityConfiguration == null)
            {
                _t_UserEntityConfiguration =  MetaDataManager.GetEntityConfiguration("SYVIREX.NBearDAL.EntityConvertor.t_User");
            }
            return _t_UserEntityConfiguration;
        }
        // Refreshes the User_Login query property, the only one on t_User. With
        // includeLazyLoadQueries false, the login is fetched only when the metadata does not mark
        // User_Login as lazy. The embedded configuration sets isLazyLoad to true, so the false
        // call made after loading a row would leave the login to the getter.
        public override void ReloadQueries(bool includeLazyLoadQueries)
        {
            if (includeLazyLoadQueries ||
                !MetaDataManager.IsLazyLoad("SYVIREX.NBearDAL.EntityConvertor.t_User", "User_Login"))
            {
                // Runs the same query as the lazy getter. The result replaces the cached login
                // even if it is null, and the change goes through the notification call first.
                t_Login value = (t_Login)this.QueryOne(typeof(t_Login), "User_Login", this);
                this.OnQueryOnePropertyChanged("User_Login", this._User_Login, value);
                this._User_Login = value;
            }
        }
        // Returns the 13 stored column values in the order of the embedded property list, User_ID
        // first and User_Sign last. Positions matter to callers and must stay aligned with the
        // ordinals read in SetPropertyValues. User_Login is deliberately absent because it has no
        // column.
        public override object[] GetPropertyValues()
        {
            return new object[] { 
                _User_ID,
                _User_Email,
                _User_Point,
                _User_Date,
                _User_Status,
                _User_State,
                _User_RealName,
                _User_From,
                _User_Tel,
                _User_QQ,
                _User_Sex,
                _User_Age,
                _User_Sign

            };
        }
        // Fills the fields from the current reader row by column ordinal, so the result set must
        // list the columns in the same 0 to 12 order as GetPropertyValues. A DBNull column leaves
        // its field unchanged, so a reused instance keeps its previous value for that column
        // rather than being reset.
        public override void SetPropertyValues(IDataReader reader)
        {
            if(!reader.IsDBNull(0))_User_ID = reader.GetInt32(0);
            if(!reader.IsDBNull(1))_User_Email = reader.GetString(1);
            if(!reader.IsDBNull(2))_User_Point = reader.GetInt32(2);
            // The date goes through the base GetDateTime helper instead of reader.GetDateTime,
            // unlike the other typed reads here.
            if(!reader.IsDBNull(3))_User_Date = GetDateTime(reader,3);
            if(!reader.IsDBNull(4))_User_Status = reader.GetString(4);
            if(!reader.IsDBNull(5))_User_State = reader.GetString(5);
            if(!reader.IsDBNull(6))_User_RealName = reader.GetString(6);
            if(!reader.IsDBNull(7))_User_From = reader.GetString(7);
            if(!reader.IsDBNull(8))_User_Tel = reader.GetString(8);
            if(!reader.IsDBNull(9))_User_QQ = reader.GetString(9);
            if(!reader.IsDBNull(10))_User_Sex = reader.GetString(10);
            // GetInt32 returns a plain int, which converts implicitly to the Int32? field; the
            // DBNull check above is what lets a NULL age stay null.
            if(!reader.IsDBNull(11))_User_Age = reader.GetInt32(11);
            if(!reader.IsDBNull(12))_User_Sign = reader.GetString(12);
            // Called after every column is set, with false, so only non-lazy query properties are
            // fetched; the related query uses User_ID, which is set by then.
            ReloadQueries(false);
        }
        // Same column order and DBNull rule as the reader overload, but it takes values from a
        // DataRow by index.
        public override void SetPropertyValues(DataRow row)
        {
            // Unboxing with (Int32) requires the stored object to be exactly an Int32. For
            // example, a column that arrives as Int64 would throw InvalidCastException here rather
            // than convert.
            if(!row.IsNull(0))_User_ID = (Int32)row[0];
            if(!row.IsNull(1))_User_Email = (String)row[1];
            if(!row.IsNull(2))_User_Point = (Int32)row[2];
            if(!row.IsNull(3))_User_Date = GetDateTime(row,3);
            if(!row.IsNull(4))_User_Status = (String)row[4];
            if(!row.IsNull(5))_User_State = (String)row[5];
            if(!row.IsNull(6))_User_RealName = (String)row[6];
            if(!row.IsNull(7))_User_From = (String)row[7];
            if(!row.IsNull(8))_User_Tel = (String)row[8];
            if(!row.IsNull(9))_User_QQ = (String)row[9];
            if(!row.IsNull(10))_User_Sex = (String)row[10];
            // Unboxing a boxed int to Int32? is allowed in C#, so an int column fills the nullable
            // field; NULL never reaches this cast because of the IsNull check.
            if(!row.IsNull(11))_User_Age = (Int32?)row[11];
            if(!row.IsNull(12))_User_Sign = (String)row[12];
            // Mirrors the reader overload, loading non-lazy queries once all column fields are
            // filled.
            ReloadQueries(false);
        }
        // Hashes only the primary key, which keeps equal entities in the same bucket, since Equals
        // requires equal User_ID values. Changing User_ID while the entity sits in a hash-based
        // collection changes its hash code, and lookups may then miss it.
        public override int GetHashCode()
        {
            return User_ID.GetHashCode();
        }
        // Equality of two attached t_User objects is decided by primary key alone, so two
        // separately loaded copies of the same row compare equal.
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // IsAssignableFrom also accepts subclasses of t_User, so a derived entity with the
            // same key can compare equal to a base instance.
            if (!typeof(t_User).IsAssignableFrom(obj.GetType()))
            {
                return false;
            }
            // Because obj is typed as object, this == picks the reference comparison rather than
            // the overloaded t_User operator. That avoids recursion and makes an instance equal to
            // itself whether or not it is attached.
            if (this == obj)
            {
                return true;
            }
            // Both objects must report isAttached before their keys are compared. For example, two
            // new unattached users that both have User_ID 0 are unequal, while the same reference
            // still matched above.
            return (isAttached && ((t_User)obj).isAttached && (
User_ID == ((t_User)obj).User_ID));
        }
        #endregion
        #region Columns Struct
        // Shared, unaliased column set used as t_User._.User_Email to name t_User properties in
        // query expressions.
        public static __Columns _ = new __Columns();
        // Returns a fresh column set whose getters tag each PropertyItem with the given alias, for
        // queries that need to name t_User under another name.
        public static __Columns __Alias(string aliasName)
        {
            return new __Columns(aliasName);
        }

        // Produces PropertyItem descriptors for t_User's column properties, one getter per
        // persistent column. User_Login is not included because it is a query property.
        public class __Columns
        {
            public __Columns()
            {
            }
            public __Columns(string aliasName)
            {
                this.aliasName = aliasName;
            }
            /// <summary>
            /// Null selects the plain descriptors built below; any other value, including an empty
            /// string, makes each getter build an aliased copy.
            /// </summary>
            protected string aliasName;
            /// <summary>
            /// Each descriptor is created once per __Columns instance from the property name and
            /// the entity's full type name, so the shared _ instance reuses the same objects on
            /// every access.
            /// </summary>
            protected PropertyItem _User_ID = new PropertyItem("User_ID", "SYVIREX.NBearDAL.EntityConvertor.t_User");
            protected PropertyItem _User_Email = new PropertyItem("User_Email", "SYVIREX.NBearDAL.EntityConvertor.t_User");
            protected PropertyItem _User_Point = new PropertyItem("User_Point", "SYVIREX.NBearDAL.EntityConvertor.t_User");
            protected PropertyItem _User_Date = new PropertyItem("User_Date", "SYVIREX.NBearDAL.EntityConvertor.t_User");
            protected PropertyItem _User_Status = new PropertyItem("User_Status", "SYVIREX.NBearDAL.EntityConvertor.t_User");
            protected PropertyItem _User_State = new PropertyItem("User_State", "SYVIREX.NBearDAL.EntityConvertor.t_User");
            protected PropertyItem _User_RealName = new PropertyItem("User_RealName", "SYVIREX.NBearDAL.EntityConvertor.t_User");
            protected PropertyItem _User_From = new PropertyItem("User_From", "SYVIREX.NBearDAL.EntityConvertor.t_User");
            protected PropertyItem _User_Tel = new PropertyItem("User_Tel", "SYVIREX.NBearDAL.EntityConvertor.t_User");
            protected PropertyItem _User_QQ = new PropertyItem("User_QQ", "SYVIREX.NBearDAL.EntityConvertor.t_User");
            protected PropertyItem _User_Sex = new PropertyItem("User_Sex", "SYVIREX.NBearDAL.EntityConvertor.t_User");
            protected PropertyItem _User_Age = new PropertyItem("User_Age", "SYVIREX.NBearDAL.EntityConvertor.t_User");
            protected PropertyItem _User_Sign = new PropertyItem("User_Sign", "SYVIREX.NBearDAL.EntityConvertor.t_User");
            /// <summary>
            /// Without an alias it returns the cached item. With one it builds a new PropertyItem
            /// on every call, copying the cached item's entity and property configuration and
            /// adding the alias. For example, __Alias("u").User_ID yields a User_ID item tagged
            /// "u".
            /// </summary>
            public PropertyItem User_ID
            {
                get
                {
                    if(aliasName == null)
                    return _User_ID;
                    else
                    return new PropertyItem("User_ID", _User_ID.EntityConfiguration, _User_ID.PropertyConfiguration, aliasName);
                }
            }

            public PropertyItem User_Email
            {
                get
                {
                    if(aliasName == null)
                    return _User_Email;
                    else
                    return new PropertyItem("User_Email", _User_Email.EntityConfiguration, _User_Email.PropertyConfiguration, aliasName);
                }
            }

            public PropertyItem User_Point
            {
                get
                {
                    if(aliasName == null)
                    return _User_Point;
                    else
                    return new PropertyItem("User_Point", _User_Point.EntityConfiguration, _User_Point.PropertyConfiguration, aliasName);
                }
            }

            public PropertyItem User_Date
            {
                get
                {
                    if(aliasName == null)
                    return _User_Date;
                    else
                    return new PropertyItem("User_Date", _User_Date.EntityConfiguration, _User_Date.PropertyConfiguration, aliasName);
                }
            }

            public PropertyItem User_Status
            {
                get
                {
                    if(aliasName == null)
                    return _User_Status;
                    else
                    return new PropertyItem("User_Status", _User_Status.EntityConfiguration, _User_Status.PropertyConfiguration, aliasName);
                }
            }

            public PropertyItem User_State
            {
                get
                {
                    if(aliasName == null)
                    return _User_State;
                    else
                    return new PropertyItem("User_State", _User_State.EntityConfiguration, _User_State.PropertyConfiguration, aliasName);
                }
            }

            public PropertyItem User_RealName
            {
                get
                {
                    if(aliasName == null)
                    return _User_RealName;
                    else
                    return new PropertyItem("User_RealName", _User_RealName.EntityConfiguration, _User_RealName.PropertyConfiguration, aliasName);
                }
            }

            public PropertyItem User_From
            {
                get
                {
                    if(aliasName == null)
                    return _User_From;
                    else
                    return new PropertyItem("User_From", _User_From.EntityConfiguration, _User_From.PropertyConfiguration, aliasName);
                }
            }

            public PropertyItem User_Tel
            {
                get
                {
                    if(aliasName == null)
                    return _User_Tel;
                    else
                    return new PropertyItem("User_Tel", _User_Tel.EntityConfiguration, _User_Tel.PropertyConfiguration, aliasName);
                }
            }

            public PropertyItem User_QQ
            {
                get
                {
                    if(aliasName == null)
                    return _User_QQ;
                    else
                    return new PropertyItem("User_QQ", _User_QQ.EntityConfiguration, _User_QQ.PropertyConfiguration, aliasName);
                }
            }

            public PropertyItem User_Sex
            {
                get
                {
                    if(aliasName == null)
                    return _User_Sex;
                    else
                    return new PropertyItem("User_Sex", _User_Sex.EntityConfiguration, _User_Sex.PropertyConfiguration, aliasName);
                }
            }

            public PropertyItem User_Age
            {
                get
                {
                    if(aliasName == null)
                    return _User_Age;
                    else
                    return new PropertyItem("User_Age", _User_Age.EntityConfiguration, _User_Age.PropertyConfiguration, aliasName);
                }
            }

            public PropertyItem User_Sign
            {
                get
                {
                    if(aliasName == null)
                    return _User_Sign;
                    else
                    return new PropertyItem("User_Sign", _User_Sign.EntityConfiguration, _User_Sign.PropertyConfiguration, aliasName);
                }
            }

        }
        #endregion
    }
    #endregion

    #region t_LoginArrayList
    /// <summary>
    /// Serializable list type specialised to t_Login entities; it adds no members to
    /// EntityArrayList&lt;t_Login&gt;.
    /// </summary>
    [Serializable()]
    public class t_LoginArrayList : EntityArrayList<t_Login>
    {
    }
    #endregion
    #region t_Login
    // The embedded configuration for t_Login declares no primary key, and its User_ID is a friend
    // key related to t_User.User_ID, which is the column the t_User.User_Login query filters on.
    [Serializable, EmbeddedEntityConfiguration(@"<?xml version=""1.0"" encoding=""utf-16""?>
<EntityConfiguration xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" name=""SYVIREX.NBearDAL.EntityConvertor.t_Login"" isReadOnly=""false"" isAutoPreLoad=""false"" isBatchUpdate=""false"" isRelation=""false"" mappingName=""t_Login"" batchSize=""10"">
  <Properties>
    <Property name=""User_ID"" type=""System.Int32"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""true"" isLazyLoad=""false"" isRelationKey=""false"" relatedType=""SYVIREX.NBearDAL.EntityConvertor.t_User"" relatedForeignKey=""User_ID"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""User_ID"" mappingColumnType=""System.Int32"" sqlType=""int"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""User_Name"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""User_Name"" mappingColumnType=""System.String"" sqlType=""nvarchar(50)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""User_Password"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""User_Password"" mappingColumnType=""System.String"" sqlType=""nvarchar(50)"" isPrimaryKey=""false"" isNotNull=""false"" />
  </Properties>
</EntityConfiguration>")]
    public class t_Login : NBear.Common.Entity
    {
        #region Constructor
        #endregion
        #region Fields
        // Per-type cache of t_Login metadata, filled on the first GetEntityConfiguration call and
        // reused by all instances.
        protected static EntityConfiguration _t_LoginEntityConfiguration;
        // Holds the owning user's key and is matched against @User_ID when t_User loads its login;
        // it is not a primary key in this mapping.
        protected Int32 _User_ID;
        protected String _User_Name;
        protected String _User_Password;
        #endregion
        #region Operators
        public static bool operator ==(t_Login left, t_Login right)
        {
            return (((object)left) == null) ? (((object)right) == null) : left.Equals(right);
        }
        public static bool operator !=(t_Login left, t_Login right)
        {
            return !(left == right);
        }
        #endregion
        #region Persistent Properties
        public Int32 User_ID
        {
            set
            {
                this.OnPropertyChanged("User_ID", this._User_ID, value);
                this._User_ID = value;
            }
            get
            {
                return this._User_ID;
            }
        }
        public String User_Name
        {
            set
            {
                this.OnPropertyChanged("User_Name", this._User_Name, value);
                this._User_Name = value;
            }
            get
            {
                return this._User_Name;
            }
        }
        public String User_Password
        {
            set
            {
                this.OnPropertyChanged("User_Password", this._User_Password, value);
                this._User_Password = value;
            }
            get
            {
                return this._User_Password;
            }
        }
        #endregion
        #region Method Override
        public override EntityConfiguration GetEntityConfiguration()
        {
            if (_t_LoginEntityConfiguration == null)
            {
                _t_LoginEntityConfiguration =  MetaDataManager.GetEntityConfiguration("SYVIREX.NBearDAL.EntityConvertor.t_Login");
            }
            return _t_LoginEntityConfiguration;
        }
        // Empty because t_Login has no query properties; the SetPropertyValues overloads still
        // call it for the same call order as t_User.
        public override void ReloadQueries(bool includeLazyLoadQueries)
        {

        }
        // Returns the three column values in configuration order (User_ID, User_Name,
        // User_Password), matching the ordinals used by SetPropertyValues.
        public override object[] GetPropertyValues()
        {
            return new object[] { 
                _User_ID,
                _User_Name,
                _User_Password

            };
        }
        // Reads ordinals 0 to 2 in the same order as GetPropertyValues, skipping DBNull columns so
        // their fields keep their current values.
        public override void SetPropertyValues(IDataReader reader)
        {
            if(!reader.IsDBNull(0))_User_ID = reader.GetInt32(0);
            if(!reader.IsDBNull(1))_User_Name = reader.GetString(1);
            if(!reader.IsDBNull(2))_User_Password = reader.GetString(2);
            ReloadQueries(false);
        }
        // DataRow version of the same positional load. The casts require the stored objects to be
        // exactly Int32 and String.
        public override void SetPropertyValues(DataRow row)
        {
            if(!row.IsNull(0))_User_ID = (Int32)row[0];
            if(!row.IsNull(1))_User_Name = (String)row[1];
            if(!row.IsNull(2))_User_Password = (String)row[2];
            ReloadQueries(false);
        }
        // Delegates to the base hash because this mapping has no primary key to hash on, unlike
        // t_User, which hashes User_ID.
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        // Accepts t_Login and subclasses, treats the same reference as equal, and otherwise
        // requires both to report isAttached before deferring to base.Equals.
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!typeof(t_Login).IsAssignableFrom(obj.GetType()))
            {
                return false;
            }
            // obj is typed object here, so this is a reference comparison and does not call the
            // overloaded t_Login operator.
            if (this == obj)
            {
                return true;
            }
            return isAttached && ((t_Login)obj).isAttached && base.Equals(obj);
        }
        #endregion
        #region Columns Struct
        // Shared, unaliased column set used as t_Login._.User_Name to name t_Login properties in
        // query expressions.
        public static __Columns _ = new __Columns();
        public static __Columns __Alias(string aliasName)
        {
            return new __Columns(aliasName);
        }

        // Column descriptors for t_Login, following the same alias rule as t_User.__Columns: with
        // a null alias the getters return the cached items, and otherwise they return a new
        // aliased PropertyItem on every access.
        public class __Columns
        {
            public __Columns()
            {
            }
            public __Columns(string aliasName)
            {
                this.aliasName = aliasName;
            }
            protected string aliasName;
            protected PropertyItem _User_ID = new PropertyItem("User_ID", "SYVIREX.NBearDAL.EntityConvertor.t_Login");
            protected PropertyItem _User_Name = new PropertyItem("User_Name", "SYVIREX.NBearDAL.EntityConvertor.t_Login");
            protected PropertyItem _User_Password = new PropertyItem("User_Password", "SYVIREX.NBearDAL.EntityConvertor.t_Login");
            /// <summary>
            /// Returns the shared descriptor when no alias is set; otherwise it returns an
            /// alias-tagged copy that reuses the same entity and property configuration objects.
            /// </summary>
            public PropertyItem User_ID
            {
                get
                {
                    if(aliasName == null)
                    return _User_ID;
                    else
                    return new PropertyItem("User_ID", _User_ID.EntityConfiguration, _User_ID.PropertyConfiguration, aliasName);
                }
            }

            public PropertyItem User_Name
            {
                get
                {
                    if(aliasName == null)
                    return _User_Name;
                    else
                    return new PropertyItem("User_Name", _User_Name.EntityConfiguration, _User_Name.PropertyConfiguration, aliasName);
                }
            }

            public PropertyItem User_Password
            {
                get
                {
                    if(aliasName == null)
                    return _User_Password;
                    else
                    return new PropertyItem("User_Password", _User_Password.EntityConfiguration, _User_Password.PropertyConfiguration, aliasName);
                }
            }

        }
        #endregion
    }
    #endregion
}
