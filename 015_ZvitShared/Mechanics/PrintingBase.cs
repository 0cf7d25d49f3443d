using System;
using ZvitInterface;
using ZvitShared.Helpers;

namespace ZvitShared.Mechanics
{
	/// <summary>
	/// The printing of the program's documents in a context (the client's, or the service's in automatic processing):
	/// the client's print (DocPrint) builds on it, and the PDF export prints through it into its ExportPath.
	/// </summary>
	[Serializable]
	public class PrintingBase : IDisposable
	{
		protected readonly Ctx _Ctx;

		public string ExportPath;

		/// <summary>The view of the document being printed, which the printing lays out and draws page by page.</summary>
		[NonSerialized]
		protected MELVILIA.Designer.Control.ViewVisualDocument _ViewVisualDoc;

		public PrintingBase(Ctx ctx)
		{
			_Ctx = ctx;
		}

		public static PrintingBase Create(Ctx ctx)
		{
			return new PrintingBase(ctx);
		}

		/// <summary>Whether the signers' pictures are printed, as the context's settings say.</summary>
		public bool PrintSignImages
		{
			get { return _Ctx.PrintSignImages; }
		}

		/// <summary>Whether the documents' status stamps print, as the context's settings say.</summary>
		public bool PrintStampImages
		{
			get { return _Ctx.PrintStampImages; }
		}

		/// <summary>Whether the pages are numbered in print, as the user's print settings say.</summary>
		public bool PrintPageNums
		{
			get
			{
				bool pageNumbers, firstPageNumber;
				ObjHelper.GetUser.GetPrintPageNumsSettings(_Ctx.IdUser, out pageNumbers, out firstPageNumber);
				return pageNumbers;
			}
		}

		/// <summary>Whether the first page is numbered too, as the user's print settings say.</summary>
		public bool PrintFirstPageNum
		{
			get
			{
				bool pageNumbers, firstPageNumber;
				ObjHelper.GetUser.GetPrintPageNumsSettings(_Ctx.IdUser, out pageNumbers, out firstPageNumber);
				return firstPageNumber;
			}
		}

		public virtual void Dispose()
		{
		}
	}
}
