using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace ZvitInterface.Model
{
	/// <summary>
	/// The rules of the automatic acceptance of incoming documents: for each partner (by EDRPOU and department; an
	/// empty EDRPOU stands for all partners), the templates of the documents accepted. The settings of the processing
	/// of incoming documents keep it as JSON.
	/// </summary>
	[Serializable]
	public class AutoAcceptModel
	{
		public List<Partner> Partners { get; set; } = new List<Partner>();

		/// <summary>The rules kept as JSON; an empty text gives no rules.</summary>
		public static AutoAcceptModel getModelFromString(string json)
		{
			if (string.IsNullOrEmpty(json))
				return new AutoAcceptModel();
			AutoAcceptModel model = new JavaScriptSerializer().Deserialize<AutoAcceptModel>(json);
			if (model.Partners == null)
				model.Partners = new List<Partner>();
			return model;
		}

		/// <summary>The rules as JSON, as getModelFromString reads them.</summary>
		public static string getJsonFromAutoAccectModel(AutoAcceptModel model)
		{
			return new JavaScriptSerializer().Serialize(model);
		}

		/// <summary>The partner of this EDRPOU and department; one is added to the rules when there is none.</summary>
		public Partner getNewOrOldPartnerFromlist(string edrpo, string dept)
		{
			Partner partner = Partners.Find(p => Same(p.Edrpo, edrpo) && Same(p.Dept, dept));
			if (partner == null)
			{
				partner = new Partner { Edrpo = edrpo, Dept = dept };
				Partners.Add(partner);
			}
			return partner;
		}

		public void RemovePartner(string edrpo, string dept)
		{
			Partners.RemoveAll(p => Same(p.Edrpo, edrpo) && Same(p.Dept, dept));
		}

		/// <summary>Codes compare as texts, an empty one the same as none (a grid shows none as empty).</summary>
		internal static bool Same(string a, string b)
		{
			return string.Equals(a ?? string.Empty, b ?? string.Empty);
		}
	}
}
