/*
 * Maps a UserInfo to and from a t_User row whose login name and password sit in a nested t_Login
 * object reached through User_Login. EntityToNBear splits the entity across the two objects, and
 * NBearToEntity merges them back. Every other field is copied one to one, with no checks and no
 * defaults.
 */
using SYVIREX.Entity;
using SYVIREX.NBearDAL.EntityConvertor;

namespace SYVIREX.NBearDAL.EntityConvertor
{
    public class UserConvertor
    {
        public static t_User EntityToNBear(UserInfo user)
        {
            t_User userTable = new t_User();
            // The login object gets the same User_ID as the user row, so both halves carry one
            // key.
            t_Login loginTable = new t_Login();

            userTable.User_ID = user.ID;
            userTable.User_Email = user.Email;
            userTable.User_Point = user.Point;
            userTable.User_Date = user.Date;
            userTable.User_Status = user.Status;
            userTable.User_State = user.State;
            userTable.User_RealName = user.RealName;
            userTable.User_From = user.From;
            userTable.User_Tel = user.Tel;
            userTable.User_QQ = user.QQ;
            userTable.User_Age = user.Age;
            userTable.User_Sex = user.Sex;
            userTable.User_Sign = user.Sign;

            loginTable.User_ID = user.ID;
            loginTable.User_Name = user.Name;
            loginTable.User_Password = user.Password;

            // Without this link the name and password set above would not be reachable from the
            // returned t_User, and NBearToEntity could not read them back.
            userTable.User_Login = loginTable;

            return userTable;
        }

        public static UserInfo NBearToEntity(t_User userTable)
        {
            UserInfo user = new UserInfo();

            user.ID = userTable.User_ID;
            // Name and Password come only from User_Login, so the t_User passed in must carry a
            // non-null User_Login or this line throws a NullReferenceException.
            user.Name = userTable.User_Login.User_Name;
            user.Password = userTable.User_Login.User_Password;
            user.Email = userTable.User_Email;
            user.Point = userTable.User_Point;
            user.Date = userTable.User_Date;
            user.Status = userTable.User_Status;
            user.State = userTable.User_State;
            user.RealName = userTable.User_RealName;
            user.From = userTable.User_From;
            user.Tel = userTable.User_Tel;
            user.QQ = userTable.User_QQ;
            user.Age = userTable.User_Age;
            user.Sex = userTable.User_Sex;
            user.Sign = userTable.User_Sign;

            return user;
        }
    }
}
