/*
 * A serializable record of a mother board's ID, name and integer Place; the properties pass
 * straight through to their fields without validation.
 */
using System;
namespace SYVIREX.Entity{
    [Serializable]
    public class MotherBoardInfo{
        private int _id;
        private string _name;
        private int _place;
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
    }
}
