using System;
using NBear.Common;

 namespace SYVIREX.NBearDAL.EntityConvertor
{
/// <summary>
/// A strong typed arraylist of t_BoardMaster objcet.
/// </summary>
 [Serializable]
public class t_BoardMasterArrayList : EntityArrayList<t_BoardMaster>
{
	
}
}
