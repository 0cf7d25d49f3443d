using System;
using System.Collections.Generic;
using ZvitInterface.RegisterContragentInDPA;

namespace ZvitInterface
{
	/// <summary>
	/// The counterparties of a document (by their VAT number, at the document's date) whose
	/// registration as VAT payers is in question, and whether the register must be asked about
	/// them (NeedRequest). The client asks the register in batches (RegisterContragent): the
	/// accounts the register confirms leave the list, what stays is reported to the user.
	/// </summary>
	[Serializable]
	public class AccountNDSItemList
	{
		public List<AccountNDSItem> AccountList = new List<AccountNDSItem>();
		public bool NeedRequest;

		/// <summary>Accounts confirmed by the register and not yet taken out of AccountList (kept on the client only).</summary>
		[NonSerialized]
		private HashSet<AccountNDSItem> _ConfirmedSet;

		private HashSet<AccountNDSItem> _Confirmed
		{
			get { return _ConfirmedSet ?? (_ConfirmedSet = new HashSet<AccountNDSItem>()); }
		}

		public AccountNDSItemList()
		{
		}

		/// <summary>The part of a list that starts at start and holds at most count accounts.</summary>
		public AccountNDSItemList(AccountNDSItemList list, int start, int count)
		{
			NeedRequest = list.NeedRequest;
			if (start < list.AccountList.Count)
				AccountList = list.AccountList.GetRange(start, Math.Min(count, list.AccountList.Count - start));
		}

		/// <summary>
		/// The next rows to ask the register for: the accounts from cntRegVATCheckTotal on, at most
		/// cntRequestAccessible, which moves the position past them. When none is left, the
		/// accounts confirmed so far leave the list and an empty batch ends the pass.
		/// </summary>
		public List<RegVATReqRow> GetRegVATReqRow(int byMonth, int cntRequestAccessible, ref int cntRegVATCheckTotal)
		{
			List<RegVATReqRow> rows = new List<RegVATReqRow>();
			if (cntRegVATCheckTotal >= AccountList.Count || cntRequestAccessible <= 0)
			{
				AccountList.RemoveAll(_Confirmed.Contains);
				_Confirmed.Clear();
				return rows;
			}
			int count = Math.Min(cntRequestAccessible, AccountList.Count - cntRegVATCheckTotal);
			for (int i = cntRegVATCheckTotal; i < cntRegVATCheckTotal + count; i++)
				rows.Add(new RegVATReqRow { INN = AccountList[i].INN });
			cntRegVATCheckTotal += count;
			return rows;
		}

		/// <summary>
		/// The register's answer for the batch that started at cntAvailableRowsTotal: an account
		/// whose VAT number the register holds as registered on the account's date is confirmed.
		/// </summary>
		public void SetRowsActual(RegVATActualRow[] regVATRows, int cntRequestAccessible, int cntAvailableRowsTotal, ref List<AccountNDSItem> lstAll)
		{
			if (regVATRows == null)
				return;
			int end = Math.Min(AccountList.Count, cntAvailableRowsTotal + cntRequestAccessible);
			for (int i = cntAvailableRowsTotal; i < end; i++)
			{
				AccountNDSItem account = AccountList[i];
				foreach (RegVATActualRow row in regVATRows)
				{
					if (row.INN == account.INN && row.dtBeg <= account.QDate && account.QDate <= row.dtEnd)
					{
						_Confirmed.Add(account);
						break;
					}
				}
			}
		}
	}
}
