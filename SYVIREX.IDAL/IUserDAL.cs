/*
 * Data-access contract for users: insert, delete, update, lookup by ID, and lists and counts by
 * status; it has no lookup by name.
 */
using System.Collections.Generic;
using SYVIREX.Entity;

namespace SYVIREX.IDAL
{
    /// <summary>
    /// 用户数据操作接口
    /// </summary>
    public interface IUserDAL
    {
        bool Insert(UserInfo user);
        bool Delete(int id);
        bool Update(UserInfo user);
        UserInfo GetByID(int id);
        IList<UserInfo> GetByStatus(string status);
        int GetCount();
        int GetCountByStatus(string status);
    }
}
