/*
 * Each method hands DependencyProvider.GetBLLObject a short class name and casts the object it
 * returns to the matching logic-layer interface. The "BLL" app setting picks the assembly, and the
 * instance comes from the ASP.NET cache, so callers get back the same shared object.
 */
using SYVIREX.IBLL;
using System.Web;
            
namespace SYVIREX.Factory                
{     
    /// <summary>
    /// 提供逻辑层对象的实例
    /// </summary>
    public sealed class BLLFactory
    {
        /**
           * 创建处理用户的类的对象
           * @return 类的对象
           * @create 2008-11-13
        */

        public static IUserBLL CreateUserBLL()
        {
            // The explicit cast throws InvalidCastException if the class found under this name
            // does not implement IUserBLL.
            return (IUserBLL)DependencyProvider.GetBLLObject("UserBLL");
        }

        /**
           * 创建处理主版块的类的对象
           * @return 类的对象
           * @create 2008-11-14
        */

        public static IMotherBoardBLL CreateMotherBoardBLL()
        {
            return (IMotherBoardBLL)DependencyProvider.GetBLLObject("MotherBoardBLL");
        }

        /**
           * 创建处理版块的类的对象
           * @return 类的对象
           * @create 2008-11-16
        */

        public static IBoardBLL CreateBoardBLL()
        {
            return (IBoardBLL)DependencyProvider.GetBLLObject("BoardBLL");
        }

        /**
           * 创建处理帖子的类的对象
           * @return 类的对象
           * @create 2008-11-17
        */

        public static IPostBLL CreatePostBLL()
        {
            // The string passed here must match a public class name inside the configured
            // assembly's namespace.
            return (IPostBLL)DependencyProvider.GetBLLObject("PostBLL");
        }
    }
}
