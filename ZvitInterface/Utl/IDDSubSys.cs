using System;

namespace ZvitInterface.Utl
{
	public interface IDDSubSys
	{
		bool Check(long currentFirm, ZvitInterface.SubSystems newSubSys, bool p3);
		void Reset(long currentFirm);
	}
}
