using System;
using System.Collections;
using System.Collections.Generic;

namespace ZvitInterface
{
	/// <summary>
	/// The groups of the tax invoices' states by which an automatic sending picks the invoices it sends (the sending
	/// to the partner's and the tax office's settings list them to tick; the jobs read the ticked ones' numbers).
	/// The sending to the tax office (<c>forDPA</c>) also offers the invoices the tax office turned back.
	/// </summary>
	[Serializable]
	public class NaklStatusNav : IEnumerable<NaklSndStatusGroup>
	{
		private readonly List<NaklSndStatusGroup> _Groups = new List<NaklSndStatusGroup>();

		public NaklStatusNav(bool forDPA)
		{
			_Groups.Add(new NaklSndStatusGroup(1, "Підписані, не відправлені", "Підписані", true, DocSendStt.Signed));
			_Groups.Add(new NaklSndStatusGroup(2, "Очікують підпису печаткою", "Печатка", true, DocSendStt.PosForStampSign));
			_Groups.Add(new NaklSndStatusGroup(3, "Очікують підпису посадових осіб", "На підписі", false,
				DocSendStt.WaitToSign, DocSendStt.ForManagerSign, DocSendStt.ForBuhSign));
			_Groups.Add(new NaklSndStatusGroup(4, "Нові", "Нові", false, DocSendStt.NewOut, DocSendStt.NotSend));
			if (forDPA)
				_Groups.Add(new NaklSndStatusGroup(5, "Не прийняті ДПС", "Не прийняті", false, DocSendStt.RejectedByGov));
		}

		public IEnumerator<NaklSndStatusGroup> GetEnumerator()
		{
			return _Groups.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
