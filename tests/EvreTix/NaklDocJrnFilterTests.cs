using System;
using System.Collections.Generic;
using EvreTix.Doc;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitInterface;

namespace Tests.EvreTix
{
	/// <summary>
	/// The document journal filters the entries of tax invoices and their corrections, which it tells by the form's
	/// character code on the server; other documents get no filter.
	/// </summary>
	public class NaklDocJrnFilterTests
	{
		private static readonly Dictionary<long, string> CharCodes = new Dictionary<long, string>
		{
			{ 11530, "J1201008" }, { 11531, "F1201008" }, { 11518, "J1201208" }, { 10101, "J0200119" }, { 10102, "J12011" }
		};

		[Fact]
		public void OnlyTaxInvoicesAndTheirCorrectionsAreFiltered()
		{
			Type type = typeof(global::EvreTix.ITabUserControl).Assembly.GetType("EvreTix.Nakl.NaklDocJrnFilterFactory", true);
			IDocJrnViewFilterFactory factory = (IDocJrnViewFilterFactory)Activator.CreateInstance(type, true);
			using (new ServedObjects().Serve<IReps>("GetCHARCODEByFormCode", args => CharCodes[(long)args[0]]))
			{
				Assert.NotNull(factory.CreateFilter(new ZDocumentImplData { FormCode = 11530 }));
				Assert.NotNull(factory.CreateFilter(new ZDocumentImplData { FormCode = 11531 }));
				Assert.NotNull(factory.CreateFilter(new ZDocumentImplData { FormCode = 11518 }));
				Assert.Null(factory.CreateFilter(new ZDocumentImplData { FormCode = 10101 }));
				Assert.Null(factory.CreateFilter(new ZDocumentImplData { FormCode = 10102 }));
			}
		}
	}
}
