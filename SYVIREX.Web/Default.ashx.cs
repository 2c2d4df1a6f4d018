/*
 * Writes the forum front page as HTML: a heading and table per mother board, one row per board
 * with its post count and, if there is one, its latest post's title and date, then totals for
 * users, themes and posts. The four business objects come fresh from BLLFactory on each request.
 */
using System.Web;
using SYVIREX.Entity;
using SYVIREX.Factory;
using SYVIREX.IBLL;

namespace SYVIREX.Web
{
    /// <summary>
    /// 论坛首页：各主版块及其版块，每个版块的主题数和最新帖子，然后是论坛统计
    /// </summary>
    public class Default : IHttpHandler
    {
        public void ProcessRequest(HttpContext context)
        {
            IMotherBoardBLL motherBoardBLL = BLLFactory.CreateMotherBoardBLL();
            IBoardBLL boardBLL = BLLFactory.CreateBoardBLL();
            IPostBLL postBLL = BLLFactory.CreatePostBLL();
            IUserBLL userBLL = BLLFactory.CreateUserBLL();
            HttpResponse response = context.Response;

            response.ContentType = "text/html";
            response.Write("<html><head><meta charset=\"utf-8\"><title>SYVIREX</title></head><body>");
            foreach (MotherBoardInfo motherBoard in motherBoardBLL.GetAll())
            {
                // Names go through HtmlEncode, so markup in a name shows as text instead of
                // altering the page.
                response.Write("<h2>" + HttpUtility.HtmlEncode(motherBoard.Name) + "</h2><table>");
                foreach (BoardInfo board in boardBLL.GetByMotherBoard(motherBoard.ID))
                {
                    // Each board costs one GetLastPost and one GetCountByBoard call, so the number
                    // of queries grows with the number of boards.
                    PostInfo lastPost = postBLL.GetLastPost(board.ID);
                    response.Write("<tr><td>" + HttpUtility.HtmlEncode(board.Name) + "</td><td>主题：" + postBLL.GetCountByBoard(board.ID) + "</td><td>");
                    if (lastPost != null)   //版块的最新帖子
                    {
                        response.Write(HttpUtility.HtmlEncode(lastPost.Title) + " " + lastPost.Date.ToString("yyyy-MM-dd HH:mm"));
                    }
                    response.Write("</td></tr>");
                }
                response.Write("</table>");
            }
            response.Write("<p>用户：" + userBLL.GetCount(null) + " 主题：" + postBLL.GetThemeCount() + " 帖子：" + postBLL.GetCount() + "</p>");
            response.Write("</body></html>");
        }

        /// <summary>
        /// True lets ASP.NET reuse one instance across requests, which works here because
        /// ProcessRequest keeps all its state in locals.
        /// </summary>
        public bool IsReusable
        {
            get { return true; }
        }
    }
}
