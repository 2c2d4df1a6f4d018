/*
 * Holds one user's account, standing and personal details as a serializable object. Every property
 * passes straight through to its backing field with no checks, so null strings or negative numbers
 * are stored as given.
 */
using System;
namespace SYVIREX.Entity{
    [Serializable]
    public class UserInfo{
        private int _id;
        private string _name;
        private string _password;
        private string _email;
        /// <summary>
        /// Point is a plain int with no lower or upper bound enforced here.
        /// </summary>
        private int _point;
        /// <summary>
        /// An unset DateTime is DateTime.MinValue, not null, so "no date" cannot be told apart by a
        /// null check.
        /// </summary>
        private DateTime _date;
        /// <summary>
        /// IUserBLL and IUserDAL select and count users by a status string, and Default.ashx passes
        /// null to IUserBLL.GetCount for its user total.
        /// </summary>
        private string _status;
        private string _state;
        private string _realName;
        private string _from;
        private string _tel;
        private string _qq;
        /// <summary>
        /// Age is the one nullable value here: an unset Age is null, whereas an unset ID or Point
        /// is 0.
        /// </summary>
        private int? _age;
        private string _sex;
        private string _sign;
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
        public string Email{
            get { return _email;}
            set{_email=value;}
        }
        public int Point{
            get { return _point;}
            set{_point=value;}
        }
        public DateTime Date{
            get { return _date;}
            set{_date=value;}
        }
        public string Status{
            get { return _status;}
            set{_status=value;}
        }
        public string State{
            get { return _state;}
            set{_state=value;}
        }
        public string RealName{
            get { return _realName;}
            set{_realName=value;}
        }
        public string From{
            get { return _from;}
            set{_from=value;}
        }
        public string Tel{
            get { return _tel;}
            set{_tel=value;}
        }
        public string QQ{
            get { return _qq;}
            set{_qq=value;}
        }
        public int? Age{
            get { return _age;}
            set{_age=value;}
        }
        public string Sex{
            get { return _sex;}
            set{_sex=value;}
        }
        public string Sign{
            get { return _sign;}
            set{_sign=value;}
        }
    }
}
