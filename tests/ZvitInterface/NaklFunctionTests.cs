/*
 * Checks how NaklFunction sorts forms by the character code that the served GetCHARCODEByFormCode
 * answer gives for each form code: register forms, invoice forms above version 7, covering, excise
 * and waybill forms. The last test needs no served answer and checks the register types, their
 * form codes and the beginning dates chosen by period.
 */
using System.Collections.Generic;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitInterface;

namespace Tests.ZvitInterface
{
	/// <summary>
	/// The tax invoices' rules tell a form by its character code on the server: the register of tax invoices by its
	/// group, a tax invoice of a form above the 7th by its version.
	/// </summary>
	public class NaklFunctionTests
	{
		/// <summary>
		/// The served answer indexes this map, so asking for any form code that is not listed
		/// throws and fails the test.
		/// </summary>
		private static readonly Dictionary<long, string> CharCodes = new Dictionary<long, string>
		{
			{ 11505, "J1201505" }, { 11507, "F1201507" }, { 11008, "J1201008" }, { 11007, "J1201007" }, { 11210, "F1201210" },
			{ 10101, "J0200119" }, { 12001, "J1203203" }, { 12002, "F1203503" }, { 12003, "J1204102" }
		};

		[Fact]
		public void RegisterAndLaterInvoiceFormsAreToldByTheCharacterCode()
		{
			using (new ServedObjects().Serve<IReps>("GetCHARCODEByFormCode", args => CharCodes[(long)args[0]]))
			{
				// J1201505 and F1201507 both count as register forms, while J1201008 does not.
				Assert.True(NaklFunction.IsRNNForm(11505));
				Assert.True(NaklFunction.IsRNNForm(11507));
				Assert.False(NaklFunction.IsRNNForm(11008));

				// J1201008 and F1201210 are above version 7; J1201007 is not, and neither is the
				// register form J1201507 or J0200119 from another group.
				Assert.True(NaklFunction.IsHigherThen7NaklForm(11008));
				Assert.True(NaklFunction.IsHigherThen7NaklForm(11210));
				Assert.False(NaklFunction.IsHigherThen7NaklForm(11007));
				Assert.False(NaklFunction.IsHigherThen7NaklForm(11507));
				Assert.False(NaklFunction.IsHigherThen7NaklForm(10101));
			}
		}

		[Fact]
		public void CoveringFormsAreTheInvoicesAndTheExciseInvoices()
		{
			using (new ServedObjects().Serve<IReps>("GetCHARCODEByFormCode", args => CharCodes[(long)args[0]]))
			{
				Assert.True(NaklFunction.IsCoveringForm(11008));
				Assert.True(NaklFunction.IsCoveringForm(12001));
				Assert.True(NaklFunction.IsExciseUpdate(12002));
				Assert.True(NaklFunction.IsAlcoExciseForm(12002));
				Assert.False(NaklFunction.IsFuelExciseForm(12002));
				Assert.False(NaklFunction.IsCoveringForm(12003));
				Assert.True(NaklFunction.IsWaybill(12003));
				Assert.False(NaklFunction.IsCoveringForm(11505));
			}
		}

		[Fact]
		public void RegisterTypesFollowTheirVersionsByThePeriod()
		{
			// Form code 9025 maps to RNN2013m3_Not, whose number is 15.
			Assert.Equal(NaklGalsaRixType.RNN2013m3_Not, NaklFunction.GetRstTypeByForm(9025));
			Assert.Equal(15, (int)NaklGalsaRixType.RNN2013m3_Not);

			NaklRstTypeInfo last = NaklFunction.GetLastRstType(NaklGalsaRixType.RNN2011m2_Not, new System.DateTime(2015, 1, 1), true);
			Assert.Equal(NaklGalsaRixType.RNN1q2015_Not, last.RstType);
			Assert.Equal(10407m, NaklFunction.GetNaklRstFormCodeLast(NaklGalsaRixType.RNN2011m2_Not, new System.DateTime(2014, 6, 1), true));
			Assert.Equal(4, NaklFunction.GetLstRstTypesByCur(NaklGalsaRixType.RNN2014_Z, true, false).Count);
			Assert.Equal(NaklGalsaRixType.SaleJur1203803, NaklFunction.GetLastRstType(NaklGalsaRixType.SaleJur1201510, new System.DateTime(2016, 1, 1), true).RstType);
			// For October 2014 and RNN1q2015_Z, the register's beginning date is 1 December 2014.
			Assert.Equal(new System.DateTime(2014, 12, 1),
				NaklFunction.GetDateBegRnnByRstType(new System.DateTime(2014, 10, 1), NaklGalsaRixType.RNN1q2015_Z, true));
		}
	}
}
