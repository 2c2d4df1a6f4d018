/*
 * Handles registration, login and user lookups, and keeps salted password hashes. Register fixes
 * the starting status, state and points, then hashes the password with a new random salt. Login
 * first reads the stored password by name through ILoginDAL to reuse its salt, then asks the login
 * DAL to match the name with the new hash. Both login and name lookup go from the login record's
 * ID to the full user record through IUserDAL.
 */
using System;
using SYVIREX.IBLL;
using SYVIREX.IDAL;
using SYVIREX.Entity;
using SYVIREX.Factory;
using System.Web.Security;
using System.Security.Cryptography;
using System.Collections.Generic;
    
namespace SYVIREX.SimpleBLL
{
    /// <summary>
    /// 用户业务逻辑实现类(UserBLL)。
    /// </summary>
    public class UserBLL: IUserBLL
    {
        #region IUserBLL 成员

        public bool Register(UserInfo user)
        {
            // These values overwrite whatever the caller set, so every new account starts as a
            // normal registered member with 0 points.
            user.Date = DateTime.Now;   //确定注册用户日期及用户状态、身份和积分。
            user.Status = "注册会员";
            user.State = "正常";
            user.Point = 0;
            // A null stored value makes HashPassword pick a new random salt, which produces the
            // 48-character form.
            user.Password = HashPassword(user.Password, null);  //密码加盐加密
            IUserDAL userDAL = DALFactory.CreateUserDAL();
            return userDAL.Insert(user);  //注册用户
        }

        public bool Remove(int id)
        {
            IUserDAL userDAL = DALFactory.CreateUserDAL();
            return userDAL.Delete(id);
        }

        public bool UpdateInformation(UserInfo user)
        {
            IUserDAL userDAL = DALFactory.CreateUserDAL();
            return userDAL.Update(user);
        }

        public UserInfo GetByID(int id)
        {
            IUserDAL userDAL = DALFactory.CreateUserDAL();
            return userDAL.GetByID(id);
        }

        public UserInfo GetByName(String name)
        {
            ILoginDAL loginDAL = DALFactory.CreateLoginDAL();
            LoginInfo loginInfo;
            if ((loginInfo = loginDAL.GetByName(name)) == null)
            {
                return null;
            }
            else
            {
                IUserDAL userDAL = DALFactory.CreateUserDAL();
                return userDAL.GetByID(loginInfo.ID);
            }
        }

        public UserInfo Login(String name, String password)
        {
            ILoginDAL loginDAL = DALFactory.CreateLoginDAL();
            LoginInfo loginInfo = loginDAL.GetByName(name);  //按已存密码的盐加密
            // When the name has no login record, a new random salt is used. The hash still goes to
            // loginDAL.Login, whose result decides the outcome.
            password = HashPassword(password, (loginInfo == null) ? null : loginInfo.Password);
            if ((loginInfo = loginDAL.Login(name, password)) == null)
            {
                return null;
            }
            else
            {
                IUserDAL userDAL = DALFactory.CreateUserDAL();
                return userDAL.GetByID(loginInfo.ID);
            }
        }

        public IList<UserInfo> GetByStatusAndPage(String status, int pageNumber, int itemsPerPage)
        {
            IUserDAL userDAL = DALFactory.CreateUserDAL();
            IList<UserInfo> allUserList = userDAL.GetByStatus(status);
            IList<UserInfo> newUserList = new List<UserInfo>();
            int start = (pageNumber - 1) * itemsPerPage;
            int end = start + itemsPerPage - 1;
            for (int i = start; (i <= end) && (i < allUserList.Count); i ++) {
                newUserList.Add(allUserList[i]);
            }
            return newUserList;
        }

        public int GetCount(String status)
        {
            IUserDAL userDAL = DALFactory.CreateUserDAL();
            // A null status counts all users, and any other value, including an empty string,
            // counts only users with that status.
            if (status == null /* 指示查询所有用户个数 */)
            {
                return userDAL.GetCount();
            }
            else /* 指示查询某种用户个数 */
            {
                return userDAL.GetCountByStatus(status);
            }   
        }

        #endregion

        /// <summary>
        /// 密码加密：12 字节的盐和 PBKDF2(SHA256) 的 24 字节散列，存为 48 个字符的 Base64。
        /// </summary>
        /// <param name="password">明文密码</param>
        /// <param name="stored">已存的密码，取其盐；null 时取新的随机盐</param>
        /// <returns>加密后的密码；旧的 MD5 密码仍按 MD5 加密，以便比较。</returns>
        private static string HashPassword(String password, String stored)
        {
            // Only the 48-character salted form is handled below. Any other stored length is
            // treated as an older entry and hashed the old way, so the two can still be compared.
            if (stored != null && stored.Length != 48)
            {
                return FormsAuthentication.HashPasswordForStoringInConfigFile(password, "MD5");
            }
            byte[] salt = new byte[12];
            if (stored == null)
            {
                // Registration path: 12 new random bytes become this account's salt.
                new RNGCryptoServiceProvider().GetBytes(salt);
            }
            else
            {
                // 12 salt bytes encode to 16 Base64 characters with no padding (12 / 3 × 4 = 16),
                // so the first 16 characters decode back to the original salt.
                salt = Convert.FromBase64String(stored.Substring(0, 16));
            }
            // 10000 iterations of PBKDF2 with SHA-256. The same password and salt always give the
            // same 24 bytes, which lets Login rebuild the stored value.
            Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(password, salt, 10000, HashAlgorithmName.SHA256);
            // The salt comes first (16 characters), then the 24-byte hash (32 characters), for 48
            // in total. This is the length checked above and the layout that the Substring call
            // reads.
            return Convert.ToBase64String(salt) + Convert.ToBase64String(pbkdf2.GetBytes(24));
        }
    }
}
