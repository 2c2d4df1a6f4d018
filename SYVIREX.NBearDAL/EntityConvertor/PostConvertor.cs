/*
 * Maps every field of a post one to one between PostInfo and the NBear t_Post table entity, and
 * PostDAL uses it before saving and after reading. Each direction builds a fresh object. Only the
 * names differ: the table side uses Post_ prefixes, and User_ID and Board_ID hold the entity's
 * User and Board.
 */
using NBear.Data;

namespace SYVIREX.NBearDAL.EntityConvertor
{
    using SYVIREX.Entity;

    public class PostConvertor
    {
        public static t_Post EntityToNBear(PostInfo post)
        {
            t_Post postTable = new t_Post();

            // Post_Belong carries the parent topic's ID for a reply, and PostDAL treats a null
            // value as marking a topic.
            postTable.Post_Belong = post.Belong;
            postTable.Post_Click = post.Click;
            postTable.Post_Content = post.Content;
            postTable.Post_Date = post.Date;
            postTable.Post_ID = post.ID;
            postTable.Post_LastTime = post.LastTime;
            postTable.Post_Revert = post.Revert;
            postTable.Post_State = post.State;
            postTable.Post_Title = post.Title;
            postTable.User_ID = post.User;
            postTable.Board_ID = post.Board;

            return postTable;
        }

        public static PostInfo NBearToEntity(t_Post postTable)
        {
            PostInfo post = new PostInfo();

            post.Belong = postTable.Post_Belong;
            post.Click = postTable.Post_Click;
            post.Content = postTable.Post_Content;
            post.Date = postTable.Post_Date;
            post.ID = postTable.Post_ID;
            post.LastTime = postTable.Post_LastTime;
            post.Revert = postTable.Post_Revert;
            post.State = postTable.Post_State;
            post.Title = postTable.Post_Title;
            post.User = postTable.User_ID;
            post.Board = postTable.Board_ID;

            return post;
        }
    }
}
