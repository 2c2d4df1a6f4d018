/*
 * Data-access contract for mother boards: insert, delete and update reporting success, lookups by
 * ID or name, a full list, GetMaxPlace and a count.
 */
using System.Collections.Generic;
using SYVIREX.Entity;

namespace SYVIREX.IDAL
{
    /// <summary>
    /// 主版块数据操作接口
    /// </summary>
    public interface IMotherBoardDAL
    {
        bool Insert(MotherBoardInfo motherBoard);
        bool Delete(int id);
        bool Update(MotherBoardInfo motherBoard);
        MotherBoardInfo GetByID(int id);
        MotherBoardInfo GetByName(string name);
        IList<MotherBoardInfo> GetAll();
        int GetMaxPlace();
        int GetCount();
    }
}
