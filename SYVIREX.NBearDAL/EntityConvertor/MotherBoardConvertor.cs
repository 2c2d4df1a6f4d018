using SYVIREX.Entity;
using SYVIREX.NBearDAL.EntityConvertor;

namespace SYVIREX.NBearDAL.EntityConvertor
{
    /// <summary>
    /// Converts top-level boards field by field. No fields are defaulted or validated, so nulls
    /// pass through unchanged.
    /// Converts between MotherBoardInfo and the t_MotherBoard row. Only id, name and place exist on
    /// both sides; new fields must be added to both methods.
    /// </summary>
    public class MotherBoardConvertor
    {
        public static t_MotherBoard EntityToNBear(MotherBoardInfo motherBoard)
        {
            t_MotherBoard motherBoardTable = new t_MotherBoard();
            
            // The id is carried along so Update can locate the row.
            motherBoardTable.MotherBoard_ID = motherBoard.ID;
            motherBoardTable.MotherBoard_Name = motherBoard.Name;
            motherBoardTable.MotherBoard_Place = motherBoard.Place;

            return motherBoardTable;
        }

        public static MotherBoardInfo NBearToEntity(t_MotherBoard motherBoardTable)
        {
            MotherBoardInfo motherBoard = new MotherBoardInfo();
            
            motherBoard.ID = motherBoardTable.MotherBoard_ID;
            motherBoard.Name = motherBoardTable.MotherBoard_Name;
            motherBoard.Place = motherBoardTable.MotherBoard_Place;

            return motherBoard;
        }
    }
}
