/*
 * Stores and reads board rows through the NBear gateway, converting between BoardInfo and t_Board
 * with BoardConvertor in both directions. Every method first points the shared static
 * Gateway.Default at the "NBearConnectionString" database. Writes run in a transaction that is
 * committed on success, rolled back on any exception and closed in every case, and they report the
 * outcome as true or false instead of throwing. Single reads return null when no row matches, and
 * list reads are sorted by Board_Place.
 */
namespace SYVIREX.NBearDAL
{
	using System;
	using System.Collections.Generic;
	using SYVIREX.IDAL;
	using SYVIREX.Entity;	
    
	public class BoardDAL : IBoardDAL
    {
        public bool Insert(BoardInfo board)
        {
            // This has to run before Gateway.Default is used, because Default is process-wide
            // state and this call sets which connection it uses.
            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");
            EntityConvertor.t_Board boardTable = EntityConvertor.BoardConvertor.EntityToNBear(board);

            System.Data.Common.DbTransaction transaction = NBear.Data.Gateway.Default.BeginTransaction();
            try
            {
                NBear.Data.Gateway.Default.Save(boardTable, transaction);
                transaction.Commit();
                return true;
            }
            catch
            {
                // Any exception from the save or the commit is swallowed here: the rollback undoes
                // partial work and the caller only sees false.
                transaction.Rollback();
                return false;
            }
            finally
            {
                // This runs after both return paths, so the transaction is closed whether true or
                // false is returned.
                NBear.Data.Gateway.Default.CloseTransaction(transaction);
            }
        }

        public bool Delete(int id)
        {
            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");

            System.Data.Common.DbTransaction transaction = NBear.Data.Gateway.Default.BeginTransaction();
            try
            {
                // Deletes by primary key value, with the same rollback-and-false handling as
                // Insert if it throws.
                NBear.Data.Gateway.Default.Delete<EntityConvertor.t_Board>(transaction, id);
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

        public bool Update(BoardInfo board)
        {
            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");
            EntityConvertor.t_Board boardTable = EntityConvertor.BoardConvertor.EntityToNBear(board);

            // Only these four columns are written, so Board_ID and MotherBoard_ID stay as they are
            // in the row even if the entity carries other values.
            NBear.Common.PropertyItem[] columns = new NBear.Common.PropertyItem[] { 
                new NBear.Common.PropertyItem("Board_Name")
                , new NBear.Common.PropertyItem("Board_Place")
                , new NBear.Common.PropertyItem("Board_Description")
                , new NBear.Common.PropertyItem("Board_DescriptionColor")  };
            object[] values = new object[] { boardTable.Board_Name, boardTable.Board_Place, boardTable.Board_Description, boardTable.Board_DescriptionColor };

            System.Data.Common.DbTransaction transaction = NBear.Data.Gateway.Default.BeginTransaction();
            try
            {
                // The row is picked by board.ID: an entity with ID 5 and Name "News" sets
                // Board_Name to "News" only where Board_ID is 5.
                NBear.Data.Gateway.Default.Update<EntityConvertor.t_Board>(columns, values, EntityConvertor.t_Board._.Board_ID == board.ID, transaction);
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

        public BoardInfo GetByID(int id)
        {
            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");

            EntityConvertor.t_Board boardTable = NBear.Data.Gateway.Default.Find<EntityConvertor.t_Board>(EntityConvertor.t_Board._.Board_ID == id);

            // When no row matches, the null is returned as it is rather than converted.
            return boardTable == null ? null : EntityConvertor.BoardConvertor.NBearToEntity(boardTable);
        }

        public BoardInfo GetByName(string name)
        {
            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");

            EntityConvertor.t_Board boardTable = NBear.Data.Gateway.Default.Find<EntityConvertor.t_Board>(EntityConvertor.t_Board._.Board_Name == name);

            return boardTable == null ? null : EntityConvertor.BoardConvertor.NBearToEntity(boardTable);
        }

        public IList<BoardInfo> GetAll()
        {
            IList<BoardInfo> boards = new List<BoardInfo>();

            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");
            // The result is sorted by Board_Place ascending, so the list follows the boards' place
            // values.
            EntityConvertor.t_Board[] boardTables = NBear.Data.Gateway.Default.FindArray<EntityConvertor.t_Board>(EntityConvertor.t_Board._.Board_Place.Asc);
            foreach (EntityConvertor.t_Board boardTable in boardTables)
            {
                boards.Add(EntityConvertor.BoardConvertor.NBearToEntity(boardTable));
            }

            return boards;
        }

        public IList<BoardInfo> GetByMotherBoard(int motherBoardId)
        {
            IList<BoardInfo> boards = new List<BoardInfo>();

            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");
            // This filters on MotherBoard_ID and then sorts by place, giving one parent's boards
            // in place order.
            EntityConvertor.t_Board[] boardTables = NBear.Data.Gateway.Default.FindArray<EntityConvertor.t_Board>(EntityConvertor.t_Board._.MotherBoard_ID == motherBoardId, EntityConvertor.t_Board._.Board_Place.Asc);
            foreach (EntityConvertor.t_Board boardTable in boardTables)
            {
                boards.Add(EntityConvertor.BoardConvertor.NBearToEntity(boardTable));
            }

            return boards;
        }

        public int GetMaxPlace()
        {
            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");

            // The null condition applies no filter, so this is the largest Board_Place across all
            // boards.
            object max = NBear.Data.Gateway.Default.Max<EntityConvertor.t_Board>(null, EntityConvertor.t_Board._.Board_Place);
            // With no place values the maximum comes back as DBNull, which maps to 0, so a caller
            // adding 1 gets 1 for the first board. Otherwise the boxed value is unboxed as Int32.
            if (max == DBNull.Value) return 0;
            else return (Int32)max;
        }

        public int GetCount()
        {
            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");

            return NBear.Data.Gateway.Default.Count<EntityConvertor.t_Board>(null);
        }
    }
}
