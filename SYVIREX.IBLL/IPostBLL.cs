/*
 * Declares the post operations: writes reporting success, single and latest-post lookups, lists by
 * board, keyword or post with paged variants, and counts. Default.ashx reads GetLastPost,
 * GetCountByBoard, GetThemeCount and GetCount, leaving a cell empty when GetLastPost gives null.
 */
using System;
using System.Collections.Generic;
using SYVIREX.Entity;

namespace SYVIREX.IBLL
{
    /// <summary>
    /// 帖子业务逻辑接口
    /// </summary>
    public interface IPostBLL
    {
        bool Add(PostInfo post);
        bool Remove(int id);
        bool UpdateInformation(PostInfo post);
        PostInfo GetByID(int id);
        PostInfo GetLastPost(int boardId);
        IList<PostInfo> GetByBoard(int boardId);
        IList<PostInfo> GetBySearch(String keyword);
        IList<PostInfo> GetByBoardAndPage(int boardId, int pageNumber, int itemsPerPage);
        IList<PostInfo> GetByPostAndPage(int postId, int pageNumber, int itemsPerPage);
        int GetThemeCount();
        int GetCount();
        int GetCountByBoard(int boardId);
        int GetCountByPost(int postId);
    }
}
