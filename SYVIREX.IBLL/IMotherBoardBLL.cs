/*
 * Declares the mother-board operations Default.ashx uses through BLLFactory: writes reporting
 * success as bool, lookups by ID or name, full and paged lists, and a count.
 */
using System;
using System.Collections.Generic;
using SYVIREX.Entity;

namespace SYVIREX.IBLL
{
    /// <summary>
    /// 母版块业务逻辑接口
    /// </summary>
    public interface IMotherBoardBLL
    {
        bool Add(MotherBoardInfo motherBoard);
        bool Remove(int id);
        bool UpdateInformation(MotherBoardInfo motherBoard);
        MotherBoardInfo GetByID(int id);
        IList<MotherBoardInfo> GetAll();
        IList<MotherBoardInfo> GetByPage(int pageNumber, int itemsPerPage);
        MotherBoardInfo GetByName(String name);
        int GetCount();
    }
}
