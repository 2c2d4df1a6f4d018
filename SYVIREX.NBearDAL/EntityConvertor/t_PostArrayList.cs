/*
 * Declares a serializable typed list of t_Post entities with no added members.
 */
#pragma warning disable 1591
using System;
using NBear.Common;

namespace SYVIREX.NBearDAL.EntityConvertor
{
    [Serializable]
    public class t_PostArrayList : EntityArrayList<t_Post>
    {
    }
}
#pragma warning restore 1591
