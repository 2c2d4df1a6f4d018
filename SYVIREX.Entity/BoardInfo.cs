/*
 * Holds one board's data as a serializable object. Each property reads and writes its own private
 * field directly, with no checks, so any value, including null for the string and array fields, is
 * stored exactly as given.
 */
using System;
namespace SYVIREX.Entity{
    [Serializable]
    public class BoardInfo{
        private int _id;
        private string _name;
        private int _place;
        private int _motherBoard;
        private string _description;
        private string _descriptionColor;
        /// <summary>
        /// Masters hands out and stores the array reference itself, not a copy. Changes made
        /// through an array a caller passed in or read out therefore show up in this object too.
        /// </summary>
        private UserInfo[] _masters;
        public int ID{
            get { return _id;}
            set{_id=value;}
        }
        public string Name{
            get { return _name;}
            set{_name=value;}
        }
        public int Place{
            get{return _place;}
            set{_place=value;}
        }
        public int MotherBoard{
            get {return _motherBoard;}
            set {_motherBoard=value;}
        }
        public string Description{
            get {return _description;}
            set{_description=value;}
        }
        public string DescriptionColor{
            get {return _descriptionColor;}
            set {_descriptionColor=value;}
        }
        public UserInfo[] Masters{
            get{return _masters;}
            set{_masters=value;}
        }
    }
}
