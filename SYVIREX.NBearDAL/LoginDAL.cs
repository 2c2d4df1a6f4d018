/*
 * Looks up login records in the t_Login table through NBear's default gateway and returns them as
 * LoginInfo objects. Login matches name and password together, while GetByName matches the name
 * alone. Both return null when no row matches.
 */
using SYVIREX.IDAL;
using SYVIREX.Entity;
using SYVIREX.NBearDAL.EntityConvertor;

namespace SYVIREX.NBearDAL {
  /// <summary>
  /// NBear DAL:登录数据操作类
  /// </summary>
  public class LoginDAL : ILoginDAL{

        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="name">用户名</param>
        /// <param name="password">密码</param>
        /// <returns>是否正确</returns>
        public LoginInfo Login(string name,string password)
        {
            // Selects the connection string named NBearConnectionString as the gateway's default,
            // so Gateway.Default below queries that database.
            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");
            NBear.Common.WhereClip whereClip = new NBear.Common.WhereClip();
            // The empty WhereClip is narrowed with &=, so a row must match both name and password.
            whereClip &= t_Login._.User_Name == name;
            whereClip &= t_Login._.User_Password == password;
            t_Login tLogin = NBear.Data.Gateway.Default.Find<t_Login>(whereClip);
            if (tLogin == null)
            {
                return null;
            }
            else
            {
                return LoginConvertor.NBearToEntity(tLogin);
            }

        }
        /// <summary>
        /// 根据用户名获得用户登录资料
        /// </summary>
        /// <param name="name">用户名</param>
        /// <returns>用户登录实体</returns>
        public LoginInfo GetByName(string name)
        {
            NBear.Data.Gateway.SetDefaultDatabase("NBearConnectionString");
            t_Login tLogin = NBear.Data.Gateway.Default.Find<t_Login>(t_Login._.User_Name == name);
            if (tLogin == null)
            {
                return null;
            }
            else
            {
                return LoginConvertor.NBearToEntity(tLogin);
            }
        }
    }
}
