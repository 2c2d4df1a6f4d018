/*
 * Declares user operations: registration, removal and update reporting success, lookups by ID or
 * name, Login by name and password, and status-filtered paging and counting.
 */
using System;
using System.Collections.Generic;
using SYVIREX.Entity;

namespace SYVIREX.IBLL
{
    /// <summary>
    /// 用户业务逻辑接口
    /// </summary>
    public interface IUserBLL
    {
        bool Register(UserInfo user);
        bool Remove(int id);
        bool UpdateInformation(UserInfo user);
        UserInfo GetByID(int id);
        UserInfo GetByName(String name);
        UserInfo Login(String name, String password);
        IList<UserInfo> GetByStatusAndPage(String status, int pageNumber, int itemsPerPage);
        int GetCount(String status);
    }
}
