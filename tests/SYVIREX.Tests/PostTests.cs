/*
 * Tests the post business layer. Topics have a null Belong, and replies have Belong set to a topic
 * ID. The tests cover the reply count and last-activity time kept on the topic, the points given
 * to and taken back from authors, and the listing, paging, search and count queries. Each test
 * registers its authors with Author, builds posts with NewPost and runs in Site.Run, so IDs start
 * at 1. Board IDs 1 to 3 are used only as numbers, and no boards are created.
 */
using System;
using System.Collections.Generic;
using SYVIREX.Entity;
using SYVIREX.Factory;
using SYVIREX.IBLL;
using Xunit;

namespace SYVIREX.Tests
{
    /// <summary>
    /// Points come from the shipped SYVIREXConfig.xml: 5 for a new topic, 2 for a reply.
    /// </summary>
    public class PostTests
    {
        /// <summary>
        /// Registers the user and reads its ID back by name, because Register returns only a flag.
        /// </summary>
        internal static int Author(string name)
        {
            IUserBLL users = BLLFactory.CreateUserBLL();
            users.Register(UserTests.NewUser(name));
            return users.GetByName(name).ID;
        }

        /// <summary>
        /// A null belong makes a topic; otherwise the post is a reply to the topic with that ID.
        /// </summary>
        internal static PostInfo NewPost(int user, int board, string title, string content, int? belong)
        {
            PostInfo post = new PostInfo();
            post.User = user;
            post.Board = board;
            post.Title = title;
            post.Content = content;
            post.Belong = belong;
            return post;
        }

        private static int Points(int user)
        {
            return BLLFactory.CreateUserBLL().GetByID(user).Point;
        }

        private static string[] Titles(IList<PostInfo> posts)
        {
            List<string> titles = new List<string>();
            foreach (PostInfo post in posts) titles.Add(post.Title);
            return titles.ToArray();
        }

        /// <summary>
        /// Add ignores the caller's Click and Revert, so 3 and 4 come back as 0. It stamps Date
        /// with the current time, copies Date to LastTime, sets the state to 正常 and gives the
        /// author 5 points. The lower time bound is taken one second early to leave slack around
        /// the stored time.
        /// </summary>
        [Fact]
        public void PostATopic()
        {
            object[] result = Site.Run(() =>
            {
                IPostBLL posts = BLLFactory.CreatePostBLL();
                int alice = Author("alice");
                DateTime before = DateTime.Now.AddSeconds(-1);
                PostInfo topic = NewPost(alice, 1, "你好", "第一个主题", null);
                topic.Click = 3;
                topic.Revert = 4;
                bool added = posts.Add(topic);
                return new object[] { added, posts.GetByBoard(1)[0], Points(alice), before };
            });

            PostInfo stored = (PostInfo)result[1];
            Assert.True((bool)result[0]);
            Assert.Equal("你好", stored.Title);
            Assert.Equal("第一个主题", stored.Content);
            Assert.InRange(stored.Date, (DateTime)result[3], DateTime.Now);
            Assert.Equal(stored.Date, stored.LastTime);
            Assert.Equal(0, stored.Click);
            Assert.Equal(0, stored.Revert);
            Assert.Equal("正常", stored.State);
            Assert.Null(stored.Belong);
            Assert.Equal(5, result[2]);
        }

        /// <summary>
        /// A reply raises the topic's Revert to 1 and moves its LastTime to the reply's Date, which
        /// is strictly later than the topic's Date. The reply keeps its own Revert at 0. The topic
        /// author keeps 5 points and the replier gets 2.
        /// </summary>
        [Fact]
        public void ReplyToATopic()
        {
            object[] result = Site.Run(() =>
            {
                IPostBLL posts = BLLFactory.CreatePostBLL();
                int alice = Author("alice");
                int bob = Author("bob");
                posts.Add(NewPost(alice, 1, "topic", "text", null));
                int topic = posts.GetByBoard(1)[0].ID;
                bool added = posts.Add(NewPost(bob, 1, "re", "reply", topic));
                return new object[] { added, posts.GetByID(topic), posts.GetByPostAndPage(topic, 1, 10)[0], Points(alice), Points(bob) };
            });

            PostInfo topicAfter = (PostInfo)result[1];
            PostInfo reply = (PostInfo)result[2];
            Assert.True((bool)result[0]);
            Assert.Equal(1, topicAfter.Revert);
            Assert.Equal(reply.Date, topicAfter.LastTime);
            Assert.True(reply.Date > topicAfter.Date);
            Assert.Equal(0, reply.Revert);
            Assert.Equal(5, result[3]);
            Assert.Equal(2, result[4]);
        }

        /// <summary>
        /// Replies are listed oldest first, so index 0 is "re 1". Removing it lowers the topic's
        /// Revert from 2 to 1 and takes 2 points back from bob, leaving him 2 of his 4.
        /// </summary>
        [Fact]
        public void RemoveAReply()
        {
            object[] result = Site.Run(() =>
            {
                IPostBLL posts = BLLFactory.CreatePostBLL();
                int alice = Author("alice");
                int bob = Author("bob");
                posts.Add(NewPost(alice, 1, "topic", "text", null));
                int topic = posts.GetByBoard(1)[0].ID;
                posts.Add(NewPost(bob, 1, "re 1", "reply", topic));
                posts.Add(NewPost(bob, 1, "re 2", "reply", topic));
                bool removed = posts.Remove(posts.GetByPostAndPage(topic, 1, 10)[0].ID);
                return new object[] { removed, posts.GetByID(topic).Revert, Titles(posts.GetByPostAndPage(topic, 1, 10)), Points(alice), Points(bob) };
            });

            Assert.True((bool)result[0]);
            Assert.Equal(1, result[1]);
            Assert.Equal(new[] { "re 2" }, result[2]);
            Assert.Equal(5, result[3]);
            Assert.Equal(2, result[4]);
        }

        /// <summary>
        /// With no replies yet, GetByBoard lists newest first, so index 1 is "topic". Removing it
        /// also removes bob's reply, which leaves one post in all. alice drops from 10 to 5 points,
        /// while bob keeps the 2 points for his reply.
        /// </summary>
        [Fact]
        public void RemoveATopicWithItsReplies()
        {
            object[] result = Site.Run(() =>
            {
                IPostBLL posts = BLLFactory.CreatePostBLL();
                int alice = Author("alice");
                int bob = Author("bob");
                posts.Add(NewPost(alice, 1, "topic", "text", null));
                posts.Add(NewPost(alice, 1, "other", "text", null));
                int topic = posts.GetByBoard(1)[1].ID;
                posts.Add(NewPost(bob, 1, "re", "reply", topic));
                bool removed = posts.Remove(topic);
                return new object[] { removed, posts.GetByID(topic), posts.GetCount(), Points(alice), Points(bob) };
            });

            Assert.True((bool)result[0]);
            Assert.Null(result[1]);
            Assert.Equal(1, result[2]);
            Assert.Equal(5, result[3]);
            Assert.Equal(2, result[4]);
        }

        /// <summary>
        /// Removing the author first does not make later removals fail: the reply and then the
        /// topic are still removed, Revert returns to 0 and no post is left.
        /// </summary>
        [Fact]
        public void RemoveAPostWhoseAuthorIsGone()
        {
            object[] result = Site.Run(() =>
            {
                IPostBLL posts = BLLFactory.CreatePostBLL();
                int alice = Author("alice");
                posts.Add(NewPost(alice, 1, "topic", "text", null));
                int topic = posts.GetByBoard(1)[0].ID;
                posts.Add(NewPost(alice, 1, "re", "reply", topic));
                BLLFactory.CreateUserBLL().Remove(alice);
                bool replyRemoved = posts.Remove(posts.GetByPostAndPage(topic, 1, 10)[0].ID);
                int replies = posts.GetByID(topic).Revert;
                return new object[] { replyRemoved, replies, posts.Remove(topic), posts.GetCount() };
            });

            Assert.True((bool)result[0]);
            Assert.Equal(0, result[1]);
            Assert.True((bool)result[2]);
            Assert.Equal(0, result[3]);
        }

        /// <summary>
        /// Unlike Add, UpdateInformation keeps a caller-set Click along with the new title and
        /// content.
        /// </summary>
        [Fact]
        public void EditAPost()
        {
            PostInfo result = Site.Run(() =>
            {
                IPostBLL posts = BLLFactory.CreatePostBLL();
                posts.Add(NewPost(Author("alice"), 1, "topic", "text", null));
                PostInfo post = posts.GetByBoard(1)[0];
                post.Title = "新标题";
                post.Content = "新内容";
                post.Click = 12;
                posts.UpdateInformation(post);
                return posts.GetByID(post.ID);
            });

            Assert.Equal("新标题", result.Title);
            Assert.Equal("新内容", result.Content);
            Assert.Equal(12, result.Click);
        }

        /// <summary>
        /// GetLastPost returns null on an empty board and otherwise includes replies, giving "re
        /// 2". GetByBoard lists only that board's topics by latest activity, so "first", moved up
        /// by its replies, comes before "third" and "second". Before the replies it was oldest,
        /// which is why it is at index 2. Page 2 of size 2 is "second", and replies come oldest
        /// first.
        /// </summary>
        [Fact]
        public void ReadTopicsAndReplies()
        {
            object[] result = Site.Run(() =>
            {
                IPostBLL posts = BLLFactory.CreatePostBLL();
                int alice = Author("alice");
                PostInfo none = posts.GetLastPost(1);
                posts.Add(NewPost(alice, 1, "first", "text", null));
                posts.Add(NewPost(alice, 1, "second", "text", null));
                posts.Add(NewPost(alice, 1, "third", "text", null));
                posts.Add(NewPost(alice, 2, "elsewhere", "text", null));
                int first = posts.GetByBoard(1)[2].ID;
                posts.Add(NewPost(alice, 1, "re 1", "reply", first));
                posts.Add(NewPost(alice, 1, "re 2", "reply", first));
                return new object[] {
                    none, posts.GetLastPost(1).Title, Titles(posts.GetByBoard(1)),
                    Titles(posts.GetByBoardAndPage(1, 2, 2)), Titles(posts.GetByPostAndPage(first, 1, 10)),
                    Titles(posts.GetByPostAndPage(first, 2, 1)), posts.GetByID(first).Title };
            });

            Assert.Null(result[0]);
            Assert.Equal("re 2", result[1]);
            Assert.Equal(new[] { "first", "third", "second" }, result[2]);
            Assert.Equal(new[] { "second" }, result[3]);
            Assert.Equal(new[] { "re 1", "re 2" }, result[4]);
            Assert.Equal(new[] { "re 2" }, result[5]);
            Assert.Equal("first", result[6]);
        }

        /// <summary>
        /// Search matches topics whose title or content contains the word, newest first, and skips
        /// replies. "NBear too" is a reply and "nothing" has no match, so neither appears.
        /// </summary>
        [Fact]
        public void SearchTopicsByTitleOrContent()
        {
            string[] result = Site.Run(() =>
            {
                IPostBLL posts = BLLFactory.CreatePostBLL();
                int alice = Author("alice");
                posts.Add(NewPost(alice, 1, "学习 NBear", "text", null));
                posts.Add(NewPost(alice, 1, "other", "about NBear", null));
                posts.Add(NewPost(alice, 1, "nothing", "here", null));
                int topic = posts.GetByBoard(1)[0].ID;
                posts.Add(NewPost(alice, 1, "NBear too", "NBear", topic));
                return Titles(posts.GetBySearch("NBear"));
            });

            Assert.Equal(new[] { "other", "学习 NBear" }, result);
        }

        /// <summary>
        /// GetThemeCount counts topics on every board (3), and GetCount counts all posts, the reply
        /// included (4). GetCountByBoard counts only topics: 2 on board 1 and 0 on the unused board
        /// 3. GetCountByPost counts a topic's replies (1).
        /// </summary>
        [Fact]
        public void CountPosts()
        {
            int[] result = Site.Run(() =>
            {
                IPostBLL posts = BLLFactory.CreatePostBLL();
                int alice = Author("alice");
                posts.Add(NewPost(alice, 1, "a", "text", null));
                posts.Add(NewPost(alice, 1, "b", "text", null));
                posts.Add(NewPost(alice, 2, "c", "text", null));
                int topic = posts.GetByBoard(1)[0].ID;
                posts.Add(NewPost(alice, 1, "re", "reply", topic));
                return new[] { posts.GetThemeCount(), posts.GetCount(), posts.GetCountByBoard(1), posts.GetCountByBoard(3), posts.GetCountByPost(topic) };
            });

            Assert.Equal(new[] { 3, 4, 2, 0, 1 }, result);
        }
    }
}
