/*
 * Holds one post's data as a serializable object. Each property reads and writes its own private
 * field directly, with no validation and no derived values.
 */
using System;
namespace SYVIREX.Entity{
    [Serializable]
    public class PostInfo{
        private int _id;
        private int _user;
        private DateTime _date;
        private string _title;
        private string _content;
        private int _board;
        /// <summary>
        /// Belong is nullable, so an unset value stays null and can be told apart from 0. A plain
        /// int such as Board would read 0 when unset.
        /// </summary>
        private int? _belong;
        /// <summary>
        /// Click and Revert are plain counters stored as given; nothing here increments them or
        /// keeps them non-negative.
        /// </summary>
        private int _click;
        private int _revert;
        private string _state;
        private DateTime? _lastTime;

        public int ID{
            get{ return _id;}
            set{_id=value;}
        }
        public int User{
            get{return _user;}
            set{_user=value;}
        }
        /// <summary>
        /// Date is not nullable, so an instance whose Date was never set reports DateTime.MinValue,
        /// whereas LastTime reports null.
        /// </summary>
        public DateTime Date{
            get{return _date;}
            set{_date=value;}
        }
        public string Title{
            get{return _title;}
            set{_title=value;}
        }
        public string Content{
            get{return _content;}
            set{_content=value;}
        }
        public int Board{
            get{return _board;}
            set{_board=value;}
        }
        public int? Belong{
            get{return _belong;}
            set{_belong=value;}
        }
        public int Click{
            get{return _click;}
            set{_click=value;}
        }
        public int Revert{
            get{return _revert;}
            set{_revert=value;}
        }
        public string State{
            get{return _state;}
            set{_state=value;}
        }
        public DateTime? LastTime{
            get{return _lastTime;}
            set{_lastTime=value;}
        }
    }
}
