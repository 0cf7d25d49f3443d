using System;

namespace ZvitInterface
{
	public interface IMonitorWindow
	{
		void AddAutoProcUserControl(object item);
		bool BeginInvokeInMainThread(object p1);
		void CanDetachOrganizations(object items);
		long CurrentSelectedOrg { get; set; }
		void Freeze();
		void HideMailRcvProgress();
		void HideWaitControl(object w);
		void InvokeInMainThread(object p1);
		void RemoveItem(long id);
		void SetFilterState(bool p1);
		void SwitchToTab(object firmCode);
		void Unfreeze();
		void UpdateMailRcvProgress(object mailRcvStatusText, object mailRcvProgressCur, object mailRcvProgressMax);
	}
}
