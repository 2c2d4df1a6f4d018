/*
 * Post operations keep user points and theme reply counters in step with inserts and deletes. A
 * post whose Belong is null is a theme, and a non-null Belong holds the id of the theme a reply
 * belongs to. Add stamps times and zeroes counters, inserts the post, then credits the author with
 * the "NewPost" or "Revert" rule from ConfigTool, and for a reply also moves the theme's LastTime
 * and raises its Revert count. Remove undoes those changes before deleting the row. The paging
 * methods load whole lists from IPostDAL and slice them in memory.
 */
using System;
using SYVIREX.IBLL;
using SYVIREX.IDAL;
using SYVIREX.Entity;
using SYVIREX.Factory;
using SYVIREX.Tools;
using System.Web.Security;
using System.Collections.Generic;

namespace SYVIREX.SimpleBLL
{
    /// <summary>
    /// 帖子业务逻辑实现类(PostBLL)。
    /// </summary>
    public class PostBLL: IPostBLL
    {
        #region IPostBLL 成员

        public bool Add(PostInfo post)
        {
            IPostDAL postDAL = DALFactory.CreatePostDAL();
            IUserDAL userDAL = DALFactory.CreateUserDAL();
            // A new post starts with its last-activity time equal to its creation time.
            post.Date = DateTime.Now;
            post.LastTime = post.Date; //帖子时间设置
            post.Click = 0;           //帖子点击数、回复数初始化
            post.Revert = 0;
            post.State = "正常";       //帖子状态
            // The theme is looked up before the insert, so a reply to a theme that no longer
            // exists can be turned down without writing anything.
            PostInfo theme = (post.Belong == null) ? null : postDAL.GetByID((int)post.Belong);
            // Because of the short-circuit ||, Insert runs only when the theme check passes, and
            // no points are given if either test fails.
            if ((post.Belong != null && theme == null) || !postDAL.Insert(post))  //主题已删除或发帖失败时不加积分
            {
                return false;
            }
            if (post.Belong == null)  //发表主题，即发帖子
            {
                UserInfo user = userDAL.GetByID(post.User);  //增加新帖积分
                // The bonus is read from configuration on each call, so changing the rule affects
                // later posts only.
                user.Point += ConfigTool.GetPointRule("NewPost");
                return userDAL.Update(user);
            }
            else  //发表回复
            {
                UserInfo user = userDAL.GetByID(post.User);  //增加回复积分
                user.Point += ConfigTool.GetPointRule("Revert");
                // Setting LastTime to the reply's date marks the theme as recently active, and
                // Revert counts its replies.
                theme.LastTime = post.Date;    //回复数 + 1
                theme.Revert += 1;
                // The non-short-circuit & runs both updates even if the first fails. The result is
                // true only when both succeed.
                return userDAL.Update(user) & postDAL.Update(theme);
            }
        }

        public bool Remove(int id)
        {
            IPostDAL postDAL = DALFactory.CreatePostDAL();
            IUserDAL userDAL = DALFactory.CreateUserDAL();
            PostInfo post = postDAL.GetByID(id);
            if (post == null)   //帖子已删除
            {
                return false;
            }
            if (post.Belong == null)   //删除主题，即删除贴子
            {
                // The deduction uses the current "NewPost" rule value, which can differ from the
                // value credited when the post was added.
                UserInfo user = userDAL.GetByID(post.User);  //扣除新帖积分
                if (user != null)   //防止误删
                {
                    user.Point -= ConfigTool.GetPointRule("NewPost");
                    // The result of the points update is not checked. The method's return value
                    // comes only from the final Delete.
                    userDAL.Update(user);
                }
            }
            else //删除回复
            {
                UserInfo user = userDAL.GetByID(post.User);  //扣除回复积分
                if (user != null) //防止误删
                {
                    user.Point -= ConfigTool.GetPointRule("Revert");
                    userDAL.Update(user);
                }
                // Belong holds the parent theme id here, so its reply count is reduced by one to
                // match the removed reply.
                PostInfo theme = postDAL.GetByID((int)post.Belong);    //回复数 - 1
                theme.Revert -= 1;
                postDAL.Update(theme);
            }

            // The row is deleted only after the points and counters have been adjusted, and this
            // call alone decides the return value.
            return postDAL.Delete(id);
        }

        public bool UpdateInformation(PostInfo post)
        {
            IPostDAL postDAL = DALFactory.CreatePostDAL();
            return postDAL.Update(post);
        }

        public PostInfo GetByID(int id)
        {
            IPostDAL postDAL = DALFactory.CreatePostDAL();
            return postDAL.GetByID(id);
        }

        /// <summary>
        /// 根据版块标识获得最新帖子。
        /// </summary>
        /// <param name="boardId">版块标识</param>
        /// <returns>单个帖子实体。</returns>
        public PostInfo GetLastPost(int boardId)
        {
            IPostDAL postDAL = DALFactory.CreatePostDAL();
            return postDAL.GetLastPost(boardId);
        }

        /// <summary>
        /// 根据版块标识获得对应的帖子。
        /// </summary>
        /// <param name="boardId">版块标识</param>
        /// <returns>帖子实体列表。</returns>
        public IList<PostInfo> GetByBoard(int boardId)
        {
            IPostDAL postDAL = DALFactory.CreatePostDAL();
            return postDAL.GetByBoard(boardId);
        }

        /// <summary>
        /// 根据热词搜索相关帖子列表。
        /// </summary>
        /// <param name="keyword">热词</param>
        /// <returns>相关帖子列表。</returns>
        public IList<PostInfo> GetBySearch(String keyword)
        {
            IPostDAL postDAL = DALFactory.CreatePostDAL();
            return postDAL.GetByKeyword(keyword);
        }

        /// <summary>
        /// 根据版块标识获得版块的帖子。
        /// </summary>
        /// <param name="boardId">版块标识</param>
        /// <param name="pageNumber">页码</param>
        /// <param name="itemsPerPage">每页记录数</param>
        /// <returns>分页显示的帖子实体列表。</returns>
        public IList<PostInfo> GetByBoardAndPage(int boardId, int pageNumber, int itemsPerPage)
        {
            IPostDAL postDAL = DALFactory.CreatePostDAL();
            IList<PostInfo> allPostList = postDAL.GetByBoard(boardId);
            IList<PostInfo> newPostList = new List<PostInfo>();
            // Pages count from 1: page 1 with 20 per page covers indexes 0 to 19 of the board's
            // posts in the order the DAL returns them.
            int start = (pageNumber - 1) * itemsPerPage;
            int end = start + itemsPerPage - 1;
            for (int i = start; (i <= end) && (i < allPostList.Count); i ++) {
                newPostList.Add(allPostList[i]);
            }
            return newPostList;
        }

        /// <summary>
        /// 根据主题标识获得相关回复。
        /// </summary>
        /// <param name="postId">主题标识</param>
        /// <param name="pageNumber">页码</param>
        /// <param name="itemsPerPage">每页记录数</param>
        /// <returns>分页回复列表。</returns>
        public IList<PostInfo> GetByPostAndPage(int postId, int pageNumber, int itemsPerPage)
        {
            IPostDAL postDAL = DALFactory.CreatePostDAL();
            // GetByPost gives the posts tied to the given theme id. The same in-memory slice then
            // picks out the requested page.
            IList<PostInfo> allPostList = postDAL.GetByPost(postId);
            IList<PostInfo> newPostList = new List<PostInfo>();
            int start = (pageNumber - 1) * itemsPerPage;
            int end = start + itemsPerPage - 1;
            for (int i = start; (i <= end) && (i < allPostList.Count); i++)
            {
                newPostList.Add(allPostList[i]);
            }
            return newPostList;
        }

        public int GetThemeCount()
        {
            IPostDAL postDAL = DALFactory.CreatePostDAL();
            return postDAL.GetThemeCount();
        }

        public int GetCount()
        {
            IPostDAL postDAL = DALFactory.CreatePostDAL();
            return postDAL.GetCount();
        }

        public int GetCountByBoard(int boardId)
        {
            IPostDAL postDAL = DALFactory.CreatePostDAL();
            return postDAL.GetCountByBoard(boardId);
        }

        public int GetCountByPost(int postId)
        {
            IPostDAL postDAL = DALFactory.CreatePostDAL();
            return postDAL.GetCountByPost(postId);
        }

        #endregion
    }
}
