/*
 * Declares a serializable NBear entity array list typed to t_User.
 */
using System;
using NBear.Common;

namespace SYVIREX.NBearDAL.EntityConvertor
{
   [Serializable]
   public class t_UserArrayList : EntityArrayList< t_User >
    {
    }
}
