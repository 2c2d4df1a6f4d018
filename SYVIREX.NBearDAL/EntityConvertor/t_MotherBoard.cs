/*
 * Maps a t_MotherBoard row onto an entity with three scalar columns and one query-backed list,
 * MotherBoard_Board, which holds the t_Board rows whose MotherBoard_ID equals this key. Scalar
 * setters hand old and new values to OnPropertyChanged before storing. The list getter queries on
 * first read unless the list is already loaded, and it never returns null. SetPropertyValues loads
 * columns by position and then calls ReloadQueries(false); GetPropertyValues returns them in the
 * same order. Equality follows MotherBoard_ID for attached instances, and __Columns exposes
 * PropertyItem handles, optionally aliased, for queries.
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
    /// Serializable typed list of t_MotherBoard entities, adding nothing to EntityArrayList.
    /// </summary>
    [Serializable]
    public class t_MotherBoardArrayList : EntityArrayList<t_MotherBoard>
    {
    }

    /// <summary>
    /// Entity Class SYVIREX.NBearDAL.EntityConvertor.t_MotherBoard
    /// </summary>
    [Serializable]
    [EmbeddedEntityConfiguration(@"<?xml version=""1.0"" encoding=""utf-16""?>
<EntityConfiguration xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" name=""SYVIREX.NBearDAL.EntityConvertor.t_MotherBoard"" isReadOnly=""false"" isAutoPreLoad=""false"" isBatchUpdate=""false"" isRelation=""false"" mappingName=""t_MotherBoard"" batchSize=""10"">
  <Properties>
    <Property name=""MotherBoard_ID"" type=""System.Int32"" isInherited=""false"" isReadOnly=""true"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""MotherBoard_ID"" mappingColumnType=""System.Int32"" sqlType=""int"" isPrimaryKey=""true"" isNotNull=""true"" />
    <Property name=""MotherBoard_Name"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""MotherBoard_Name"" mappingColumnType=""System.String"" sqlType=""nvarchar(50)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""MotherBoard_Place"" type=""System.Int32"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""MotherBoard_Place"" mappingColumnType=""System.Int32"" sqlType=""int"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""MotherBoard_Board"" type=""SYVIREX.NBearDAL.EntityConvertor.t_BoardArrayList"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""true"" isQuery=""true"" isFriendKey=""false"" isLazyLoad=""true"" queryWhere=""{MotherBoard_ID} = @MotherBoard_ID"" queryType=""FkQuery"" isRelationKey=""false"" relatedType=""SYVIREX.NBearDAL.EntityConvertor.t_Board"" relatedForeignKey=""MotherBoard_ID"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""MotherBoard_Board"" mappingColumnType=""SYVIREX.NBearDAL.EntityConvertor.t_BoardArrayList"" sqlType=""nvarchar(127)"" isPrimaryKey=""false"" isNotNull=""false"" />
  </Properties>
</EntityConfiguration>")]
    public class t_MotherBoard : NBear.Common.Entity
    {
        
        #region static fields

        // One cached configuration for all instances, filled by the first GetEntityConfiguration
        // call.
        protected static EntityConfiguration _t_MotherBoardEntityConfiguration;
    
        #endregion
        
        #region fields
    
        // Primary key; it feeds Equals, GetHashCode and the @MotherBoard_ID parameter of the board
        // query.
        protected Int32 _MotherBoard_ID;
        
        protected String _MotherBoard_Name;
        
        protected Int32 _MotherBoard_Place;
        
        // Null until the MotherBoard_Board getter, a reload or the setter assigns it.
        protected t_BoardArrayList _MotherBoard_Board;
            
        #endregion
    
        #region Constructors
        
        // The object casts avoid recursing into this operator. Null equals only null; otherwise
        // Equals applies, so two distinct unattached instances with MotherBoard_ID 3 compare
        // unequal.
        public static bool operator == (t_MotherBoard left, t_MotherBoard right)
        {
            return ((object)left == null) ? ((object)right == null) : left.Equals(right);
        }
        
        public static bool operator != (t_MotherBoard left, t_MotherBoard right)
        {
            return !(left == right);
        }
        
        #endregion
        
        #region Public Properties
        public Int32 MotherBoard_ID
        {
            get 
            {
                return _MotherBoard_ID;
            }
            set
            {
                // Reports the change while the field still holds the old value.
                OnPropertyChanged("MotherBoard_ID", _MotherBoard_ID, value);
                _MotherBoard_ID = value;
            }
        }
        public String MotherBoard_Name
        {
            get 
            {
                return _MotherBoard_Name;
            }
            set
            {
                OnPropertyChanged("MotherBoard_Name", _MotherBoard_Name, value);
                _MotherBoard_Name = value;
            }
        }
        public Int32 MotherBoard_Place
        {
            get 
            {
                return _MotherBoard_Place;
            }
            set
            {
                OnPropertyChanged("MotherBoard_Place", _MotherBoard_Place, value);
                _MotherBoard_Place = value;
            }
        }
        public t_BoardArrayList MotherBoard_Board
        {
            get
            {
                // On first read, queries t_Board through the MotherBoard_Board configuration,
                // which matches boards on MotherBoard_ID, and stores the result as a typed list.
                if (!IsQueryPropertyLoaded("MotherBoard_Board"))
                {
                    t_BoardArrayList arrayList = new t_BoardArrayList();
                    arrayList.AddRange((t_Board[])Query(typeof(t_Board), "MotherBoard_Board", this));
                    OnQueryPropertyChanged("MotherBoard_Board", _MotherBoard_Board, arrayList);
                    _MotherBoard_Board = arrayList;
                }
                
                // Fallback so callers always get a list: an empty one with the entity's list event
                // handlers bound.
                if (_MotherBoard_Board == null)
                {
                    t_BoardArrayList arrayList = new t_BoardArrayList();
                    BindArrayListEventHandlers("MotherBoard_Board", arrayList);
                    _MotherBoard_Board = arrayList;
                }
                
                return _MotherBoard_Board;
            }
            set
            {
                // The getter, not the field, supplies the old value, so assigning before the first
                // read runs the board query first.
                OnQueryPropertyChanged("MotherBoard_Board", MotherBoard_Board, value);
                _MotherBoard_Board = value;
            }
        }
            
        #endregion

        #region Entity Methods
        
        /// <summary>
        /// Gets the Configuration of this Entity
        /// </summary>
        public override EntityConfiguration GetEntityConfiguration()
        {
            // Fetched by full type name on first use, then reused.
            if (_t_MotherBoardEntityConfiguration == null)
            {
		        _t_MotherBoardEntityConfiguration = MetaDataManager.GetEntityConfiguration("SYVIREX.NBearDAL.EntityConvertor.t_MotherBoard");
			}
            return _t_MotherBoardEntityConfiguration;
        }
        
        /// <summary>
        /// reload action results in each of the lazy-loaded queries.
        /// </summary>
        public override void ReloadQueries(bool includeLazyLoadQueries)
        {
            // Reloads when lazy queries are requested or the metadata marks this property as not
            // lazy; otherwise loading is left to the getter.
            if (includeLazyLoadQueries || !MetaDataManager.IsLazyLoad("SYVIREX.NBearDAL.EntityConvertor.t_MotherBoard", "MotherBoard_Board"))
            {
                 t_BoardArrayList arrayList = new t_BoardArrayList();
                 arrayList.AddRange((t_Board[])Query(typeof(t_Board), "MotherBoard_Board", this));
                 OnQueryPropertyChanged("MotherBoard_Board", _MotherBoard_Board, arrayList);
                 _MotherBoard_Board = arrayList;
             }
        }
        
        /// <summary>
        /// Get an array containing all the mapped properties of this entity
        /// </summary>
        public override object[] GetPropertyValues()
        {
            // Only the three scalar columns, in the order SetPropertyValues reads them; the board
            // list is left out.
            object[] properties = new object[3];
            properties[0] = _MotherBoard_ID;
            properties[1] = _MotherBoard_Name;
            properties[2] = _MotherBoard_Place;
            return properties;
        }
        
        /// <summary>
        /// Initializes from an IDataReader object
        /// </summary>
        public override void SetPropertyValues(IDataReader reader)
        {
            // Reads columns 0 to 2 by position. A DBNull leaves the field unchanged, so a null
            // MotherBoard_Place keeps 0 on a fresh instance.
            if (!reader.IsDBNull(0)) _MotherBoard_ID = reader.GetInt32(0);
            if (!reader.IsDBNull(1)) _MotherBoard_Name = reader.GetString(1);
            if (!reader.IsDBNull(2)) _MotherBoard_Place = reader.GetInt32(2);
            
            // The reload follows the field reads because the board query uses this entity's key.
            ReloadQueries(false);
        }
            
        /// <summary>
        /// Initializes from a DataRow object
        /// </summary>
        public override void SetPropertyValues(DataRow row)
        {
            // The unboxing casts require the value to be exactly Int32 or String; otherwise
            // InvalidCastException is thrown.
            if (!row.IsNull(0)) _MotherBoard_ID = (Int32)row[0];
            if (!row.IsNull(1)) _MotherBoard_Name = (String)row[1];
            if (!row.IsNull(2)) _MotherBoard_Place = (Int32)row[2];
            
            ReloadQueries(false);
        }
        
        /// <summary>
        /// Gets the hash code
        /// </summary>
        public override int GetHashCode()
        {
            // Hashes the key, so instances that Equals finds equal hash alike.
            return MotherBoard_ID.GetHashCode();
        }
        
        /// <summary>
        /// Overrides the Equals method. The implementation is based on the key.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // Derived types pass this check; unrelated types are unequal.
            if (!typeof(t_MotherBoard).IsAssignableFrom(obj.GetType())) return false;
            // The same reference is equal even for unattached instances.
            if ((object)this == obj) return true;
			// Otherwise both must be attached and share MotherBoard_ID; keys alone do not make
			// unattached instances equal.
			return isAttached && ((t_MotherBoard)obj).isAttached && MotherBoard_ID == ((t_MotherBoard)obj).MotherBoard_ID;
        }

        #endregion
        
        #region Aliases
		
		/// <summary>
        /// Alias of columns
        /// </summary>
		public class __Columns
		{
		    /// <summary>
		    /// Null for _, so the getters return the stored items; __Alias sets it, so each getter
		    /// builds an aliased copy.
		    /// </summary>
		    protected string aliasName;
		    
		    protected PropertyItem _MotherBoard_ID = new PropertyItem("MotherBoard_ID", "SYVIREX.NBearDAL.EntityConvertor.t_MotherBoard");
			
			protected PropertyItem _MotherBoard_Name = new PropertyItem("MotherBoard_Name", "SYVIREX.NBearDAL.EntityConvertor.t_MotherBoard");
			
			protected PropertyItem _MotherBoard_Place = new PropertyItem("MotherBoard_Place", "SYVIREX.NBearDAL.EntityConvertor.t_MotherBoard");
			
			public __Columns()
			{
			}

			public __Columns(string aliasName)
			{
			    this.aliasName = aliasName;
			}

			/// <summary>
			/// With an alias, every read yields a new PropertyItem carrying the stored item's
			/// configurations plus the alias.
			/// </summary>
			public PropertyItem MotherBoard_ID { get { return aliasName == null ? _MotherBoard_ID : new PropertyItem("MotherBoard_ID", _MotherBoard_ID.EntityConfiguration, _MotherBoard_ID.PropertyConfiguration, aliasName); } }
			public PropertyItem MotherBoard_Name { get { return aliasName == null ? _MotherBoard_Name : new PropertyItem("MotherBoard_Name", _MotherBoard_Name.EntityConfiguration, _MotherBoard_Name.PropertyConfiguration, aliasName); } }
			public PropertyItem MotherBoard_Place { get { return aliasName == null ? _MotherBoard_Place : new PropertyItem("MotherBoard_Place", _MotherBoard_Place.EntityConfiguration, _MotherBoard_Place.PropertyConfiguration, aliasName); } }
			
		}

        /// <summary>
        /// Alias
        /// </summary>
        public static __Columns __Alias(string aliasName)
        {
            // A fresh __Columns on each call, each with its own three unaliased items.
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
