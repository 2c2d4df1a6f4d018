/*
 * Maps rows of t_BoardMaster, a relation table whose composite primary key is User_ID plus
 * Board_ID; the embedded configuration also marks each as a relation key to t_User and t_Board.
 * Setters report old and new values to the base entity before storing them. SetPropertyValues
 * fills the fields by column position, and GetPropertyValues returns them in that order. The
 * nested __Columns class supplies PropertyItem handles for queries, optionally under a table
 * alias. Equality and hashing rest on the two keys.
 */
using System;
using System.Data;
using NBear.Common;

 namespace SYVIREX.NBearDAL.EntityConvertor
{
	
[Serializable]
 [EmbeddedEntityConfigurationAttribute(@"<?xml version=""1.0"" encoding=""utf-16""?>
<EntityConfiguration xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" name=""SYVIREX.NBearDAL.EntityConvertor.t_BoardMaster"" isReadOnly=""false"" isAutoPreLoad=""false"" isBatchUpdate=""false"" isRelation=""true"" mappingName=""t_BoardMaster"" batchSize=""10"">
  <Properties>
    <Property name=""User_ID"" type=""System.Int32"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""true"" relatedType=""SYVIREX.NBearDAL.EntityConvertor.t_User"" relatedForeignKey=""User_ID"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""User_ID"" mappingColumnType=""System.Int32"" sqlType=""int"" isPrimaryKey=""true"" isNotNull=""false"" />
    <Property name=""Board_ID"" type=""System.Int32"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""true"" relatedType=""SYVIREX.NBearDAL.EntityConvertor.t_Board"" relatedForeignKey=""Board_ID"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Board_ID"" mappingColumnType=""System.Int32"" sqlType=""int"" isPrimaryKey=""true"" isNotNull=""false"" />
  </Properties>
</EntityConfiguration>")]
public class t_BoardMaster :
NBear.Common.Entity
 
 {

    // Metadata cache shared by every instance, filled on the first GetEntityConfiguration call and
    // returned from then on.
    protected static EntityConfiguration _t_BoardMasterEntityConfiguration;
    protected int _User_ID;
    protected int _Board_ID;
    // Null on both sides counts as equal and null on one side as unequal. Otherwise the result
    // comes from Equals, so two distinct instances match only when both are attached and share
    // both keys.
    public static bool operator == (t_BoardMaster left,t_BoardMaster right)
    {
        return (object)left == null ? (object)right == null : left.Equals(right);
    }

    public static bool operator != (t_BoardMaster left,t_BoardMaster right)
    {
        return (object)left == null ? (object)right != null : !left.Equals(right);
    }



    public int User_ID
    {
        get
        {
            return _User_ID;
        }
        set
        {
            // Called before the assignment because it is handed the old value, which is gone once
            // the field is overwritten.
            OnPropertyChanged("User_ID",_User_ID, value);
            _User_ID = value;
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
    public override EntityConfiguration GetEntityConfiguration()
    {
        if (_t_BoardMasterEntityConfiguration == null){_t_BoardMasterEntityConfiguration = MetaDataManager.GetEntityConfiguration("SYVIREX.NBearDAL.EntityConvertor.t_BoardMaster");}    	return _t_BoardMasterEntityConfiguration;
    }
    public override void ReloadQueries(bool includeLazyLoadQueries)
    {
    }
    // The order here, User_ID then Board_ID, matches the column positions that both
    // SetPropertyValues overloads read.
    public override object[] GetPropertyValues()
    {
        return new object[] {_User_ID, _Board_ID};
    }
    public override void SetPropertyValues(IDataReader reader)
    {
    	// A NULL column leaves its field untouched: 0 on a fresh instance, the earlier value on a
    	// reused one.
    	if (!reader.IsDBNull(0)){_User_ID = reader.GetInt32(0);}if (!reader.IsDBNull(1)){_Board_ID = reader.GetInt32(1);}        ReloadQueries(false);
    }
    public override void SetPropertyValues(DataRow row)
    {
    	if (!row.IsNull(0)){_User_ID = (int)row[0];}if (!row.IsNull(1)){_Board_ID = (int)row[1];}        ReloadQueries(false);
    }

    
    // Shared unaliased column set, reached in queries as t_BoardMaster._.User_ID or
    // t_BoardMaster._.Board_ID.
    public static __Columns _ = new __Columns();

    public class __Columns
    {
    	protected string aliasName;

        
        protected PropertyItem _User_ID = new PropertyItem("User_ID", "SYVIREX.NBearDAL.EntityConvertor.t_BoardMaster");
        
        protected PropertyItem _Board_ID = new PropertyItem("Board_ID", "SYVIREX.NBearDAL.EntityConvertor.t_BoardMaster");
        
        public __Columns() {}
        
        public __Columns(string aliasName)
        {
            this.aliasName = aliasName;
        }

        
        public PropertyItem User_ID
        {
            get
            {
                // With no alias, the prebuilt item is returned. With an alias, each call builds a
                // new item from the same configurations plus that alias.
                if (aliasName == null){ return _User_ID; }
                else
                {
                    return new PropertyItem("User_ID", _User_ID.EntityConfiguration, _User_ID.PropertyConfiguration, aliasName);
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
    }


    // Hashes the composite key, so entities that Equals finds equal hash alike.
    public override int GetHashCode()
    {
    	// An int hashes to its own value, so User_ID 3 with Board_ID 5 gives 3 ^ 5 = 6.
    	return User_ID.GetHashCode() ^ Board_ID.GetHashCode();
    }

    public override bool Equals(object obj)    
    {
        if (obj == null) return false;
        // This test also passes for subclasses of t_BoardMaster, so the cast in the return line
        // cannot fail.
        if (!typeof(t_BoardMaster).IsAssignableFrom(obj.GetType())) return false;
        // obj is typed object here, so this is a reference comparison and does not recurse
        // into the t_BoardMaster operator.
        if (this == obj) return true;
        // An entity that is not attached equals only itself, even when its keys match another
        // entity's.
        return isAttached && ((t_BoardMaster)obj).isAttached && User_ID == ((t_BoardMaster)obj).User_ID && Board_ID == ((t_BoardMaster)obj).Board_ID;
        
    }

    public static __Columns __Alias(string aliasName)
    {
        return new __Columns(aliasName);
    }

}
}
