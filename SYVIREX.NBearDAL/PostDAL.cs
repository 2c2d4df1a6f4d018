/*
 * Implements IPostDAL over the t_Post table with NBear, converting rows to and from PostInfo
 * through PostConvertor. Topics and replies share the table: a row whose Post_Belong is null is a
 * topic, and a reply stores its topic's ID in Post_Belong, which drives the filters and counts
 * below. Writes run in a transaction that commits on success and rolls back on any exception,
 * reporting only true or false. Reads return null or an empty list when nothing matches, and every
 * method first sets the default database before touching Gateway.Default.
 */
using System;
using System.Collections.Generic;
using SYVIREX.IDAL;
using SYVIREX.Entity;
using SYVIREX.NBearDAL.EntityConvertor;

namespace SYVIREX.NBearDAL {
  /// <summary>
  /// NBear DAL:帖子数据操作类
  /// </summary>
  public class PostDAL: IPostDAL{

        /// <summary>
        /// 插入帖子
        /// </summary>
        /// <param name="post">post实体</param>
        /// <returns>插入是否成功</returns>
        public bool Insert(PostInfo post)
        {
            // The post is converted before the transaction opens, so a failure here propagates to
            // the caller instead of yielding false.
            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");
            t_Post t_post = PostConvertor.EntityToNBear(post);
            System.Data.Common.DbTransaction t = NBear.Data.Gateway.Default.BeginTransaction();
            try
            {
                NBear.Data.Gateway.Default.Save<t_Post>(t_post, t);
                t.Commit();
                return true;
            }
            catch
            {
                // Any exception from Save or Commit is swallowed after rollback, so the caller
                // sees false without the cause.
                t.Rollback();
                return false;
            }
            finally
            {
                // This runs on both paths, releasing the transaction after commit or rollback.
                NBear.Data.Gateway.Default.CloseTransaction(t);
            }
        }
        /// <summary>
        /// 删除帖子资料
        /// </summary>
        /// <param name="id">帖子的ID</param>
        /// <returns>删除是否成功</returns>
        public bool Delete(int id)
        {
            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");
            System.Data.Common.DbTransaction t = NBear.Data.Gateway.Default.BeginTransaction();
            try
            {
                // The topic's replies (rows whose Post_Belong equals id) are removed before the
                // row itself, in the same transaction, so a failure in either step undoes both and
                // no reply is left pointing at a deleted topic.
                NBear.Data.Gateway.Default.Delete<t_Post>(t_Post._.Post_Belong==id, t);
                // Deletes the single post whose key value is id.
                NBear.Data.Gateway.Default.Delete<t_Post>(t, id);

                t.Commit();
                return true;
            }
            catch
            {
                t.Rollback();
                return false;
            }
            finally
            {
                NBear.Data.Gateway.Default.CloseTransaction(t);
            }
        }
        /// <summary>
        /// 更新帖子
        /// </summary>
        /// <param name="post">post实体</param>
        /// <returns>更新是否成功</returns>
        public bool Update(PostInfo post)
        {
            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");
            t_Post t_post = PostConvertor.EntityToNBear(post);
            //需要自动更新的字段设置
            NBear.Common.PropertyItem[] properties = new NBear.Common.PropertyItem[] {
                    new NBear.Common.PropertyItem("Board_ID"),
                    new NBear.Common.PropertyItem("Post_Click"),
                    new NBear.Common.PropertyItem("Post_Content"),
                    new NBear.Common.PropertyItem("Post_Date"),
                    new NBear.Common.PropertyItem("Post_LastTime"),
                    new NBear.Common.PropertyItem("Post_Revert"),
                    new NBear.Common.PropertyItem("Post_State"),
                    new NBear.Common.PropertyItem("Post_Title")
             };
            // Values must stay in the same order as properties, because the i-th value is written
            // to the i-th column: the first goes to Board_ID and the last to Post_Title. Post_ID,
            // Post_Belong and User_ID are not listed, so this update never moves a post to another
            // topic or author.
            object[] PropertyValues = new object[] {
                   t_post.Board_ID,
                   t_post.Post_Click,
                   t_post.Post_Content,
                   t_post.Post_Date,
                   t_post.Post_LastTime,
                   t_post.Post_Revert,
                   t_post.Post_State,
                   t_post.Post_Title
            };
            System.Data.Common.DbTransaction t = NBear.Data.Gateway.Default.BeginTransaction();
            try
            {
                // The condition uses the entity's ID, the same value the converter copied into
                // Post_ID, so only that row is changed.
                NBear.Data.Gateway.Default.Update<t_Post>(properties, PropertyValues, t_Post._.Post_ID == post.ID, t);
                t.Commit();
                return true;
            }
            catch
            {
                t.Rollback();
                return false;
            }
            finally
            {
                NBear.Data.Gateway.Default.CloseTransaction(t);
            }
        }
        /// <summary>
        /// 获得某个帖子资料
        /// </summary>
        /// <param name="id">帖子的ID</param>
        /// <returns>帖子实体</returns>
        public PostInfo GetByID(int id)
        {
            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");
            t_Post tPost = NBear.Data.Gateway.Default.Find<t_Post>(t_Post._.Post_ID == id);
            if (tPost == null) return null;
            return PostConvertor.NBearToEntity(tPost);
        }
        /// <summary>
        /// 获得某版面的最新发表的帖子
        /// </summary>
        /// <param name="boardId">版面的ID</param>
        /// <returns>帖子实体</returns>
        public PostInfo  GetLastPost(int boardId)
        {
            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");
            // Rows are sorted newest first by Post_Date with no Post_Belong filter, so replies
            // count too. For example, posts dated the 1st, 3rd and 2nd return the one from the
            // 3rd.
            t_Post[] arrPost = NBear.Data.Gateway.Default.FindArray<t_Post>(t_Post._.Board_ID == boardId,t_Post._.Post_Date.Desc);
            // An empty board gives a zero-length array, which is handled by returning null.
            if (arrPost.Length>0)
            {
                return PostConvertor.NBearToEntity(arrPost[0]);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 获得所有帖子
        /// </summary>
        /// <returns>帖子集合</returns>
        public IList<PostInfo> GetAll()
        {
            IList<PostInfo> listPost = new List<PostInfo>();
            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");
            // With no condition, every row, topics and replies alike, is loaded and converted one
            // by one in the order returned.
            t_Post[] arrTPost = NBear.Data.Gateway.Default.FindArray<t_Post>();
            foreach (t_Post tPost in arrTPost)
            {
                listPost.Add(PostConvertor.NBearToEntity(tPost));
            }
            return listPost;
        }
        /// <summary>
        /// 获得某版面的主题
        /// </summary>
        /// <param name="boardId">版面的ID</param>
        /// <returns>帖子集合</returns>
        public IList<PostInfo> GetByBoard(int boardId)
        {
            IList<PostInfo> listPost = new List<PostInfo>();
            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");
            // Post_Belong == null keeps only topics, and ordering by Post_LastTime descending puts
            // the most recently active topic first.
            t_Post[] arrTPost = NBear.Data.Gateway.Default.FindArray<t_Post>(t_Post._.Board_ID==boardId& t_Post._.Post_Belong ==null, t_Post._.Post_LastTime.Desc);
            foreach (t_Post tPost in arrTPost)
            {
                listPost.Add(PostConvertor.NBearToEntity(tPost));
            }
            return listPost;
        }
        /// <summary>
        /// 获得某主题的所有回复
        /// </summary>
        /// <param name="postId">主题的ID</param>
        /// <returns>帖子集合</returns>
        public IList<PostInfo> GetByPost(int postId)
        {
            IList<PostInfo> listPost = new List<PostInfo>();
            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");
            // Only rows pointing at postId are returned, oldest first, so a topic, whose
            // Post_Belong is null, is not among them.
            t_Post[] arrTPost = NBear.Data.Gateway.Default.FindArray<t_Post>(t_Post._.Post_Belong == postId,t_Post._.Post_Date.Asc);
            foreach (t_Post tPost in arrTPost)
            {
                listPost.Add(PostConvertor.NBearToEntity(tPost));
            }
            return listPost;
        }
        
         /// <summary>
        /// 根据关键字搜索帖子集合
        /// </summary>
        /// <param name="keyword">关键字</param>
        /// <returns>帖子集合</returns>
        public IList<PostInfo> GetByKeyword(string keyword)
        {
            IList<PostInfo> listPost = new List<PostInfo>();
            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");
             // The keyword is wrapped in % so it matches anywhere in the title or content: for
             // example, bear finds NBear tips. An empty or null keyword becomes %% and matches any
             // non-null text. The parentheses matter because C#'s & binds tighter than |, so
             // without them the topic filter would apply to the content match only.
             t_Post[] arrTPost = NBear.Data.Gateway.Default.FindArray<t_Post>((t_Post._.Post_Title.Like("%" + keyword + "%") | t_Post._.Post_Content.Like("%" + keyword + "%")) & t_Post._.Post_Belong == null, t_Post._.Post_LastTime.Desc);
            foreach (t_Post tPost in arrTPost)
            {
                listPost.Add(PostConvertor.NBearToEntity(tPost));
            }
            return listPost;
        }
        /// <summary>
        /// 获得所有帖子总数
        /// </summary>
        /// <returns>帖子总数</returns>
        public int GetCount()
        {
            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");
            // A null condition counts every row, replies included, whereas GetThemeCount counts
            // topics only.
            return NBear.Data.Gateway.Default.Count<t_Post>(null );
        }
        /// <summary>
        /// 获得所有主题总数
        /// </summary>
        /// <returns>主题总数</returns>
        public int GetThemeCount()
        {
            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");
            return NBear.Data.Gateway.Default.Count<t_Post>(t_Post._.Post_Belong == null);
        }
        /// <summary>
        /// 获得某版面的主题总数
        /// </summary>
        /// <param name="boardId">版面ID</param>
        /// <returns>主题总数</returns>
        public int GetCountByBoard(int boardId)
        { 
        //在这里可以取消Post_Belong的设置，这样子版面的帖子数量也可以统计，版面的逻辑可能会被破坏
            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");
            // Counts topics in the board, with replies excluded by the Post_Belong filter. A board
            // with 3 topics and 10 replies reports 3.
            return NBear.Data.Gateway.Default.Count<t_Post>(t_Post._.Board_ID == boardId &t_Post._.Post_Belong==null );
        }
        /// <summary>
        /// 获得某主题的回复总数
        /// </summary>
        /// <param name="postId">主题的ID</param>
        /// <returns>回复总数</returns>
        public int GetCountByPost(int postId)
        { 
            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");
            // Counts direct replies to postId; the topic itself is not counted.
            return NBear.Data.Gateway.Default.Count<t_Post>(t_Post._.Post_Belong == postId);
        }
    }
}
