/*
 * Data-access contract for boards: insert, delete and update reporting success, lookups by ID or
 * name, full and per-mother-board lists, GetMaxPlace and a count.
 */
using System.Collections.Generic;
using SYVIREX.Entity;

namespace SYVIREX.IDAL
{
    /// <summary>
    /// 版块数据操作接口
    /// </summary>
    public interface IBoardDAL
    {
        bool Insert(BoardInfo board);
        bool Delete(int id);
        bool Update(BoardInfo board);
        BoardInfo GetByID(int id);
        BoardInfo GetByName(string name);
        IList<BoardInfo> GetAll();
        IList<BoardInfo> GetByMotherBoard(int motherBoardId);
        int GetMaxPlace();
        int GetCount();
    }
}
