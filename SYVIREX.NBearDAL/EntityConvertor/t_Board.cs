/*
 * Maps one t_Board row onto an entity with six scalar columns and two lists filled by queries.
 * Board_User holds t_User rows linked many-to-many through t_BoardMaster, and Board_Post holds the
 * t_Post rows whose Board_ID matches this key. Scalar setters pass old and new values to
 * OnPropertyChanged before storing, and the list getters run their query on first read unless it
 * is already loaded. SetPropertyValues fills the fields by column position and then calls
 * ReloadQueries(false); GetPropertyValues returns the same columns in the same order. Equality
 * follows Board_ID for attached instances, and __Columns builds PropertyItem handles for queries,
 * optionally under an alias.
 */
#pragma warning disable 1591
using System;
using System.Data;
using System.Collections.Generic;
using System.Reflection;
using NBear.Common;

namespace SYVIREX.NBearDAL.EntityConvertor
{
    /// <summary>
    /// Serializable typed list of t_Board entities that adds nothing to EntityArrayList;
    /// t_MotherBoard.MotherBoard_Board returns this type.
    /// </summary>
    [Serializable]
    public class t_BoardArrayList : EntityArrayList<t_Board>
    {
    }

    /// <summary>
    /// Entity Class SYVIREX.NBearDAL.EntityConvertor.t_Board
    /// </summary>
    [Serializable]
    [EmbeddedEntityConfiguration(@"<?xml version=""1.0"" encoding=""utf-16""?>
<EntityConfiguration xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" name=""SYVIREX.NBearDAL.EntityConvertor.t_Board"" isReadOnly=""false"" isAutoPreLoad=""false"" isBatchUpdate=""false"" isRelation=""false"" mappingName=""t_Board"" batchSize=""10"">
  <Properties>
    <Property name=""Board_ID"" type=""System.Int32"" isInherited=""false"" isReadOnly=""true"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Board_ID"" mappingColumnType=""System.Int32"" sqlType=""int"" isPrimaryKey=""true"" isNotNull=""true"" />
    <Property name=""Board_Name"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Board_Name"" mappingColumnType=""System.String"" sqlType=""nvarchar(50)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Board_Place"" type=""System.Int32"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Board_Place"" mappingColumnType=""System.Int32"" sqlType=""int"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""MotherBoard_ID"" type=""System.Int32"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""true"" isLazyLoad=""false"" isRelationKey=""false"" relatedType=""SYVIREX.NBearDAL.EntityConvertor.t_MotherBoard"" relatedForeignKey=""MotherBoard_ID"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""MotherBoard_ID"" mappingColumnType=""System.Int32"" sqlType=""int"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Board_Description"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Board_Description"" mappingColumnType=""System.String"" sqlType=""nvarchar(200)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Board_DescriptionColor"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Board_DescriptionColor"" mappingColumnType=""System.String"" sqlType=""nvarchar(20)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Board_User"" type=""SYVIREX.NBearDAL.EntityConvertor.t_UserArrayList"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""true"" isFriendKey=""false"" isLazyLoad=""true"" queryType=""ManyToManyQuery"" isRelationKey=""false"" relatedType=""SYVIREX.NBearDAL.EntityConvertor.t_User"" relationType=""SYVIREX.NBearDAL.EntityConvertor.t_BoardMaster"" relatedForeignKey=""User_ID"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Board_User"" mappingColumnType=""SYVIREX.NBearDAL.EntityConvertor.t_UserArrayList"" sqlType=""nvarchar(127)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Board_Post"" type=""SYVIREX.NBearDAL.EntityConvertor.t_PostArrayList"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""true"" isQuery=""true"" isFriendKey=""false"" isLazyLoad=""true"" queryWhere=""{Board_ID} = @Board_ID"" queryType=""FkQuery"" isRelationKey=""false"" relatedType=""SYVIREX.NBearDAL.EntityConvertor.t_Post"" relatedForeignKey=""Board_ID"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Board_Post"" mappingColumnType=""SYVIREX.NBearDAL.EntityConvertor.t_PostArrayList"" sqlType=""nvarchar(127)"" isPrimaryKey=""false"" isNotNull=""false"" />
  </Properties>
</EntityConfiguration>")]
    public class t_Board : NBear.Common.Entity
    {
        
        #region static fields

        // Shared by every t_Board instance; it stays null until the first GetEntityConfiguration
        // call fills it, and is reused after that.
        protected static EntityConfiguration _t_BoardEntityConfiguration;
    
        #endregion
        
        #region fields
    
        // Primary key; Equals, GetHashCode and the Board_Post query, which matches on @Board_ID,
        // all rely on it.
        protected Int32 _Board_ID;
        
        protected String _Board_Name;
        
        protected Int32 _Board_Place;
        
        // Key of a t_MotherBoard row; the board query on that entity matches boards on this value.
        protected Int32 _MotherBoard_ID;
        
        protected String _Board_Description;
        
        protected String _Board_DescriptionColor;
        
        // Holds the last loaded or assigned user list and may be null until the Board_User getter
        // first runs.
        protected t_UserArrayList _Board_User;
        
        // Same role as _Board_User, for the post list.
        protected t_PostArrayList _Board_Post;
            
        #endregion
    
        #region Constructors
        
        // The casts to object keep the null checks from calling this operator again. Two nulls are
        // equal, and null against non-null is not; otherwise Equals decides. So two distinct
        // unattached boards that both hold Board_ID 5 compare unequal.
        public static bool operator == (t_Board left, t_Board right)
        {
            return ((object)left == null) ? ((object)right == null) : left.Equals(right);
        }
        
        public static bool operator != (t_Board left, t_Board right)
        {
            // Defined through == so the two operators always agree.
            return !(left == right);
        }
        
        #endregion
        
        #region Public Properties
        public Int32 Board_ID
        {
            get 
            {
                return _Board_ID;
            }
            set
            {
                // OnPropertyChanged runs while the field still holds the old value; swapping these
                // two lines would report the new value as both old and new.
                OnPropertyChanged("Board_ID", _Board_ID, value);
                _Board_ID = value;
            }
        }
        public String Board_Name
        {
            get 
            {
                return _Board_Name;
            }
            set
            {
                OnPropertyChanged("Board_Name", _Board_Name, value);
                _Board_Name = value;
            }
        }
        public Int32 Board_Place
        {
            get 
            {
                return _Board_Place;
            }
            set
            {
                OnPropertyChanged("Board_Place", _Board_Place, value);
                _Board_Place = value;
            }
        }
        public Int32 MotherBoard_ID
        {
            get 
            {
                return _MotherBoard_ID;
            }
            set
            {
                OnPropertyChanged("MotherBoard_ID", _MotherBoard_ID, value);
                _MotherBoard_ID = value;
            }
        }
        public String Board_Description
        {
            get 
            {
                return _Board_Description;
            }
            set
            {
                OnPropertyChanged("Board_Description", _Board_Description, value);
                _Board_Description = value;
            }
        }
        public String Board_DescriptionColor
        {
            get 
            {
                return _Board_DescriptionColor;
            }
            set
            {
                OnPropertyChanged("Board_DescriptionColor", _Board_DescriptionColor, value);
                _Board_DescriptionColor = value;
            }
        }
        public t_UserArrayList Board_User
        {
            get
            {
                // On first read, fetch the users linked through t_BoardMaster, wrap them in a
                // typed list, and report the swap from the old field value.
                if (!IsQueryPropertyLoaded("Board_User"))
                {
                    t_UserArrayList arrayList = new t_UserArrayList();
                    // The cast succeeds only if Query's result is a t_User[].
                    arrayList.AddRange((t_User[])Query(typeof(t_User), "Board_User", this));
                    OnQueryPropertyChanged("Board_User", _Board_User, arrayList);
                    _Board_User = arrayList;
                }
                
                // Covers a query property that was already marked loaded while the field was still
                // null. An empty list with the entity's list event handlers bound is stored, so
                // this getter never returns null.
                if (_Board_User == null)
                {
                    t_UserArrayList arrayList = new t_UserArrayList();
                    BindArrayListEventHandlers("Board_User", arrayList);
                    _Board_User = arrayList;
                }
                
                return _Board_User;
            }
            set
            {
                // Reading Board_User rather than the field makes the loaded list the reported old
                // value. Assigning before the first read therefore runs the user query first.
                OnQueryPropertyChanged("Board_User", Board_User, value);
                _Board_User = value;
            }
        }
        public t_PostArrayList Board_Post
        {
            get
            {
                // Same lazy path as Board_User; the query selects t_Post rows whose Board_ID
                // equals this board's key.
                if (!IsQueryPropertyLoaded("Board_Post"))
                {
                    t_PostArrayList arrayList = new t_PostArrayList();
                    arrayList.AddRange((t_Post[])Query(typeof(t_Post), "Board_Post", this));
                    OnQueryPropertyChanged("Board_Post", _Board_Post, arrayList);
                    _Board_Post = arrayList;
                }
                
                // Same empty-list fallback as Board_User.
                if (_Board_Post == null)
                {
                    t_PostArrayList arrayList = new t_PostArrayList();
                    BindArrayListEventHandlers("Board_Post", arrayList);
                    _Board_Post = arrayList;
                }
                
                return _Board_Post;
            }
            set
            {
                // As with Board_User, reading the property may run the post query before the new
                // list replaces it.
                OnQueryPropertyChanged("Board_Post", Board_Post, value);
                _Board_Post = value;
            }
        }
            
        #endregion

        #region Entity Methods
        
        /// <summary>
        /// Gets the Configuration of this Entity
        /// </summary>
        public override EntityConfiguration GetEntityConfiguration()
        {
            // Looked up by full type name once; later calls reuse the cached static value.
            if (_t_BoardEntityConfiguration == null)
            {
		        _t_BoardEntityConfiguration = MetaDataManager.GetEntityConfiguration("SYVIREX.NBearDAL.EntityConvertor.t_Board");
			}
            return _t_BoardEntityConfiguration;
        }
        
        /// <summary>
        /// reload action results in each of the lazy-loaded queries.
        /// </summary>
        public override void ReloadQueries(bool includeLazyLoadQueries)
        {
            // A query reloads when the caller asks for lazy queries too, or when the metadata says
            // the property is not lazy. When includeLazyLoadQueries is false, a lazy property is
            // left for its getter to fetch on first read.
            if (includeLazyLoadQueries || !MetaDataManager.IsLazyLoad("SYVIREX.NBearDAL.EntityConvertor.t_Board", "Board_User"))
            {
                 t_UserArrayList arrayList = new t_UserArrayList();
                 arrayList.AddRange((t_User[])Query(typeof(t_User), "Board_User", this));
                 // The old field value and the new list both go to OnQueryPropertyChanged before
                 // the field is overwritten.
                 OnQueryPropertyChanged("Board_User", _Board_User, arrayList);
                 _Board_User = arrayList;
			}
            // Board_Post follows the same rule independently, so one list may reload while the
            // other does not.
            if (includeLazyLoadQueries || !MetaDataManager.IsLazyLoad("SYVIREX.NBearDAL.EntityConvertor.t_Board", "Board_Post"))
            {
                 t_PostArrayList arrayList = new t_PostArrayList();
                 arrayList.AddRange((t_Post[])Query(typeof(t_Post), "Board_Post", this));
                 OnQueryPropertyChanged("Board_Post", _Board_Post, arrayList);
                 _Board_Post = arrayList;
             }
        }
        
        /// <summary>
        /// Get an array containing all the mapped properties of this entity
        /// </summary>
        public override object[] GetPropertyValues()
        {
            // Six slots for the six mapped columns; the two lists are left out. The index order
            // must match the positions SetPropertyValues reads.
            object[] properties = new object[6];
            properties[0] = _Board_ID;
            properties[1] = _Board_Name;
            properties[2] = _Board_Place;
            properties[3] = _MotherBoard_ID;
            properties[4] = _Board_Description;
            properties[5] = _Board_DescriptionColor;
            return properties;
        }
        
        /// <summary>
        /// Initializes from an IDataReader object
        /// </summary>
        public override void SetPropertyValues(IDataReader reader)
        {
            // Columns are read by position 0 to 5, so the source must supply them in this order. A
            // DBNull leaves the field unchanged, so a null Board_Place keeps 0 on a fresh
            // instance. GetInt32 or GetString throws if the column holds another type.
            if (!reader.IsDBNull(0)) _Board_ID = reader.GetInt32(0);
            if (!reader.IsDBNull(1)) _Board_Name = reader.GetString(1);
            if (!reader.IsDBNull(2)) _Board_Place = reader.GetInt32(2);
            if (!reader.IsDBNull(3)) _MotherBoard_ID = reader.GetInt32(3);
            if (!reader.IsDBNull(4)) _Board_Description = reader.GetString(4);
            if (!reader.IsDBNull(5)) _Board_DescriptionColor = reader.GetString(5);
            
            // Runs only the non-lazy queries, after the key they depend on has been set.
            ReloadQueries(false);
        }
            
        /// <summary>
        /// Initializes from a DataRow object
        /// </summary>
        public override void SetPropertyValues(DataRow row)
        {
            // Same positional mapping as the reader overload. The unboxing casts need the value to
            // be exactly Int32 or String, so an Int64 column, for example, throws
            // InvalidCastException.
            if (!row.IsNull(0)) _Board_ID = (Int32)row[0];
            if (!row.IsNull(1)) _Board_Name = (String)row[1];
            if (!row.IsNull(2)) _Board_Place = (Int32)row[2];
            if (!row.IsNull(3)) _MotherBoard_ID = (Int32)row[3];
            if (!row.IsNull(4)) _Board_Description = (String)row[4];
            if (!row.IsNull(5)) _Board_DescriptionColor = (String)row[5];
            
            // Same reload as the reader overload, after the key is in place.
            ReloadQueries(false);
        }
        
        /// <summary>
        /// Gets the hash code
        /// </summary>
        public override int GetHashCode()
        {
            // Key-based, so equal attached boards hash alike in hashed collections.
            return Board_ID.GetHashCode();
        }
        
        /// <summary>
        /// Overrides the Equals method. The implementation is based on the key.
        /// </summary>
        public override bool Equals(object obj)
        {
            // The checks run in this order: null, then type, then identity, then key.
            if (obj == null) return false;
            // Accepts t_Board or any type derived from it; anything else is unequal.
            if (!typeof(t_Board).IsAssignableFrom(obj.GetType())) return false;
            // The same instance equals itself even when it is not attached.
            if ((object)this == obj) return true;
			// Distinct instances match only when both are attached and share Board_ID. If either
			// is unattached, they are unequal whatever their keys.
			return isAttached && ((t_Board)obj).isAttached && Board_ID == ((t_Board)obj).Board_ID;
        }

        #endregion
        
        #region Aliases
		
		/// <summary>
        /// Alias of columns
        /// </summary>
		public class __Columns
		{
		    /// <summary>
		    /// Null in the shared instance _; when set, every column getter returns a new
		    /// PropertyItem tagged with this alias.
		    /// </summary>
		    protected string aliasName;
		    
		    /// <summary>
		    /// Built per __Columns instance, so each __Alias call also constructs these six
		    /// unaliased items.
		    /// </summary>
		    protected PropertyItem _Board_ID = new PropertyItem("Board_ID", "SYVIREX.NBearDAL.EntityConvertor.t_Board");
			
			protected PropertyItem _Board_Name = new PropertyItem("Board_Name", "SYVIREX.NBearDAL.EntityConvertor.t_Board");
			
			protected PropertyItem _Board_Place = new PropertyItem("Board_Place", "SYVIREX.NBearDAL.EntityConvertor.t_Board");
			
			protected PropertyItem _MotherBoard_ID = new PropertyItem("MotherBoard_ID", "SYVIREX.NBearDAL.EntityConvertor.t_Board");
			
			protected PropertyItem _Board_Description = new PropertyItem("Board_Description", "SYVIREX.NBearDAL.EntityConvertor.t_Board");
			
			protected PropertyItem _Board_DescriptionColor = new PropertyItem("Board_DescriptionColor", "SYVIREX.NBearDAL.EntityConvertor.t_Board");
			
			public __Columns()
			{
			}

			public __Columns(string aliasName)
			{
			    this.aliasName = aliasName;
			}

			/// <summary>
			/// With no alias, the stored item is returned. With an alias, a fresh PropertyItem
			/// reuses the stored item's entity and property configuration and adds the alias, so
			/// each read allocates a new object.
			/// </summary>
			public PropertyItem Board_ID { get { return aliasName == null ? _Board_ID : new PropertyItem("Board_ID", _Board_ID.EntityConfiguration, _Board_ID.PropertyConfiguration, aliasName); } }
			public PropertyItem Board_Name { get { return aliasName == null ? _Board_Name : new PropertyItem("Board_Name", _Board_Name.EntityConfiguration, _Board_Name.PropertyConfiguration, aliasName); } }
			public PropertyItem Board_Place { get { return aliasName == null ? _Board_Place : new PropertyItem("Board_Place", _Board_Place.EntityConfiguration, _Board_Place.PropertyConfiguration, aliasName); } }
			public PropertyItem MotherBoard_ID { get { return aliasName == null ? _MotherBoard_ID : new PropertyItem("MotherBoard_ID", _MotherBoard_ID.EntityConfiguration, _MotherBoard_ID.PropertyConfiguration, aliasName); } }
			public PropertyItem Board_Description { get { return aliasName == null ? _Board_Description : new PropertyItem("Board_Description", _Board_Description.EntityConfiguration, _Board_Description.PropertyConfiguration, aliasName); } }
			public PropertyItem Board_DescriptionColor { get { return aliasName == null ? _Board_DescriptionColor : new PropertyItem("Board_DescriptionColor", _Board_DescriptionColor.EntityConfiguration, _Board_DescriptionColor.PropertyConfiguration, aliasName); } }
			
		}

        /// <summary>
        /// Alias
        /// </summary>
        public static __Columns __Alias(string aliasName)
        {
            // Returns a new __Columns on each call; passing null yields one that behaves like _.
            return new __Columns(aliasName);
        }

		/// <summary>
        /// Get Columns
        /// </summary>
		public static __Columns _ = new __Columns();

        #endregion
    }
}
#pragma warning restore 1591
