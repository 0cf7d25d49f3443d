using System;
using System.Collections.Generic;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;

namespace ZvitInterface.RTFDoc
{
	/// <summary>
	/// Makes a document on the ground of a primary document: a new primary document of a chosen template, or a tax
	/// invoice (the group 12010, J of an organisation, F of a person); the fields the two documents share by name take
	/// the source's values, and the new document is linked to its source.
	/// </summary>
	[Serializable]
	public class RTFDocLinks
	{
		/// <summary>
		/// The template (its code and owner's EDRPOU) that a correction of an act, or of a delivery note, is made
		/// from, by the template of the document corrected; the first commit lists no pairs, so the user picks one.
		/// </summary>
		public static readonly Dictionary<string, string[]> ActCreatingCorr = new Dictionary<string, string[]>();
		public static readonly Dictionary<string, string[]> VNCreatingCorr = new Dictionary<string, string[]>();

		/// <summary>A new primary document of the template, filled from the document; its card code, 0 or less when none was made.</summary>
		public long CreateRtfDocOnRtfDoc(long cardCode, long userId, string charCode, string ownerEdrpou, bool autoCalc)
		{
			ZDocumentImplData source = ObjHelper.GetReps.OpenDocument(cardCode, false);
			RTFDocCrtParam param = new RTFDocCrtParam
			{
				CharCode = charCode,
				GlobalEdrpou = ownerEdrpou,
				IDOrg = source.FCardData.IDORG,
				CrtUserId = userId,
				GenGUID = true,
				PerDate = DateTime.Today,
			};
			long newCode = ObjHelper.GetRTFs.CreateRTFDocument(param, true);
			return newCode > 0 ? FillAndLink(source, newCode, autoCalc) : newCode;
		}

		/// <summary>
		/// The same, as the registers' "create by the transfer settings" asks it with the child's group flag (CHILDTGR: no
		/// file tells what the group changes; the template is made the same way).
		/// </summary>
		public long CreateRtfDocOnRtfDoc(long cardCode, long userId, bool isTgr, string charCode, string ownerEdrpou, bool autoCalc)
		{
			return CreateRtfDocOnRtfDoc(cardCode, userId, charCode, ownerEdrpou, autoCalc);
		}

		/// <summary>A new tax invoice of the current month, filled from the document; its card code, 0 or less when none was made.</summary>
		public long CreateNaklOnRtfDoc(long cardCode, long userId, bool isJur, string firmEdrpou, bool autoCalc)
		{
			ZDocumentImplData source = ObjHelper.GetReps.OpenDocument(cardCode, false);
			DateTime perDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
			long formCode = ObjHelper.GetReps.GetFormCodeByGrpCode((isJur ? "J" : "F") + "12010", false, false, perDate);
			if (formCode <= 0)
				return 0;
			DocCrtParam param = new DocCrtParam
			{
				FormCode = formCode,
				PerDate = perDate,
				PerType = EPeriodType.Month,
				IDOrg = source.FCardData.IDORG,
				OrgEDRPOU = firmEdrpou,
				CrtUserId = userId,
			};
			long newCode = ObjHelper.GetReps.CreateDocument(param);
			return newCode > 0 ? FillAndLink(source, newCode, autoCalc) : newCode;
		}

		/// <summary>
		/// Writes the source's values into the new document's empty fields of the same names, saves it and links it to
		/// the source. The new document's own scripts recalculate it when it is opened, so autoCalc asks nothing more here.
		/// </summary>
		private static long FillAndLink(ZDocumentImplData source, long newCode, bool autoCalc)
		{
			ZDocumentImplData target = ObjHelper.GetReps.OpenDocument(newCode, false);
			VisualDocument from = source.GetDocumentInstance();
			VisualDocument to = target.GetDocumentInstance();
			if (from != null && to != null && to.Properties != null)
			{
				foreach (PropertyInfo prop in to.Properties)
				{
					if (prop.PropertyTable != null && prop.PropertyTable.Length > 0)
						continue;
					PropertyInfo fromProp = from.GetPropertyInfoByName(prop.Name);
					if (fromProp == null || to.GetValue(prop) != null)
						continue;
					object value = from.GetValue(fromProp);
					if (value != null)
						to.SetValue(prop, value);
				}
				ObjHelper.GetReps.Save(target, false);
			}
			ObjHelper.GetRTFs.AddRdcardLink(source.FCardCode, newCode);
			return newCode;
		}
	}
}
