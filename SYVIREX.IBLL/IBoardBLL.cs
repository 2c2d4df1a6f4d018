/*
 * Declares the board operations that Default.ashx reaches through BLLFactory.CreateBoardBLL:
 * writes that report success as bool, lookups by ID or name, and whole, per-mother-board and paged
 * lists, plus a count.
 */
using System;
using System.Collections.Generic;
using SYVIREX.Entity;

namespace SYVIREX.IBLL
{
    /// <summary>
    /// 版块业务逻辑接口
    /// </summary>
    public interface IBoardBLL
    {
        bool Add(BoardInfo board);
        bool Remove(int id);
        bool UpdateInformation(BoardInfo board);
        BoardInfo GetByID(int id);
        BoardInfo GetByName(String name);
        IList<BoardInfo> GetAll();
        IList<BoardInfo> GetByMotherBoard(int motherBoardId);
        IList<BoardInfo> GetByPage(int pageNumber, int itemsPerPage);
        IList<BoardInfo> GetByMotherBoardAndPage(int motherBoardId, int pageNumber, int itemsPerPage);
        int GetCount();
    }
}
