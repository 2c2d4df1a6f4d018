/*
 * Board operations are passed on to the data layer: each method gets a new IBoardDAL from
 * DALFactory and calls it, so no state is kept between calls. Before saving, Add and
 * UpdateInformation replace an empty description colour with a default grey, and Add also gives
 * the new board the next display position. The two paging methods load the full list and copy one
 * page out of it in memory.
 */
using System;
using SYVIREX.IBLL;
using SYVIREX.IDAL;
using SYVIREX.Entity;
using SYVIREX.Factory;
using System.Collections.Generic;
    
namespace SYVIREX.SimpleBLL
{
    /// <summary>
    /// 版块业务逻辑实现类(BoardBLL)。
    /// </summary>
    public class BoardBLL: IBoardBLL
    {
        #region IBoardBLL 成员

        public bool Add(BoardInfo board)
        {
            IBoardDAL boardDAL = DALFactory.CreateBoardDAL();
            // Only an exact empty string is replaced; a null colour is passed on to the data layer
            // unchanged.
            if (board.DescriptionColor == "")
            {
                board.DescriptionColor = "#999999";
            }
            // The new board goes one place after the highest current position, for example 6 when
            // the largest Place is 5.
            board.Place = boardDAL.GetMaxPlace() + 1;
            return boardDAL.Insert(board);
        }

        public bool Remove(int id)
        {
            IBoardDAL boardDAL = DALFactory.CreateBoardDAL();
            return boardDAL.Delete(id);
        }

        public bool UpdateInformation(BoardInfo board)
        {
            IBoardDAL boardDAL = DALFactory.CreateBoardDAL();
            // Uses the same default as Add, so clearing the colour in an edit resets it to grey
            // instead of storing an empty value.
            if (board.DescriptionColor == "")
            {
                board.DescriptionColor = "#999999";
            }
            return boardDAL.Update(board);
        }

        public BoardInfo GetByID(int id)
        {
            IBoardDAL boardDAL = DALFactory.CreateBoardDAL();
            return boardDAL.GetByID(id);
        }

        public BoardInfo GetByName(String name)
        {
            IBoardDAL boardDAL = DALFactory.CreateBoardDAL();
            return boardDAL.GetByName(name);
        }

        public IList<BoardInfo> GetAll()
        {
            IBoardDAL boardDAL = DALFactory.CreateBoardDAL();
            return boardDAL.GetAll();
        }

        public IList<BoardInfo> GetByMotherBoard(int motherBoardId)
        {
            IBoardDAL boardDAL = DALFactory.CreateBoardDAL();
            return boardDAL.GetByMotherBoard(motherBoardId);
        }

        public IList<BoardInfo> GetByPage(int pageNumber, int itemsPerPage)
        {
            IBoardDAL boardDAL = DALFactory.CreateBoardDAL();
            IList<BoardInfo> allBoardList = boardDAL.GetAll();
            IList<BoardInfo> newBoardList = new List<BoardInfo>();
            // Pages count from 1: page 2 with 10 per page gives start 10 and end 19, so indexes 10
            // to 19 are copied.
            int start = (pageNumber - 1) * itemsPerPage;
            int end = start + itemsPerPage - 1;
            // The Count test ends the loop early on a short last page, and a page past the end
            // returns an empty list.
            for (int i = start; (i <= end) && (i < allBoardList.Count); i ++)
            {
                newBoardList.Add(allBoardList[i]);
            }
            return newBoardList;
        }

        public IList<BoardInfo> GetByMotherBoardAndPage(int motherBoardId, int pageNumber, int itemsPerPage)
        {
            IBoardDAL boardDAL = DALFactory.CreateBoardDAL();
            IList<BoardInfo> allBoardList = boardDAL.GetByMotherBoard(motherBoardId);
            IList<BoardInfo> newBoardList = new List<BoardInfo>();
            // Same slicing as GetByPage, applied only to the boards under the given mother board.
            int start = (pageNumber - 1) * itemsPerPage;
            int end = start + itemsPerPage - 1;
            for (int i = start; (i <= end) && (i < allBoardList.Count); i ++)
            {
                newBoardList.Add(allBoardList[i]);
            }
            return newBoardList;
        }

        public int GetCount()
        {
            IBoardDAL boardDAL = DALFactory.CreateBoardDAL();
            return boardDAL.GetCount();
        }

        #endregion
    }
}
