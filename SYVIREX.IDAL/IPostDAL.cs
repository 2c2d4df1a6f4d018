/*
 * Data-access contract for posts: writes reporting success, single and latest-post lookups, lists
 * by board, post or keyword, and counts overall, of themes, per board and per post; paging is
 * declared only in IPostBLL.
 */
using System.Collections.Generic;
using SYVIREX.Entity;

namespace SYVIREX.IDAL
{
    /// <summary>
    /// 帖子数据操作接口
    /// </summary>
    public interface IPostDAL
    {
        bool Insert(PostInfo post);
        bool Delete(int id);
        bool Update(PostInfo post);
        PostInfo GetByID(int id);
        PostInfo GetLastPost(int boardId);
        IList<PostInfo> GetAll();
        IList<PostInfo> GetByBoard(int boardId);
        IList<PostInfo> GetByPost(int postId);
        IList<PostInfo> GetByKeyword(string keyword);
        int GetCount();
        int GetThemeCount();
        int GetCountByBoard(int boardId);
        int GetCountByPost(int postId);
    }
}
