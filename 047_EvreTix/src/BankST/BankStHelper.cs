using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using MELVILIA.Config;
using ZvitInterface;
using ZvitInterface.Doc;
using ZvitInterface.RTFDoc;
using ZvitShared.Helpers;

namespace EvreTix.BankST
{
	/// <summary>
	/// The bank statements' import from a folder: the statements' files there, the primary document (of the import's
	/// template) each file is attached to, and the property tab's content of an attachment's row.
	/// </summary>
	public static class BankStHelper
	{
		/// <summary>The files a statement can be (as the import's file dialog offers them).</summary>
		private static readonly string[] Extensions = { ".txt", ".doc", ".docx", ".rtf", ".xls", ".xlsx", ".pdf" };

		/// <summary>The statements' files in the folder (not its subfolders), by name.</summary>
		public static string[] FindBankStatements(string dir)
		{
			return Directory.GetFiles(dir)
				.Where(f => Extensions.Contains(Path.GetExtension(f).ToLowerInvariant()))
				.OrderBy(f => f, StringComparer.OrdinalIgnoreCase)
				.ToArray();
		}

		/// <summary>
		/// Creates the statement's document of the firm from the import's template (its char code, id and owner's
		/// code), as the register's "add" does from a picked template; its card code, 0 when none was made.
		/// </summary>
		public static long CreateBankStatement(Ctx ctx, string charCode, string guid, string ownerEdrpou, PartnerInfo partner)
		{
			if (string.IsNullOrEmpty(charCode))
				return 0;
			RTFDocCrtParam p = new RTFDocCrtParam();
			p.IsUserTmpl = false;
			p.CharCode = charCode;
			p.Guid = guid;
			p.GlobalEdrpou = ownerEdrpou;
			p.IDOrg = ctx.FirmCode;
			p.OrgEDRPOU = ctx.FirmEDRPOU;
			p.CrtUserId = ctx.IdUser;
			p._RtfDocPart = RTFDocPart.Body;
			p.GenGUID = true;
			long code = MELVILIAEnvironment.GetObject<IRTFs>().CreateRTFDocument(p, true);
			return code > 0 ? code : 0;
		}

		/// <summary>
		/// The property tab's content of an attachment's row: the attachment and its route as the caption, and the one
		/// action, the opening of the document it belongs to.
		/// </summary>
		public static void FillAppendixTabAction(ZDocumentImplData doc, long id, RTFDocRoute route, string docName,
			ref StringBuilder sbErr, ref StringBuilder sbAct)
		{
			sbAct.Append(route == RTFDocRoute.docIn || route == RTFDocRoute.Incoming ? "Вхідне вкладення: " : "Вкладення: ");
			sbAct.Append(docName);
			if (doc == null)
				return;
			sbErr.Append(DocEditAction.DOT);
			sbErr.Append(DocEditAction.Edit);
		}
	}
}
