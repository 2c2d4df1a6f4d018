/*
 * Implements IUserDAL over the t_User table with NBear, converting through UserConvertor. Inserts,
 * deletes and updates each run in their own transaction that commits on success, or rolls back and
 * returns false on any exception. Update also writes the user's name and password to the matching
 * t_Login row in that same transaction, so profile and login data change together. Reads return
 * null or an empty list when nothing matches, and each method sets the default database before
 * using Gateway.Default.
 */
using System;
using System.Collections.Generic;
using SYVIREX.IDAL;
using SYVIREX.Entity;
using SYVIREX.NBearDAL.EntityConvertor;

namespace SYVIREX.NBearDAL {
  /// <summary>
  /// NBear DAL:用户数据操作类
  /// </summary>
  public class UserDAL : IUserDAL{

        /// <summary>
        /// 插入用户资料
        /// </summary>
        /// <param name="user">user实体</param>
        /// <returns>插入是否成功</returns>
        public bool Insert(UserInfo user) 
        {
            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");
            // Conversion runs before the transaction, so an exception from it reaches the caller
            // rather than becoming false.
            t_User t_user = UserConvertor.EntityToNBear(user);
            System.Data.Common.DbTransaction t = NBear.Data.Gateway.Default.BeginTransaction();
            try
            {
                NBear.Data.Gateway.Default.Save<t_User>(t_user, t);
                t.Commit();
                return true;
            }
            catch
            {
                // The exception is discarded after rollback, so callers see only false.
                t.Rollback();
                return false;
            }
            finally 
            {
                NBear.Data.Gateway.Default.CloseTransaction(t);
            }
        }
        /// <summary>
        /// 删除用户资料
        /// </summary>
        /// <param name="id">用户的ID</param>
        /// <returns>删除是否成功</returns>
        public bool Delete(int id)
        {
            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");
            System.Data.Common.DbTransaction t = NBear.Data.Gateway.Default.BeginTransaction();
            try
            {
                // Only the t_User row whose key is id is removed within this transaction.
                NBear.Data.Gateway.Default.Delete<t_User>(t, id);
                t.Commit();
                return true;
            }
            catch
            {
                t.Rollback();
                return false;
            }
            finally
            {
                NBear.Data.Gateway.Default.CloseTransaction(t);
            }

        }
        /// <summary>
        /// 更新用户资料
        /// </summary>
        /// <param name="user">user实体</param>
        /// <returns>更新是否成功</returns>
        public bool Update(UserInfo user)
        {
            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");
            t_User t_user = UserConvertor.EntityToNBear(user);
            //需要自动更新的字段设置
            NBear.Common.PropertyItem[] properties = new NBear.Common.PropertyItem[] {
                    new NBear.Common.PropertyItem("User_Age"),
                    new NBear.Common.PropertyItem("User_Date"),
                    new NBear.Common.PropertyItem("User_Email"),
                    new NBear.Common.PropertyItem("User_From"),
                    new NBear.Common.PropertyItem("User_Point"),
                    new NBear.Common.PropertyItem("User_QQ"),
                    new NBear.Common.PropertyItem("User_RealName"),
                    new NBear.Common.PropertyItem("User_Sex"),
                    new NBear.Common.PropertyItem("User_Sign"),
                    new NBear.Common.PropertyItem("User_State"),
                    new NBear.Common.PropertyItem("User_Status"),
                   new NBear.Common.PropertyItem("User_Tel")
            };
            // This list is kept in step with properties: twelve names and twelve values matched by
            // position, so User_Age receives the first value and User_Tel the last. User_ID and
            // User_Name are absent from this list; the name is written to t_Login below.
            object[] PropertyValues = new object[] {
                    t_user.User_Age,
                    t_user.User_Date,
                    t_user.User_Email,
                    t_user.User_From,
                    t_user.User_Point,
                    t_user.User_QQ,
                    t_user.User_RealName,
                    t_user.User_Sex,
                    t_user.User_Sign,
                    t_user.User_State,
                    t_user.User_Status,
                    t_user.User_Tel
            };
            //需要自动更新的关联表中的字段设置
            NBear.Common.PropertyItem[] maintainProperty = new NBear.Common.PropertyItem[] {
                    new NBear.Common.PropertyItem("User_Name"),
                    new NBear.Common.PropertyItem("User_Password")
            };
            // Name and password are read through User_Login on the converted entity before the
            // transaction opens, so if reading them throws, the exception propagates instead of
            // returning false.
            object[] maintainPropertyValues = new object[] {
                    t_user.User_Login.User_Name,
                    t_user.User_Login.User_Password,
            };
            System.Data.Common.DbTransaction t = NBear.Data.Gateway.Default.BeginTransaction();
            try
            {
                // Both updates share transaction t. If the t_Login update fails after the t_User
                // update succeeded, the rollback undoes the t_User change too, keeping the two
                // tables consistent.
                NBear.Data.Gateway.Default.Update<t_User>(properties, PropertyValues, t_User._.User_ID == user.ID, t);
                // The login row is found by the same user.ID, so t_Login.User_ID must equal the
                // user's t_User.User_ID.
                NBear.Data.Gateway.Default.Update<t_Login>(maintainProperty, maintainPropertyValues, t_Login._.User_ID == user.ID, t);
                t.Commit();
                return true;
            }
            catch
            {
                t.Rollback();
                return false;
            }
            finally
            {
                NBear.Data.Gateway.Default.CloseTransaction(t);
            }
        }
        /// <summary>
        /// 获得用户资料
        /// </summary>
        /// <param name="id">用户的ID</param>
        /// <returns>用户实体</returns>
        public UserInfo GetByID(int id)
        {
            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");
            t_User tUser = NBear.Data.Gateway.Default.Find<t_User>(t_User._.User_ID == id);
            // An unknown ID gives null.
            if (tUser == null) return null;
            return UserConvertor.NBearToEntity(tUser);
        }
        /// <summary>
        /// 根据用户状态获得用户集合
        /// </summary>
        /// <param name="status">状态</param>
        /// <returns>用户集合</returns>
        public IList<UserInfo> GetByStatus(string status)
        {
            IList<UserInfo> listUser = new List<UserInfo>();
            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");
            // This is an exact match on User_Status, with the highest User_ID first. If no user
            // matches, the result is an empty list, not null.
            t_User[] arrTUser = NBear.Data.Gateway.Default.FindArray<t_User>(t_User._.User_Status==status,t_User._.User_ID.Desc);
            foreach (t_User t_user in arrTUser) {
                listUser.Add(UserConvertor.NBearToEntity(t_user));
            }
            return listUser;
        }
        /// <summary>
        /// 获得所有用户记录数
        /// </summary>
        /// <returns>记录数</returns>
        public int GetCount()
        {
            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");
            // Passing null as the condition counts every user row.
            return NBear.Data.Gateway.Default.Count<t_User>(null);
        }
        /// <summary>
        /// 获得特定状态的用户记录数
        /// </summary>
        /// <param name="status">状态</param>
        /// <returns>记录数</returns>
        public int GetCountByStatus(string status)
        {
            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");
        // Uses the same exact User_Status match as GetByStatus, so it equals that list's length.
        return NBear.Data.Gateway.Default.Count<t_User>(t_User._.User_Status == status);
        }
    }
}
