/*
 * Data-access contract returning a LoginInfo by name and password, or by name alone.
 */
using SYVIREX.Entity;

namespace SYVIREX.IDAL
{
    /// <summary>
    /// 登录数据操作接口
    /// </summary>
    public interface ILoginDAL
    {
        LoginInfo Login(string name, string password);
        LoginInfo GetByName(string name);
    }
}
