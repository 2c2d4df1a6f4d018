/*
 * Mother-board operations are passed on to an IMotherBoardDAL that each method gets anew from
 * DALFactory, so calls share no state. Add puts the new mother board after the highest existing
 * position, and GetByPage loads every mother board through GetAll and slices one page in memory.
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
    /// 母版块业务逻辑实现类(MotherBoardBLL)。
    /// </summary>
    public class MotherBoardBLL: IMotherBoardBLL
    {
        #region IMotherBoardBLL 成员

        public bool Add(MotherBoardInfo motherBoard)
        {
            IMotherBoardDAL motherBoardDAL = DALFactory.CreateMotherBoardDAL();
            // For example, a largest Place of 3 gives the new mother board Place 4. The value is
            // read and then written in two separate calls.
            motherBoard.Place = motherBoardDAL.GetMaxPlace() + 1;
            return motherBoardDAL.Insert(motherBoard);
        }

        public bool Remove(int id)
        {
            IMotherBoardDAL motherBoardDAL = DALFactory.CreateMotherBoardDAL();
            return motherBoardDAL.Delete(id);
        }

        public bool UpdateInformation(MotherBoardInfo motherBoard)
        {
            IMotherBoardDAL motherBoardDAL = DALFactory.CreateMotherBoardDAL();
            // Unlike the board version, no field is defaulted here, so the entity is saved exactly
            // as passed in.
            return motherBoardDAL.Update(motherBoard);
        }

        public MotherBoardInfo GetByID(int id)
        {
            IMotherBoardDAL motherBoardDAL = DALFactory.CreateMotherBoardDAL();
            return motherBoardDAL.GetByID(id);
        }

        public IList<MotherBoardInfo> GetAll()
        {
            IMotherBoardDAL motherBoardDAL = DALFactory.CreateMotherBoardDAL();
            return motherBoardDAL.GetAll();
        }

        public IList<MotherBoardInfo> GetByPage(int pageNumber, int itemsPerPage)
        {
            // Pages count from 1: page 3 with 5 per page covers indexes 10 to 14. The loop stops
            // at the list's Count, so a page beyond the data comes back empty.
            int start = (pageNumber - 1) * itemsPerPage;
            int end = start + itemsPerPage - 1;
            IList<MotherBoardInfo> allList = GetAll();
            IList<MotherBoardInfo> newList = new List<MotherBoardInfo>();
            for (int i = start; (i <= end) && (i < allList.Count); i ++) {
                newList.Add(allList[i]);
            }
            return newList;
        }

        public MotherBoardInfo GetByName(String name)
        {
            IMotherBoardDAL motherBoardDAL = DALFactory.CreateMotherBoardDAL();
            return motherBoardDAL.GetByName(name);
        }

        public int GetCount()
        {
            IMotherBoardDAL motherBoardDAL = DALFactory.CreateMotherBoardDAL();
            return motherBoardDAL.GetCount();
        }

        #endregion
    }
}
