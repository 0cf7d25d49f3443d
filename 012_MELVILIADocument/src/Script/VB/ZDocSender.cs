/*
 * Collects documents and replies to be sent in one static queue shared by every ZDocSender
 * instance, then hands the whole queue to an external sending method. Each Add method builds a
 * DocSendInfo and appends it only if no equal entry is already queued. Equality compares every
 * field, and replies are compared by Accept and RejectText. Send clears the queue after each
 * attempt, whether the external call returns or throws.
 */
namespace MELVILIA.Document.Script.VB
{
	using System;
	using System.Collections.Generic;
	using System.Reflection;
	using MELVILIA.Config;
	using MELVILIA.Document.Script.VB.Interfaces;
	using MELVILIA.Report;

	[Serializable]
	public class ZDocSender
	{
		[Serializable]
		public class DocSendInfo: IEquatable<DocSendInfo>
		{
			public string ExDocID { get { return _ExDocID; } }

			public string DocID { get { return _DocID; } }

			public string CardCode { get { return _CardCode; } }

            public string Email { get { return _Email; } }

            public string Phone { get { return _Phone; } }

            public string OnlyRef { get { return _OnlyRef; } }

			public DocRplInfo DocRplInfo { get { return _DocRplInfo; } }

			private string _ExDocID;
			private string _DocID;
			private string _CardCode;
			private string _Email;
			private string _Phone;
			private string _OnlyRef;
			private DocRplInfo _DocRplInfo;

			public DocSendInfo(string exDocId): this(exDocId, null, null) { }

			public DocSendInfo(string exDocId, string docId, DocRplInfo docRplInfo)
			{
				_ExDocID = exDocId;
				_DocID = docId;
				_DocRplInfo = docRplInfo;
			}

			public DocSendInfo(string exDocId, string cardCode, string email, string phone, string onlyRef)
			{
				_ExDocID = exDocId;
				_CardCode = cardCode;
                _Email = email;
                _Phone = phone;
                _OnlyRef = onlyRef;
			}

			/// <summary>
			/// Value equality drives List.Contains in the Add methods: Add("A") twice queues one
			/// entry, while AddDocID("X") and AcceptDoc("X", true, "") queue two, since only one
			/// carries a reply.
			/// </summary>
			public bool Equals(DocSendInfo other)
			{
				return
					ExDocID == other.ExDocID &&
					DocID == other.DocID &&
					CardCode == other.CardCode &&
					Email == other.Email &&
					Phone == other.Phone &&
					OnlyRef == other.OnlyRef &&
					(
						(DocRplInfo == null && other.DocRplInfo == null) ||
						(DocRplInfo != null && other.DocRplInfo != null && DocRplInfo.Accept == other.DocRplInfo.Accept && DocRplInfo.RejectText == other.DocRplInfo.RejectText)
					);
			}
		}

		[Serializable]
		public class DocRplInfo
		{
			public bool Accept { get; set; }
			public string RejectText { get; set; }
		}
		
		/// <summary>
		/// Static, so entries queued by any instance are sent by any other; CheckList creates it
		/// lazily.
		/// </summary>
		internal static List<DocSendInfo> DocSendInfoList = null;

		public void Add(string DocGUID)
		{
			CheckList();
			DocSendInfo inf = new DocSendInfo(DocGUID);
			if (!DocSendInfoList.Contains(inf)) // Если такого письма еще нет в списке на отправку
			{
				DocSendInfoList.Add(inf);
			}
		}

		private void CheckList()
		{
			if (DocSendInfoList == null)
			{
				DocSendInfoList = new List<DocSendInfo>();
			}
		}

		public void AddDocID(string DocID)
		{
			CheckList();
			DocSendInfo inf = new DocSendInfo(null, DocID, null);
			if (!DocSendInfoList.Contains(inf)) // Если такого письма еще нет в списке на отправку
			{
				DocSendInfoList.Add(inf);
			}
		}

		public void AddToRef(string exDocId, string cardCode, string email, string phone, string onlyRef)
		{
			CheckList();
			DocSendInfo inf = new DocSendInfo(exDocId, cardCode, email, phone, onlyRef);
			if (!DocSendInfoList.Contains(inf)) // Если такого письма еще нет в списке на отправку
			{
				DocSendInfoList.Add(inf);
			}
		}

		public void Clear()
		{
			if (DocSendInfoList != null)
			{
				DocSendInfoList.Clear();
			}
		}

		public int Send(bool toOrgAdr)
		{
			// When the module cannot run or nothing is queued, 0 is returned and the queue is left
			// intact.
			if (!ZApplication.CanRunModuleCOM()) return 0;

			if (DocSendInfoList == null || DocSendInfoList.Count < 1) return 0;

			int rez = 0;
			try
			{
				// The external method receives the list itself together with the address flag, and
				// its result, cast to int, is returned.
				rez = (int)ZApplication.InvokeMethod("EvreTix.dll", "EvreTix.RTFDoc.RtfRstManager", "SendExDocIDList", BindingFlags.InvokeMethod, new object[] { DocSendInfoList, toOrgAdr });
			}
			finally
			{
				// Clearing in finally empties the queue even when sending throws, so failed
				// entries are not kept for another attempt.
				DocSendInfoList.Clear();
			}

			return rez;
		}

		public void AcceptDoc(string DocID, bool accept, string reason)
		{
			CheckList();
			// A reply is queued by document ID with its accept flag and reason; the same document
			// with a different reason is a separate entry.
			DocSendInfo inf = new DocSendInfo(null, DocID, new DocRplInfo(){ Accept = accept, RejectText = reason});
			if (!DocSendInfoList.Contains(inf)) // Если такого письма еще нет в списке на отправку
			{
				DocSendInfoList.Add(inf);
			}
		}
	}
}
