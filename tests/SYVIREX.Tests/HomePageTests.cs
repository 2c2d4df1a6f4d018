/*
 * Renders the home page through ASP.NET inside the hosted site after seeding one category, two
 * boards and one topic. It checks the category heading, each board's topic count and latest title,
 * and the forum totals.
 */
using System.IO;
using System.Web;
using System.Web.Hosting;
using SYVIREX.Factory;
using Xunit;

namespace SYVIREX.Tests
{
    public class HomePageTests
    {
        [Fact]
        public void ShowsCategoriesBoardsTopicsAndTotals()
        {
            string page = Site.Run(() =>
            {
                BLLFactory.CreateMotherBoardBLL().Add(CategoryTests.NewCategory("技术"));
                int category = BLLFactory.CreateMotherBoardBLL().GetByName("技术").ID;
                BLLFactory.CreateBoardBLL().Add(BoardTests.NewBoard("C#", category));
                BLLFactory.CreateBoardBLL().Add(BoardTests.NewBoard("Java", category));
                int board = BLLFactory.CreateBoardBLL().GetByName("C#").ID;
                BLLFactory.CreatePostBLL().Add(PostTests.NewPost(PostTests.Author("alice"), board, "你好", "text", null));

                StringWriter output = new StringWriter();
                // Default.ashx is processed as a real request and its HTML is written into output.
                // The C# row's last-topic cell starts with the title and a space, while Java's
                // cell is empty.
                HttpRuntime.ProcessRequest(new SimpleWorkerRequest("Default.ashx", "", output));
                return output.ToString();
            });

            Assert.Contains("<h2>技术</h2>", page);
            Assert.Contains("<td>C#</td><td>主题：1</td><td>你好 ", page);
            Assert.Contains("<td>Java</td><td>主题：0</td><td></td>", page);
            Assert.Contains("用户：1 主题：1 帖子：1", page);
        }
    }
}
