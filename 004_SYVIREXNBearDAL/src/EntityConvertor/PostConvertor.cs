using NBear.Data;

namespace SYVIREX.NBearDAL.EntityConvertor
{
    public class PostConvertor
    {
        public static t_Post EntityToNBear(SYVIREX.Entity.PostInfo post)
        {
            t_Post postTable = new t_Post();
            postTable.Post_ID    = post.ID                ;
            postTable.Board_ID   = post.BoardID           ;
            postTable.User_ID    = post.UserID            ;
            postTable.Post_Title = post.Title             ;
            postTable.Post_Content= post.Content          ;
            postTable.Post_Date  = post.Date              ;
            postTable.Post_Belong = post.Belong           ;
            postTable.Post_LastTime  = post.LastTime     ;
            postTable.Post_Revert     = post.Revert       ;
            postTable.Post_State      = post.State        ;
            postTable.Post_Click      = post.Click        ;
            postTable.Post_Tag        = post.Tag          ;
            return postTable;
        }
        
        public static  SYVIREX.Entity.PostInfo NBearToEntity(t_Post postTable)
        {
            SYVIREX.Entity.PostInfo post =new SYVIREX.Entity.PostInfo();
            post.ID = postTable.Post_ID;   
            post.BoardID = postTable.Board_ID;
            post.UserID    = postTable.User_ID       ;
            post.Title     = postTable.Post_Title    ;
            post.Content   = postTable.Post_Content  ;
            post.Date      = postTable.Post_Date     ;
            post.Belong    = postTable.Post_Belong      ;
            post.LastTime  = postTable.Post_LastTime ;
            post.Revert    = postTable.Post_Revert   ;
            post.State     = postTable.Post_State    ;
            post.Click     = postTable.Post_Click    ;
            post.Tag       = postTable.Post_Tag      ;
            return post;
        }
     }
}
