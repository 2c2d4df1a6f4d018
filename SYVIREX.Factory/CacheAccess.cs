using System.Web;   
using System.Web .Caching;        
   
namespace SYVIREX.Factory
{  
    /// <summary>   
    /// 提供对dll文件的缓存支持   
    /// </summary>   
    public sealed class CacheAccess
    {
        /// <summary>
        /// 保存dll对象到缓存
        /// </summary>
        /// <param name="cacheKey">dll文件名称</param>
        /// <param name="cacheObject">dll类对象</param>
        /// <param name="dependency">文件的依赖</param>
        public static void SaveToCache(string cacheKey, object cacheObject, CacheDependency dependency)
        {
            // Insert replaces any entry with the same key; the dependency removes it when the
            // watched file changes.
            System.Web.HttpRuntime.Cache.Insert(cacheKey, cacheObject, dependency);
        }

        /// <summary>
        /// 从缓存中读取dll对象
        /// </summary>
        /// <param name="cacheKey">要读取的对象的关键字</param>
        /// <returns>dll对象</returns>
        public static object GetFromCache(string cacheKey)
        {
            // Returns null when the key was never stored or was evicted, and callers treat null as
            // a miss.
            return System.Web.HttpRuntime.Cache[cacheKey];
        }
    }
}
