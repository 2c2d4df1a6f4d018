/*
 * Maps rows of the t_Post table, keyed by Post_ID. Per the embedded configuration, User_ID and
 * Board_ID point at t_User and t_Board, and Post_Belong points at another post's Post_ID. Setters
 * pass field name, old value and new value to the base entity's OnPropertyChanged before storing.
 * SetPropertyValues fills all eleven fields by column position from an IDataReader or DataRow, and
 * GetPropertyValues returns them in that order. The nested __Columns class supplies PropertyItem
 * handles, shared or bound to an alias through __Alias. Equality and hashing depend only on
 * Post_ID.
 */
using System;
using System.Data;
using NBear.Common;

 namespace SYVIREX.NBearDAL.EntityConvertor
{
	
[Serializable]
 [EmbeddedEntityConfigurationAttribute(@"<?xml version=""1.0"" encoding=""utf-16""?>
<EntityConfiguration xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" name=""SYVIREX.NBearDAL.EntityConvertor.t_Post"" isReadOnly=""false"" isAutoPreLoad=""false"" isBatchUpdate=""false"" isRelation=""false"" mappingName=""t_Post"" batchSize=""10"">
  <Properties>
    <Property name=""Post_ID"" type=""System.Int32"" isInherited=""false"" isReadOnly=""true"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Post_ID"" mappingColumnType=""System.Int32"" sqlType=""int"" isPrimaryKey=""true"" isNotNull=""true"" />
    <Property name=""User_ID"" type=""System.Int32"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""true"" isLazyLoad=""false"" isRelationKey=""false"" relatedType=""SYVIREX.NBearDAL.EntityConvertor.t_User"" relatedForeignKey=""User_ID"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""User_ID"" mappingColumnType=""System.Int32"" sqlType=""int"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Post_Date"" type=""System.DateTime"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Post_Date"" mappingColumnType=""System.DateTime"" sqlType=""datetime"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Post_Title"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Post_Title"" mappingColumnType=""System.String"" sqlType=""nvarchar(200)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Post_Content"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Post_Content"" mappingColumnType=""System.String"" sqlType=""ntext"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Board_ID"" type=""System.Int32"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""true"" isLazyLoad=""false"" isRelationKey=""false"" relatedType=""SYVIREX.NBearDAL.EntityConvertor.t_Board"" relatedForeignKey=""Board_ID"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Board_ID"" mappingColumnType=""System.Int32"" sqlType=""int"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Post_Belong"" type=""System.Nullable`1[System.Int32]"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""true"" isLazyLoad=""false"" isRelationKey=""false"" relatedType=""SYVIREX.NBearDAL.EntityConvertor.t_Post"" relatedForeignKey=""Post_ID"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Post_Belong"" mappingColumnType=""System.Nullable`1[System.Int32]"" sqlType=""int"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Post_Click"" type=""System.Int32"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Post_Click"" mappingColumnType=""System.Int32"" sqlType=""int"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Post_Revert"" type=""System.Int32"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Post_Revert"" mappingColumnType=""System.Int32"" sqlType=""int"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Post_State"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Post_State"" mappingColumnType=""System.String"" sqlType=""nvarchar(20)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Post_LastTime"" type=""System.Nullable`1[System.DateTime]"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Post_LastTime"" mappingColumnType=""System.Nullable`1[System.DateTime]"" sqlType=""datetime"" isPrimaryKey=""false"" isNotNull=""false"" />
  </Properties>
</EntityConfiguration>")]
public class t_Post :
NBear.Common.Entity
 
 {

    // Metadata cache shared by every t_Post instance; GetEntityConfiguration fills it on first
    // use.
    protected static EntityConfiguration _t_PostEntityConfiguration;
    // The embedded configuration marks this column as primary key, not null and read-only, and it
    // is the only value Equals and GetHashCode look at.
    protected int _Post_ID;
    protected int _User_ID;
    protected DateTime _Post_Date;
    protected string _Post_Title;
    protected string _Post_Content;
    protected int _Board_ID;
    // Nullable because the configuration allows the column to be empty. It refers to the Post_ID
    // of another t_Post row.
    protected int? _Post_Belong;
    protected int _Post_Click;
    protected int _Post_Revert;
    protected string _Post_State;
    // Nullable, unlike Post_Date. When the column is NULL, the field keeps null on a fresh
    // instance.
    protected DateTime? _Post_LastTime;
    // Two null references are equal and one null reference is not. Otherwise this defers to
    // Equals, so distinct instances compare equal only when both are attached and have the same
    // Post_ID.
    public static bool operator == (t_Post left,t_Post right)
    {
        return (object)left == null ? (object)right == null : left.Equals(right);
    }

    // Mirror of operator ==: for a null left side it returns true exactly when the right side is
    // not null.
    public static bool operator != (t_Post left,t_Post right)
    {
        return (object)left == null ? (object)right != null : !left.Equals(right);
    }

    
    // The setter does not stop a change even though the configuration marks Post_ID read-only; any
    // such rule rests with the base entity.
    public int Post_ID
    {
        get
        {
            return _Post_ID;
        }
        set
        {
            // OnPropertyChanged receives the old value, so it must run before the field is
            // overwritten. Every setter below follows the same order.
            OnPropertyChanged("Post_ID",_Post_ID, value);
            _Post_ID = value;
        }
    }

    public int User_ID
    {
        get
        {
            return _User_ID;
        }
        set
        {
            OnPropertyChanged("User_ID",_User_ID, value);
            _User_ID = value;
        }
    }

    public DateTime Post_Date
    {
        get
        {
            return _Post_Date;
        }
        set
        {
            OnPropertyChanged("Post_Date",_Post_Date, value);
            _Post_Date = value;
        }
    }

    public string Post_Title
    {
        get
        {
            return _Post_Title;
        }
        set
        {
            OnPropertyChanged("Post_Title",_Post_Title, value);
            _Post_Title = value;
        }
    }

    public string Post_Content
    {
        get
        {
            return _Post_Content;
        }
        set
        {
            OnPropertyChanged("Post_Content",_Post_Content, value);
            _Post_Content = value;
        }
    }

    public int Board_ID
    {
        get
        {
            return _Board_ID;
        }
        set
        {
            OnPropertyChanged("Board_ID",_Board_ID, value);
            _Board_ID = value;
        }
    }

    // The old and new values passed on may both be null, as with Post_LastTime below.
    public int? Post_Belong
    {
        get
        {
            return _Post_Belong;
        }
        set
        {
            OnPropertyChanged("Post_Belong",_Post_Belong, value);
            _Post_Belong = value;
        }
    }

    public int Post_Click
    {
        get
        {
            return _Post_Click;
        }
        set
        {
            OnPropertyChanged("Post_Click",_Post_Click, value);
            _Post_Click = value;
        }
    }

    public int Post_Revert
    {
        get
        {
            return _Post_Revert;
        }
        set
        {
            OnPropertyChanged("Post_Revert",_Post_Revert, value);
            _Post_Revert = value;
        }
    }

    public string Post_State
    {
        get
        {
            return _Post_State;
        }
        set
        {
            OnPropertyChanged("Post_State",_Post_State, value);
            _Post_State = value;
        }
    }

    public DateTime? Post_LastTime
    {
        get
        {
            return _Post_LastTime;
        }
        set
        {
            OnPropertyChanged("Post_LastTime",_Post_LastTime, value);
            _Post_LastTime = value;
        }
    }
    // The first call looks up the configuration by the full type name and stores it in the static
    // field. Later calls return the stored object without a lookup.
    public override EntityConfiguration GetEntityConfiguration()
    {
        if (_t_PostEntityConfiguration == null){_t_PostEntityConfiguration = MetaDataManager.GetEntityConfiguration("SYVIREX.NBearDAL.EntityConvertor.t_Post");}    	return _t_PostEntityConfiguration;
    }
    // The body is empty, so the ReloadQueries(false) call at the end of each SetPropertyValues has
    // no effect in this class.
    public override void ReloadQueries(bool includeLazyLoadQueries)
    {
    }
    // The positions here, Post_ID at 0 through Post_LastTime at 10, must stay in step with the
    // indexes both SetPropertyValues overloads read and with the order of properties in the
    // configuration.
    public override object[] GetPropertyValues()
    {
        return new object[] {_Post_ID, _User_ID, _Post_Date, _Post_Title, _Post_Content, _Board_ID, _Post_Belong, _Post_Click, _Post_Revert, _Post_State, _Post_LastTime};
    }
    // Column indexes are positional. A reader whose columns come in a different order would fill
    // the wrong fields or fail on a type mismatch.
    public override void SetPropertyValues(IDataReader reader)
    {
    	// Each column is checked for DBNull before it is read, and a NULL column leaves its field
    	// unchanged. Dates go through the base GetDateTime helper, and the nullable Post_Belong
    	// and Post_LastTime receive the non-null value read.
    	if (!reader.IsDBNull(0)){_Post_ID = reader.GetInt32(0);}if (!reader.IsDBNull(1)){_User_ID = reader.GetInt32(1);}if (!reader.IsDBNull(2)){_Post_Date = GetDateTime(reader,2);}if (!reader.IsDBNull(3)){_Post_Title = reader.GetString(3);}if (!reader.IsDBNull(4)){_Post_Content = reader.GetString(4);}if (!reader.IsDBNull(5)){_Board_ID = reader.GetInt32(5);}if (!reader.IsDBNull(6)){_Post_Belong = reader.GetInt32(6);}if (!reader.IsDBNull(7)){_Post_Click = reader.GetInt32(7);}if (!reader.IsDBNull(8)){_Post_Revert = reader.GetInt32(8);}if (!reader.IsDBNull(9)){_Post_State = reader.GetString(9);}if (!reader.IsDBNull(10)){_Post_LastTime = GetDateTime(reader,10);}        ReloadQueries(false);
    }
    // DataRow counterpart of the reader overload, with the same column positions and the same rule
    // that a NULL column leaves its field unchanged.
    public override void SetPropertyValues(DataRow row)
    {
    	// Values are unboxed by direct cast, so each column must already hold the exact CLR type.
    	// For example, row[0] must be a boxed int; a long there would throw InvalidCastException.
    	// (int?)row[6] unboxes a boxed int into the nullable field.
    	if (!row.IsNull(0)){_Post_ID = (int)row[0];}if (!row.IsNull(1)){_User_ID = (int)row[1];}if (!row.IsNull(2)){_Post_Date = GetDateTime(row,2);}if (!row.IsNull(3)){_Post_Title = (string)row[3];}if (!row.IsNull(4)){_Post_Content = (string)row[4];}if (!row.IsNull(5)){_Board_ID = (int)row[5];}if (!row.IsNull(6)){_Post_Belong = (int?)row[6];}if (!row.IsNull(7)){_Post_Click = (int)row[7];}if (!row.IsNull(8)){_Post_Revert = (int)row[8];}if (!row.IsNull(9)){_Post_State = (string)row[9];}if (!row.IsNull(10)){_Post_LastTime = GetDateTime(row,10);}        ReloadQueries(false);
    }

    
    // Unaliased column set shared by all callers, used as t_Post._.Post_Title when building
    // conditions or orderings.
    public static __Columns _ = new __Columns();

    // Supplies one PropertyItem per mapped property, named after the property and tied to t_Post's
    // full type name. An instance made with an alias returns items bound to that alias.
    public class __Columns
    {
    	/// <summary>
    	/// Null for the shared instance in _. It is set only through the one-argument constructor,
    	/// which __Alias calls.
    	/// </summary>
    	protected string aliasName;

        
        /// <summary>
        /// These protected items are built once per __Columns instance. Aliased getters reuse their
        /// EntityConfiguration and PropertyConfiguration rather than building them again.
        /// </summary>
        protected PropertyItem _Post_ID = new PropertyItem("Post_ID", "SYVIREX.NBearDAL.EntityConvertor.t_Post");
        
        protected PropertyItem _User_ID = new PropertyItem("User_ID", "SYVIREX.NBearDAL.EntityConvertor.t_Post");
        
        protected PropertyItem _Post_Date = new PropertyItem("Post_Date", "SYVIREX.NBearDAL.EntityConvertor.t_Post");
        
        protected PropertyItem _Post_Title = new PropertyItem("Post_Title", "SYVIREX.NBearDAL.EntityConvertor.t_Post");
        
        protected PropertyItem _Post_Content = new PropertyItem("Post_Content", "SYVIREX.NBearDAL.EntityConvertor.t_Post");
        
        protected PropertyItem _Board_ID = new PropertyItem("Board_ID", "SYVIREX.NBearDAL.EntityConvertor.t_Post");
        
        protected PropertyItem _Post_Belong = new PropertyItem("Post_Belong", "SYVIREX.NBearDAL.EntityConvertor.t_Post");
        
        protected PropertyItem _Post_Click = new PropertyItem("Post_Click", "SYVIREX.NBearDAL.EntityConvertor.t_Post");
        
        protected PropertyItem _Post_Revert = new PropertyItem("Post_Revert", "SYVIREX.NBearDAL.EntityConvertor.t_Post");
        
        protected PropertyItem _Post_State = new PropertyItem("Post_State", "SYVIREX.NBearDAL.EntityConvertor.t_Post");
        
        protected PropertyItem _Post_LastTime = new PropertyItem("Post_LastTime", "SYVIREX.NBearDAL.EntityConvertor.t_Post");
        
        public __Columns() {}
        
        public __Columns(string aliasName)
        {
            this.aliasName = aliasName;
        }

        
        public PropertyItem Post_ID
        {
            get
            {
                // Without an alias, the same prebuilt item is returned on every call.
                if (aliasName == null){ return _Post_ID; }
                else
                {
                    // With an alias, a fresh PropertyItem is created on each access. It copies the
                    // configurations of the unaliased item and adds the alias, for example when
                    // t_Post is joined to itself through Post_Belong.
                    return new PropertyItem("Post_ID", _Post_ID.EntityConfiguration, _Post_ID.PropertyConfiguration, aliasName);
                }
            }
        }
        
        public PropertyItem User_ID
        {
            get
            {
                if (aliasName == null){ return _User_ID; }
                else
                {
                    return new PropertyItem("User_ID", _User_ID.EntityConfiguration, _User_ID.PropertyConfiguration, aliasName);
                }
            }
        }
        
        public PropertyItem Post_Date
        {
            get
            {
                if (aliasName == null){ return _Post_Date; }
                else
                {
                    return new PropertyItem("Post_Date", _Post_Date.EntityConfiguration, _Post_Date.PropertyConfiguration, aliasName);
                }
            }
        }
        
        public PropertyItem Post_Title
        {
            get
            {
                if (aliasName == null){ return _Post_Title; }
                else
                {
                    return new PropertyItem("Post_Title", _Post_Title.EntityConfiguration, _Post_Title.PropertyConfiguration, aliasName);
                }
            }
        }
        
        public PropertyItem Post_Content
        {
            get
            {
                if (aliasName == null){ return _Post_Content; }
                else
                {
                    return new PropertyItem("Post_Content", _Post_Content.EntityConfiguration, _Post_Content.PropertyConfiguration, aliasName);
                }
            }
        }
        
        public PropertyItem Board_ID
        {
            get
            {
                if (aliasName == null){ return _Board_ID; }
                else
                {
                    return new PropertyItem("Board_ID", _Board_ID.EntityConfiguration, _Board_ID.PropertyConfiguration, aliasName);
                }
            }
        }
        
        public PropertyItem Post_Belong
        {
            get
            {
                // All eleven getters follow the same pattern, so a new column needs a protected
                // item and a getter like this one.
                if (aliasName == null){ return _Post_Belong; }
                else
                {
                    return new PropertyItem("Post_Belong", _Post_Belong.EntityConfiguration, _Post_Belong.PropertyConfiguration, aliasName);
                }
            }
        }
        
        public PropertyItem Post_Click
        {
            get
            {
                if (aliasName == null){ return _Post_Click; }
                else
                {
                    return new PropertyItem("Post_Click", _Post_Click.EntityConfiguration, _Post_Click.PropertyConfiguration, aliasName);
                }
            }
        }
        
        public PropertyItem Post_Revert
        {
            get
            {
                if (aliasName == null){ return _Post_Revert; }
                else
                {
                    return new PropertyItem("Post_Revert", _Post_Revert.EntityConfiguration, _Post_Revert.PropertyConfiguration, aliasName);
                }
            }
        }
        
        public PropertyItem Post_State
        {
            get
            {
                if (aliasName == null){ return _Post_State; }
                else
                {
                    return new PropertyItem("Post_State", _Post_State.EntityConfiguration, _Post_State.PropertyConfiguration, aliasName);
                }
            }
        }
        
        public PropertyItem Post_LastTime
        {
            get
            {
                if (aliasName == null){ return _Post_LastTime; }
                else
                {
                    return new PropertyItem("Post_LastTime", _Post_LastTime.EntityConfiguration, _Post_LastTime.PropertyConfiguration, aliasName);
                }
            }
        }
    }


    // Hashes Post_ID, so entities that Equals reports as equal hash alike.
    public override int GetHashCode()
    {
    	// An int hashes to itself, so a post with Post_ID 42 hashes to 42. Two entities that
    	// Equals reports as equal share a Post_ID and therefore a hash.
    	return Post_ID.GetHashCode();
    }

    public override bool Equals(object obj)    
    {
        if (obj == null) return false;
        // Subclasses of t_Post pass this check, which keeps the casts in the return line from
        // throwing.
        if (!typeof(t_Post).IsAssignableFrom(obj.GetType())) return false;
        // obj is typed object here, so this is a reference comparison and does not recurse
        // into the t_Post operator.
        if (this == obj) return true;
        // Both entities must be attached, so a detached post equals only itself even when another
        // post has the same Post_ID.
        return isAttached && ((t_Post)obj).isAttached && Post_ID == ((t_Post)obj).Post_ID;
        
    }

    // Each call returns a new column set tied to aliasName, so one query can refer to t_Post under
    // several names.
    public static __Columns __Alias(string aliasName)
    {
        return new __Columns(aliasName);
    }

}
}
