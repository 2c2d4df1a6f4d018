/*
 * Copies the three login fields (ID, name, password) between the SYVIREX.Entity.LoginInfo business
 * object and the NBear t_Login table entity, in both directions, so LoginDAL can return LoginInfo
 * rather than t_Login.
 */
using NBear.Data;

namespace SYVIREX.NBearDAL.EntityConvertor
{
   public class LoginConvertor{
       public static t_Login EntityToNBear(SYVIREX.Entity.LoginInfo login)
       {
           t_Login loginTable = new t_Login();
           loginTable.User_ID = login.ID;
           loginTable.User_Name = login.Name;
           loginTable.User_Password = login.Password;
           return loginTable;
       }
       public static  SYVIREX.Entity.LoginInfo NBearToEntity(t_Login loginTable)
       {
           SYVIREX.Entity.LoginInfo login =new SYVIREX.Entity.LoginInfo();
           login.ID = loginTable.User_ID;
           login.Name = loginTable.User_Name;
           login.Password = loginTable.User_Password;
           return login;
       }
     }
}
