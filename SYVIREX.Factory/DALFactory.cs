/*
 * DALFactory returns data-layer objects by passing a short class name to DependencyProvider and
 * casting the result to the matching interface. DependencyProvider resolves logic-layer and
 * data-layer objects the same way. It reads the assembly name from app settings, loads that
 * assembly by reflection and creates the named class. It caches both the assembly name and the
 * instance in HttpRuntime.Cache, with each entry tied to Web.Config. Editing that file evicts the
 * entries, so the next call rereads the setting and rebuilds the object.
 */
using SYVIREX.IDAL;  
using System.Web;
using System.Web.Caching;
using System.Reflection;
        
namespace SYVIREX.Factory
{      
    /// <summary>
    /// 提供数据处理层的对象实例
    /// </summary>
    public sealed class DALFactory
    {
        /**
           * 创建处理用户的类的实例
           * @return 类实例
           * @create 2008-11-13
        */

        public static IUserDAL CreateUserDAL()
        {
            // The cast throws InvalidCastException if the configured class does not implement
            // IUserDAL.
            return (IUserDAL)DependencyProvider.GetDALObject("UserDAL");
        }

        /**
           * 创建处理登陆账号的类的实例
           * @return 类实例
           * @create 2008-11-13
        */

        public static ILoginDAL CreateLoginDAL()
        {
            return (ILoginDAL)DependencyProvider.GetDALObject("LoginDAL");
        }

        /**
           * 创建处理主版块的类的实例
           * @return 类实例
           * @create 2008-11-14
        */

        public static IMotherBoardDAL CreateMotherBoardDAL()
        {
            return (IMotherBoardDAL)DependencyProvider.GetDALObject("MotherBoardDAL");
        }

        /**
           * 创建处理版块的类的实例
           * @return 类实例
           * @create 2008-11-16
        */

        public static IBoardDAL CreateBoardDAL()
        {
            return (IBoardDAL)DependencyProvider.GetDALObject("BoardDAL");
        }

        /**
           * 创建处理帖子的类的实例
           * @return 类实例
           * @create 2008-11-17
        */

        public static IPostDAL CreatePostDAL()
        {
            return (IPostDAL)DependencyProvider.GetDALObject("PostDAL");
        }
    }
      
    /// <summary>
    /// 描述文件的依赖类
    /// </summary>
    public sealed class DependencyProvider
    {
        /// <summary>
        /// 取出数据层对象
        /// </summary>
        /// <param name="className">类名</param>
        /// <returns>数据层对象</returns>
        public static object GetDALObject(string className)
        {
            //检查缓存中是否存在DAL程序集名称
            object assemblyName = CacheAccess.GetFromCache("DAL");
   
            // Only a cache miss reads configuration. If the "DAL" setting is missing, the null
            // value reaches Cache.Insert, which rejects null values and throws.
            if (assemblyName == null)
            {
                //创建当前配置文件的依赖
                CacheDependency dependency = new CacheDependency(HttpContext.Current.Server.MapPath("Web.Config"));
                //读取配制文件中的关键字来获取反射类的信息
                assemblyName = System.Configuration.ConfigurationManager.AppSettings["DAL"];
                //保存至缓存
                CacheAccess.SaveToCache("DAL", assemblyName, dependency);
            }
            //拼接完整类名        
            string dalClassName = (string)assemblyName + "." + className;
            // Instances are cached under the bare class name, so this cache shares its key space
            // with the assembly-name entries and with GetBLLObject's entries.
            object DALObject = CacheAccess.GetFromCache(className);
            // On a hit, every caller and request receives the same instance until the cache evicts
            // it.
            if (DALObject == null)
            {
                //创建当前配置文件的依赖
                CacheDependency dependency = new CacheDependency(HttpContext.Current.Server.MapPath("Web.Config"));
                //依反射claessName返回類實例
                DALObject = System.Reflection.Assembly.Load((string)assemblyName).CreateInstance(dalClassName);
                //保存至緩存
                CacheAccess.SaveToCache(className, DALObject, dependency);
            }
            // Example: with setting "MyDal" and className "UserDAL", the assembly MyDal is loaded
            // and type "MyDal.UserDAL" is created, so the namespace must equal the assembly name.
            return DALObject;
   
        }

        /// <summary>
        /// 取出逻辑层对象
        /// </summary>
        /// <param name="className">类名</param>
        /// <returns>逻辑层对象</returns>
        public static object GetBLLObject(string className)
        {
            //检查缓存中是否存在BLL程序集名称
            object assemblyName = CacheAccess.GetFromCache("BLL");

            // This follows the same steps as GetDALObject but reads the "BLL" cache key and app
            // setting.
            if (assemblyName == null)
            {
                //创建当前配置文件的依赖
                CacheDependency dependency = new CacheDependency(HttpContext.Current.Server.MapPath("Web.Config"));
                //读取配制文件中的关键字来获取反射类的信息
                assemblyName = System.Configuration.ConfigurationManager.AppSettings["BLL"];
                //保存至缓存
                CacheAccess.SaveToCache("BLL", assemblyName, dependency);
            }
            //拼接完整类名        
            string bllClassName = (string)assemblyName + "." + className;
            // A cached object found here skips the reflection load and instance creation.
            object BLLObject = CacheAccess.GetFromCache(className);
            // If the type is not found, CreateInstance returns null and the following Insert
            // throws instead of caching.
            if (BLLObject == null)
            {
                //创建当前配置文件的依赖
                CacheDependency dependency = new CacheDependency(HttpContext.Current.Server.MapPath("Web.Config"));
                //依反射claessName返回類實例
                BLLObject = System.Reflection.Assembly.Load((string)assemblyName).CreateInstance(bllClassName);
                //保存至緩存
                CacheAccess.SaveToCache(className, BLLObject, dependency);
            }
            // The result is untyped; the BLLFactory methods cast it to the expected interface.
            return BLLObject;
        }            
    }
}
