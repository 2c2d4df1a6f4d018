/*
 * A serializable holder for an account's ID, name and password; each property reads and writes its
 * own private field with no checks.
 */
using System;
namespace SYVIREX.Entity{
    [Serializable]
    public class LoginInfo{
        private int _id;
        private string _name;
        private string _password;
        public int ID{
            get { return _id;}
            set{_id=value;}
        }
        public string Name{
            get { return _name;}
            set{_name=value;}
        }
        public string Password{
            get { return _password;}
            set{_password=value;}
        }
    }
}
