/*
 * Stores and reads mother-board rows through the NBear gateway, converting with
 * MotherBoardConvertor between MotherBoardInfo and t_MotherBoard. Each method first sets the
 * shared Gateway.Default to the "NBearConnectionString" database. Inserts, deletes and updates run
 * in a transaction that is committed on success, rolled back on any exception and always closed,
 * and they return true or false instead of throwing. Single reads return null when no row matches,
 * and GetAll sorts by MotherBoard_Place.
 */
namespace SYVIREX.NBearDAL
{
	using System;
	using System.Collections.Generic;
	using SYVIREX.IDAL;
	using SYVIREX.Entity;	
    
	public class MotherBoardDAL : IMotherBoardDAL
    {
        public bool Insert(MotherBoardInfo motherBoard)
        {
            // This has to come before any use of Gateway.Default, which is shared static state.
            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");
            EntityConvertor.t_MotherBoard boardTable = EntityConvertor.MotherBoardConvertor.EntityToNBear(motherBoard);

            System.Data.Common.DbTransaction transaction = NBear.Data.Gateway.Default.BeginTransaction();
            try
            {
                NBear.Data.Gateway.Default.Save(boardTable, transaction);
                transaction.Commit();
                return true;
            }
            catch
            {
                // Any failure of the save or the commit is swallowed here: the rollback undoes
                // partial work and the caller gets false.
                transaction.Rollback();
                return false;
            }
            finally
            {
                // This closes the transaction on both the success path and the failure path.
                NBear.Data.Gateway.Default.CloseTransaction(transaction);
            }
        }

        public bool Delete(int id)
        {
            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");

            System.Data.Common.DbTransaction transaction = NBear.Data.Gateway.Default.BeginTransaction();
            try
            {
                // Deletes the row whose primary key equals id, with the same rollback-and-false
                // handling.
                NBear.Data.Gateway.Default.Delete<EntityConvertor.t_MotherBoard>(transaction, id);
                transaction.Commit();
                return true;
            }
            catch
            {
                transaction.Rollback();
                return false;
            }
            finally
            {
                NBear.Data.Gateway.Default.CloseTransaction(transaction);
            }
        }

        public bool Update(MotherBoardInfo motherBoard)
        {
            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");
            EntityConvertor.t_MotherBoard boardTable = EntityConvertor.MotherBoardConvertor.EntityToNBear(motherBoard);

            // Only the name and place columns are written, and MotherBoard_ID is used only to pick
            // the row.
            NBear.Common.PropertyItem[] columns = new NBear.Common.PropertyItem[] { 
                new NBear.Common.PropertyItem("MotherBoard_Name")
                , new NBear.Common.PropertyItem("MotherBoard_Place")};
            object[] values = new object[] { boardTable.MotherBoard_Name, boardTable.MotherBoard_Place };

            System.Data.Common.DbTransaction transaction = NBear.Data.Gateway.Default.BeginTransaction();
            try
            {
                // For example, an entity with ID 3 and Place 2 moves only row 3 to place 2.
                NBear.Data.Gateway.Default.Update<EntityConvertor.t_MotherBoard>(columns, values, EntityConvertor.t_MotherBoard._.MotherBoard_ID == motherBoard.ID, transaction);
                transaction.Commit();
                return true;
            }
            catch
            {
                transaction.Rollback();
                return false;
            }
            finally
            {
                NBear.Data.Gateway.Default.CloseTransaction(transaction);
            }
        }

        public MotherBoardInfo GetByID(int id)
        {
            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");

            EntityConvertor.t_MotherBoard boardTable = NBear.Data.Gateway.Default.Find<EntityConvertor.t_MotherBoard>(EntityConvertor.t_MotherBoard._.MotherBoard_ID == id);

            // A missing row stays null rather than being converted.
            return boardTable == null ? null : EntityConvertor.MotherBoardConvertor.NBearToEntity(boardTable);
        }

        public MotherBoardInfo GetByName(string name)
        {
            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");

            EntityConvertor.t_MotherBoard boardTable = NBear.Data.Gateway.Default.Find<EntityConvertor.t_MotherBoard>(EntityConvertor.t_MotherBoard._.MotherBoard_Name == name);

            return boardTable == null ? null : EntityConvertor.MotherBoardConvertor.NBearToEntity(boardTable);
        }

        public IList<MotherBoardInfo> GetAll()
        {
            // The list is created before the query, so the caller gets a list even when the loop
            // adds nothing.
            IList<MotherBoardInfo> boards = new List<MotherBoardInfo>();

            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");
            EntityConvertor.t_MotherBoard[] boardTables = NBear.Data.Gateway.Default.FindArray<EntityConvertor.t_MotherBoard>(EntityConvertor.t_MotherBoard._.MotherBoard_Place.Asc);
            foreach (EntityConvertor.t_MotherBoard boardTable in boardTables)
            {
                boards.Add(EntityConvertor.MotherBoardConvertor.NBearToEntity(boardTable));
            }

            return boards;
        }

        public int GetMaxPlace()
        {
            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");

            // No condition is passed, so this is the highest MotherBoard_Place in the whole table.
            object max = NBear.Data.Gateway.Default.Max<EntityConvertor.t_MotherBoard>(null, EntityConvertor.t_MotherBoard._.MotherBoard_Place);
            // DBNull comes back when there is no place value to take a maximum over, and it maps
            // to 0. Otherwise the value is unboxed as Int32.
            if (max == DBNull.Value) return 0;
            else return (Int32)max;
        }

        public int GetCount()
        {
            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");

            // Counts every mother-board row, since the condition is null.
            return NBear.Data.Gateway.Default.Count<EntityConvertor.t_MotherBoard>(null);
        }
    }
}
