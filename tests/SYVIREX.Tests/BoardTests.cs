/*
 * Tests the board business layer created by BLLFactory, each test running its steps inside
 * Site.Run on freshly emptied tables and returning plain values that are asserted afterwards.
 * NewBoard builds the boards, and Names flattens them to "Name@Place" strings so that order and
 * assigned place are compared at once. The last test skips the business layer and uses the NBear
 * Gateway directly on the moderator table.
 */
using System.Collections.Generic;
using System.Data.Common;
using NBear.Data;
using SYVIREX.Entity;
using SYVIREX.Factory;
using SYVIREX.IBLL;
using SYVIREX.NBearDAL.EntityConvertor;
using Xunit;

namespace SYVIREX.Tests
{
    public class BoardTests
    {
        /// <summary>
        /// Leaves DescriptionColor empty so that Add fills in its default, which the first test
        /// shows to be "#999999".
        /// </summary>
        internal static BoardInfo NewBoard(string name, int category)
        {
            BoardInfo board = new BoardInfo();
            board.Name = name;
            board.MotherBoard = category;
            board.Description = name + " 版";
            board.DescriptionColor = "";
            return board;
        }

        private static string[] Names(IList<BoardInfo> boards)
        {
            List<string> names = new List<string>();
            // Joins name and place, for example "a@10", so one array shows both the listing order
            // and each board's place.
            foreach (BoardInfo board in boards) names.Add(board.Name + "@" + board.Place);
            return names.ToArray();
        }

        /// <summary>
        /// Add numbers places in insertion order, so C# gets 1 and Java gets 2, and it keeps an
        /// explicit colour. UpdateInformation changes the name, place and description but not the
        /// category, which stays 1 although 2 was set. An emptied colour reads back as "#999999".
        /// </summary>
        [Fact]
        public void AddUpdateAndRemove()
        {
            object[] result = Site.Run(() =>
            {
                IBoardBLL boards = BLLFactory.CreateBoardBLL();
                bool added = boards.Add(NewBoard("C#", 1));
                BoardInfo red = NewBoard("Java", 1);
                red.DescriptionColor = "#ff0000";
                boards.Add(red);
                BoardInfo added1 = boards.GetByName("C#");
                BoardInfo added2 = boards.GetByName("Java");
                // Read before the update so the places and colours are seen as Add stored them.
                string[] asAdded = { added1.Place + added1.DescriptionColor, added2.Place + added2.DescriptionColor };

                added1.Name = "C# 与 .NET";
                added1.Place = 9;
                added1.Description = "新的描述";
                added1.MotherBoard = 2;
                bool updated = boards.UpdateInformation(added1);
                BoardInfo updatedBoard = boards.GetByID(added1.ID);
                added2.DescriptionColor = "";
                boards.UpdateInformation(added2);
                BoardInfo colourless = boards.GetByID(added2.ID);

                bool removed = boards.Remove(added2.ID);
                // The last value is 1 because only C# is left.
                return new object[] { added, asAdded, updated, updatedBoard, colourless, removed, boards.GetByID(added2.ID), boards.GetCount() };
            });

            Assert.True((bool)result[0]);
            Assert.Equal(new[] { "1#999999", "2#ff0000" }, result[1]);
            Assert.True((bool)result[2]);
            BoardInfo afterUpdate = (BoardInfo)result[3];
            Assert.Equal("C# 与 .NET", afterUpdate.Name);
            Assert.Equal(9, afterUpdate.Place);
            Assert.Equal("新的描述", afterUpdate.Description);
            Assert.Equal(1, afterUpdate.MotherBoard);
            Assert.Equal("#999999", ((BoardInfo)result[4]).DescriptionColor);
            Assert.True((bool)result[5]);
            Assert.Null(result[6]);
            Assert.Equal(1, result[7]);
        }

        /// <summary>
        /// The four boards get places 1 to 4, and moving a to 10 puts it last in place order.
        /// GetByPage(2, 3) is page 2 of size 3, which holds only the fourth board. Category 1 lists
        /// c, d, a, so its page 1 of size 2 is c and d, and page 3 is empty.
        /// </summary>
        [Fact]
        public void LookUpAndList()
        {
            object[] result = Site.Run(() =>
            {
                IBoardBLL boards = BLLFactory.CreateBoardBLL();
                boards.Add(NewBoard("a", 1));
                boards.Add(NewBoard("b", 2));
                boards.Add(NewBoard("c", 1));
                boards.Add(NewBoard("d", 1));
                BoardInfo a = boards.GetByName("a");
                a.Place = 10;
                boards.UpdateInformation(a);
                return new object[] {
                    boards.GetByID(a.ID).Name, boards.GetByName("z"), Names(boards.GetAll()), Names(boards.GetByMotherBoard(1)),
                    Names(boards.GetByPage(2, 3)), Names(boards.GetByMotherBoardAndPage(1, 1, 2)), Names(boards.GetByMotherBoardAndPage(1, 3, 2)),
                    boards.GetCount() };
            });

            Assert.Equal("a", result[0]);
            Assert.Null(result[1]);
            Assert.Equal(new[] { "b@2", "c@3", "d@4", "a@10" }, result[2]);
            Assert.Equal(new[] { "c@3", "d@4", "a@10" }, result[3]);
            Assert.Equal(new[] { "a@10" }, result[4]);
            Assert.Equal(new[] { "c@3", "d@4" }, result[5]);
            Assert.Empty((string[])result[6]);
            Assert.Equal(4, result[7]);
        }

        /// <summary>
        /// Saves one moderator row in a committed transaction, then loads it twice by different
        /// criteria. The set keeps one entry, so the two loaded copies compare and hash as equal.
        /// </summary>
        [Fact]
        public void ModeratorRowsLoadedTwiceHashAlike()
        {
            int count = Site.Run(() =>
            {
                // Selects the connection string named NBearConnectionString from the site's
                // Web.config, which points at the test database.
                Gateway.SetDefaultDatabase("NBearConnectionString");
                t_BoardMaster master = new t_BoardMaster();
                master.User_ID = 1;
                master.Board_ID = 2;
                DbTransaction t = Gateway.Default.BeginTransaction();
                Gateway.Default.Save<t_BoardMaster>(master, t);
                t.Commit();
                Gateway.Default.CloseTransaction(t);
                HashSet<t_BoardMaster> masters = new HashSet<t_BoardMaster>();
                masters.Add(Gateway.Default.Find<t_BoardMaster>(t_BoardMaster._.Board_ID == 2));
                masters.Add(Gateway.Default.Find<t_BoardMaster>(t_BoardMaster._.User_ID == 1));
                return masters.Count;
            });

            Assert.Equal(1, count);
        }
    }
}
