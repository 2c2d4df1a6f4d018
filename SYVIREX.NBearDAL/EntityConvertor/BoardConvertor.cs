/*
 * Copies board data field by field between the BoardInfo entity and the t_Board table type, with
 * MotherBoard mapped to MotherBoard_ID. The two methods mirror each other, so a field added to one
 * must be added to both.
 */
namespace SYVIREX.NBearDAL.EntityConvertor
{
    using SYVIREX.Entity;

    public class BoardConvertor
    {
        /// <summary>
        /// A null argument throws NullReferenceException on the first read.
        /// </summary>
        public static t_Board EntityToNBear(BoardInfo board)
        {
            t_Board boardTable = new t_Board();

            boardTable.Board_ID = board.ID;
            boardTable.Board_Name = board.Name;
            boardTable.Board_Place = board.Place;
            boardTable.Board_Description = board.Description;
            boardTable.Board_DescriptionColor = board.DescriptionColor;
            boardTable.MotherBoard_ID = board.MotherBoard;

            return boardTable;
        }

        public static BoardInfo NBearToEntity(t_Board boardTable)
        {
            BoardInfo board = new BoardInfo();

            board.ID = boardTable.Board_ID;
            board.Name = boardTable.Board_Name;
            board.Place = boardTable.Board_Place;
            board.Description = boardTable.Board_Description;
            board.DescriptionColor = boardTable.Board_DescriptionColor;
            board.MotherBoard = boardTable.MotherBoard_ID;

            return board;
        }
    }
}
