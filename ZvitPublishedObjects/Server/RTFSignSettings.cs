using System;
using System.Collections.Generic;
using System.Linq;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitServerData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The signing rules of an organisation's primary documents, published for IRTFSignSettings: the rules as the
	/// signing settings (UCPDocSignSettings) list, edit, save, delete and reorder them, with their conditions as that
	/// view shows them, and the signing path a rule gives the automatic processing; over the data layer's
	/// ISignsMatrixData of the database that global.xml names (ZvitServerData.DataFactory).
	/// </summary>
	public class RTFSignSettings : MarshalByRefObject, IRTFSignSettings
	{
		private static ISignsMatrixData Data
		{
			get { return DataFactory.GetZInterface<ISignsMatrixData>(); }
		}

		public ICollection<HBSignsMatrix> GetSettingsHead(object currentFirm)
		{
			return Data.GetSignsMatrices(Convert.ToInt64(currentFirm));
		}

		/// <summary>
		/// The rule with its steps, conditions and responsible persons; a rule not saved yet (code not positive) comes
		/// empty. Its Conditions list each kind of condition with its value as the view writes it.
		/// </summary>
		public HBSignsMatrix GetSettingsDetails(object currentFirm, object currentFirmEDRPOU, object userID, int code)
		{
			HBSignsMatrix m = code > 0 ? Data.GetSignsMatrix(Convert.ToInt64(currentFirm), code) : null;
			if (m == null)
				m = new HBSignsMatrix { Code = code, Org = Convert.ToInt32(currentFirm), Signs = new List<HBOrgSignsMatrix>(), Responsibles = new List<HBMatrixPerson>() };
			string sum = null;
			if (m.Sums.Count > 0)
			{
				HBMatrixSum s = m.Sums[0];
				sum = string.Join(" ", new[] { s.MinSum == null ? null : "від " + s.MinSum, s.MaxSum == null ? null : "до " + s.MaxSum }.Where(x => x != null));
			}
			m.Conditions = new List<MatrixCondition>
			{
				Condition(RTFSSConditionType.csCustomers, m.Partners.Select(p => p.Edrpou)),
				Condition(RTFSSConditionType.csTags, m.Tags.Select(t => t.Name)),
				Condition(RTFSSConditionType.csDocTypes, m.DocTypes.Select(d => d.Num)),
				Condition(RTFSSConditionType.csCharCodes, m.CharCodes.Select(c => c.CharCode)),
				new MatrixCondition { Code = RTFSSConditionType.csSum, Value = sum }
			};
			return m;
		}

		private static MatrixCondition Condition(RTFSSConditionType code, IEnumerable<string> values)
		{
			string value = string.Join(", ", values);
			return new MatrixCondition { Code = code, Value = value.Length == 0 ? null : value };
		}

		/// <summary>Saves the rule; the code it was sent with and the code it is kept under come back.</summary>
		public List<Tuple<int, int>> SaveSettings(HBSignsMatrix matrix)
		{
			return new List<Tuple<int, int>> { Tuple.Create(matrix.Code, Data.SaveSignsMatrix(matrix)) };
		}

		public void DelSignsMatrix(object currentFirm, object code)
		{
			Data.DeleteSignsMatrix(Convert.ToInt64(currentFirm), Convert.ToInt32(code));
		}

		public void ExchangePriority(object currentFirm, object code, object p3)
		{
			Data.ExchangePriority(Convert.ToInt64(currentFirm), Convert.ToInt32(code), Convert.ToInt32(p3));
		}

		/// <summary>
		/// The signing path of the organisation's first rule, by priority, that is used in the automatic processing and
		/// whose route takes the route asked (a rule for all routes takes any; incoming and outgoing rules take the
		/// incoming and outgoing routes; asked for all routes, any rule answers): one stage a step, its signers by DRFO
		/// (null where it names none), sent by e-mail where each of its signers is. No document is at hand, so the
		/// rule's conditions are not weighed, and the rules belong to no subsystem, so subSys does not narrow them.
		/// An empty path where no rule fits.
		/// </summary>
		public SignInfo[] GetDocSignSettingsForAutoProc(object currentFirm, ZFormPartSubSys zFormPartSubSys, RTFDocRoute route)
		{
			long org = Convert.ToInt64(currentFirm);
			HBSignsMatrix head = Data.GetSignsMatrices(org).FirstOrDefault(m => m.UseAuto.GetValueOrDefault() != 0 && Takes(m.Route, route));
			HBSignsMatrix rule = head == null ? null : Data.GetSignsMatrix(org, head.Code);
			if (rule == null)
				return new SignInfo[0];
			var item = new SignSettingsItem { Name = rule.Name, AutoSign = rule.AutoSign != 0, AutoVisa = rule.AutoVisa != 0 };
			return rule.Signs.Select(s => new SignInfo((DocSignState)s.SignerCode.GetValueOrDefault(), s.Signers.Count == 0 ? null : s.Signers.Select(d => d.SignerDrfo).ToArray())
			{
				Name = s.Name,
				SendEmail = s.Signers.Count > 0 && s.Signers.All(d => d.SendEmail.GetValueOrDefault() > 0),
				SettingsItem = item
			}).ToArray();
		}

		private static bool Takes(RTFDocRoute? ruleRoute, RTFDocRoute route)
		{
			RTFDocRoute r = ruleRoute ?? RTFDocRoute.dsrAll;
			return r == RTFDocRoute.dsrAll || route == RTFDocRoute.dsrAll || r == route
				|| r == RTFDocRoute.dsrIn && route == RTFDocRoute.Incoming || r == RTFDocRoute.dsrOut && route == RTFDocRoute.Outgoing;
		}

		/// <summary>The firm's sign queue of the area, as its signing sets by area (ISignSettings) give it.</summary>
		public SignInfo[] GetSignInfoList(long firmCode, ZFormPartSubSys excise)
		{
			return new SignSettings().GetSignInfoList(firmCode, excise);
		}

		// Not written yet: no file tells how the signing sets by area are converted into rules.
		public void LogConvertOldSignSettings(object currentFirm) { throw new NotImplementedException(); }
	}
}
