/*
 * Client-side overrides of a partner reference-book updater that resolve partner conflicts, fill
 * in missing EDRPOU codes, save partner and address-book data, and ask the user through message
 * boxes and dialogs. Most overrides return true to go on and false to stop. The one field,
 * _DialogResult, keeps the first answer to the IPN mismatch question, so later mismatches handled
 * by the same instance reuse it without asking again. Stored data is read and written through the
 * ObjHelper partner and mail services.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using ZvitData;
using ZvitInterface;
using ZvitInterface.DocFlow;
using ZvitInterface.Utl;
using ZvitClientInterface;
using ZvitShared.Helpers;
using EvreTix.Spr;
using EvreTix.Nakl;
namespace EvreTix.RTFDoc
{
	using Utils = ZvitClientInterface.Utils;
	/// <summary>
	/// Сервіс для оновлення довідника партнерів на клієнті та заповнення вхідних полів документа відповідно до користувацької логіки (діалоги)
	/// </summary>
	public class RefBookUpdaterClient : RefBookUpdater
	{
        /// <summary>
        /// None means the IPN mismatch question has not been asked yet; once it holds an answer,
        /// CanUpdatePartner applies that answer to every later mismatch.
        /// </summary>
        private DialogResult _DialogResult = DialogResult.None;

		public RefBookUpdaterClient( Ctx orgInfo) : base(orgInfo) { }

		protected override bool ResolveExistingPartnerConflict(PartnerInfo pInfoDoc, List<PartnerInfo> validPartners, PartnerInfo[] pInfoStored, out PartnerInfo resolved )
		{
			// Every return path that does not pick a partner leaves resolved null.
			resolved = null;
			// Exactly one stored match and no EDRPOU in the document: the user only confirms that
			// record, and any answer other than Yes returns false.
			if ( pInfoStored.Length == 1 && string.IsNullOrEmpty(pInfoDoc.EDRPOU))
			{
				if( MsgBox.Show( 
					string.Format( "За ІПН, вказаним в документі ('{0}') знайдений запис в довіднику контрагентів,для якого, можливо, неправильно вказаний ЄДРПОУ ('{1}').\nПродовжити відправку документа?"
					, pInfoDoc.IPN, pInfoStored[0].EDRPOU )
					,MessageBoxButtons.YesNo ) != DialogResult.Yes )
					return false;

				resolved = pInfoStored[0];
				return true;
			}

			// A non-empty document EDRPOU means the stored records found by IPN disagree with it,
			// and the chooser form receives this flag.
			bool hasError = !string.IsNullOrEmpty( pInfoDoc.EDRPOU );

			FormChoosePartner fs = Client.Globals.MainWindow.CreateForm<FormChoosePartner>( pInfoStored, hasError );
			if ( Client.Globals.MainWindow.SafeShowDialog( fs ) != DialogResult.OK )
				return !hasError;	// If user still not selected partner, but there is an error that needs to be cancelled
			
			// The chosen code is matched against PartnerId; if no stored partner matches, resolved
			// stays null.
			foreach ( PartnerInfo pinfo in pInfoStored )
				if ( fs.Code == pinfo.PartnerId ) { resolved = pinfo; break; }
			
			// With an EDRPOU conflict, the document's EDRPOU is written to the chosen partner's
			// NUM column and also copied to the in-memory record.
			if( hasError )
			{
				// Update edrpou of the resolved partner
				ObjHelper.GetPartner.UpdatePartnerColumn( new Dictionary<long, object>() { { resolved.PartnerId, pInfoDoc.EDRPOU } }, "NUM", typeof( string ) );
				resolved.EDRPOU = pInfoDoc.EDRPOU;
			}
			return true;
		}
		
		protected override bool SetPartnerEdrpou( PartnerInfo pinfo, PartnerDS partnerDS)
		{
			// A successful lookup in the registers service returns at once, without a dialog.
			if( base.QueryPartnerInfoFromRegistersService( pinfo) )
				return true;

			// Without a stored partner row there is no code to open the editor with.
			if (partnerDS == null || partnerDS.HBPARTNERONE.Count == 0)
				return false;

			UCPartnerDlg ctrl = new UCPartnerDlg(Client.Globals.MainWindow, partnerDS.HBPARTNERONE[0].CODE, false);
			if ( ctrl.ShowDialog() == DialogResult.OK )
			{
				// After OK the partner is read back by the same code, so the EDRPOU comes from
				// storage and not from the dialog.
				partnerDS = ObjHelper.GetPartner.GetPartnerDSByCode( partnerDS.HBPARTNERONE[0].CODE );
				pinfo.EDRPOU = partnerDS.HBPARTNERONE[0]["NUM"].ToString();
				return true;
			}
			return false;
		}

		protected override bool SaveRefBookData( PartnerDS partnerDS, MailAddrBookDS.ADDRBOOKDataTable addrBook, Dictionary<long, PartnerInfo> addrPartnerInfo)
		{
			DataTable dt = new DataTable();
			dt.Columns.Add( "edrpou", typeof( string ) );
			dt.Columns.Add( "ipn", typeof( string ) );
			dt.Columns.Add( "st", typeof( int ) );
			dt.Columns.Add( "stname", typeof( string ) );
			dt.Columns.Add( "name", typeof( string ) );
			dt.Columns.Add( "dept_pok", typeof( string ) );
			dt.Columns.Add( "codends");

			foreach( PartnerDS.HBPARTNERONERow prow in partnerDS.HBPARTNERONE)
			{
				DataRow r = dt.NewRow();
				dt.Rows.Add( r );
				r["edrpou"] = prow["NUM"].ToString();
				r["ipn"] = prow["INDTAXNUM"].ToString();
				// The name falls back to NAME only when SHORTNAME is DBNull.
				r["name"] = prow["SHORTNAME"] != DBNull.Value ? prow["SHORTNAME"].ToString() : prow["NAME"].ToString() ;
				r["dept_pok"] = prow["DEPT"].ToString();
				r["codends"] = prow["CODENDS"].ToString();
				r["st"] = 1;
			}

			foreach ( MailAddrBookDS.ADDRBOOKRow addrrow in addrBook )
			{
				// Single quotes are doubled so the value can sit inside a quoted literal in the
				// Select filter.
				string rcvParent = addrrow["RCVPARENT"].ToString().Replace( "'", "''" );
				// A receiver without a department matches a partner with the same NUM and a null
				// or empty DEPT; one with a department needs an equal DEPT. Matched receivers are
				// skipped.
				if ( addrrow.IsNull( "RCVDEPT" ) )
				{
					DataRow[] existRows = partnerDS.HBPARTNERONE.Select( $"NUM = '{rcvParent}' AND ( DEPT IS NULL OR LEN( DEPT ) = 0 )" );
					if ( existRows.Length != 0 )
						continue;
				}
				else
				{
					DataRow[] existRows = partnerDS.HBPARTNERONE.Select( $"NUM = '{rcvParent}' AND DEPT = '{addrrow["RCVDEPT"].ToString().Replace( "'", "''" )}'" );
					if ( existRows.Length != 0 )
						continue;
				}
				DataRow r = dt.NewRow();
				dt.Rows.Add( r );
				r["edrpou"] = addrrow["RCVPARENT"].ToString();
				r["name"] = addrrow["RCVNAME"].ToString() ;
				r["dept_pok"] = addrrow["RCVDEPT"].ToString();
				PartnerInfo pInfo;
				// The IPN is filled only when the address-book CODE has an entry in
				// addrPartnerInfo.
				if ( addrPartnerInfo != null && addrPartnerInfo.TryGetValue( System.Convert.ToInt64( addrrow["CODE"] ), out pInfo ) )
				{
					r["ipn"] = pInfo.IPN;
				}
				r["st"] = 2;
			}

			// The address book is saved as the firm's document receivers before any partner
			// update.
			ObjHelper.GetIMail.SaveAddrList( addrBook, MailAddrType.DOC_RECEIVER, _OrgInfo.FirmCode);

			IPartner objP = ObjHelper.GetPartner;
			// Pending group changes are saved on their own first, so the group with NUM 99999 gets
			// its stored CODE. Partners with a null or non-positive group id then take that code;
			// for example, IDPARTNERGRP -1 becomes the returned code. The group table is then
			// cleared and accepted, so the second update sends only the partners.
			if ( partnerDS.HBPARTNERGRP.GetChanges() != null )
			{
				PartnerDS dsTemp = new PartnerDS();
				dsTemp.HBPARTNERGRP.Merge( partnerDS.HBPARTNERGRP );

				dsTemp = objP.DataSetUpdate( dsTemp );

				// The saved groups must include a row with NUM 99999, since index 0 of the Select
				// result is read.
				long code = ( dsTemp.HBPARTNERGRP.Select( "NUM=99999" )[0] as PartnerDS.HBPARTNERGRPRow ).CODE;
				foreach( PartnerDS.HBPARTNERONERow prow in partnerDS.HBPARTNERONE )
					if( prow.IsIDPARTNERGRPNull() || prow.IDPARTNERGRP <= 0 )
						prow.IDPARTNERGRP = code;
				partnerDS.HBPARTNERGRP.Clear();
				partnerDS.HBPARTNERGRP.AcceptChanges();
				objP.DataSetUpdate( partnerDS );
			}
			else
			{
				objP.DataSetUpdate( partnerDS );
			}
			return true;
        }

		protected override bool ManuallyUpdatePartnerInfo()
		{
			DataTable dt = new DataTable();
			dt.Columns.Add( "edrpou", typeof( string ) );
			dt.Columns.Add( "ipn", typeof( string ) );
			dt.Columns.Add( "st", typeof( int ) );
			dt.Columns.Add( "stname", typeof( string ) );
			dt.Columns.Add( "name", typeof( string ) );
			dt.Columns.Add( "dept_pok", typeof( string ) );
			dt.Columns.Add( "codends" );

			foreach( PartnerInfo pInfo in _PInfoList )
			{
				// Only partners not yet linked to a stored record (PartnerId <= 0) and not marked
				// as failed go into the edit table.
				if ( pInfo.PartnerId > 0 || pInfo.IsFailed )
					continue;

				DataRow r = dt.NewRow();
				r["edrpou"] = pInfo.EDRPOU;
				r["ipn"] = pInfo.IPN;
				r["name"] = pInfo[PartnerField.SHORTNAME];
				r["dept_pok"] = pInfo.Dept;
				r["codends"] = pInfo.CodeNds;
				r["st"] = 1;
				dt.Rows.Add( r );
			}

			// When the edit form returns true, each partner flagged CheckManualUpdateEdrpou gets a
			// partner dialog prefilled from an unsaved row whose CODE is int.MinValue.
			if( FormPartnerAddrBookEdit.CallFormPartnerAddrBookEdit( dt ) )
			{
				foreach( PartnerInfo pi in _PInfoList )
				{
					if( pi.CheckManualUpdateEdrpou )
					{
						PartnerDS partnerDS = new PartnerDS();
						PartnerDS.HBPARTNERONERow prow = partnerDS.HBPARTNERONE.NewHBPARTNERONERow();
						prow.CODE = int.MinValue;
						prow.INDTAXNUM = pi.IPN;
						prow.DEPT = pi.Dept;
						prow.NAME = pi[PartnerField.SHORTNAME];
						prow.SHORTNAME = pi[PartnerField.SHORTNAME];
						partnerDS.HBPARTNERONE.AddHBPARTNERONERow( prow );

						bool res = true;
						// res is set inside the main-thread delegate and checked after the call
						// returns.
						Utils.RunInMainThread( new System.Threading.ThreadStart( () =>
						{
							using ( UCPartnerDlg frm = new UCPartnerDlg( Client.Globals.MainWindow, partnerDS ) )
							{
								if ( frm.ShowDialog() != DialogResult.OK )
								{
									res = false;
									return;
								}
								// A null EDRPOU or one shorter than 8 characters counts as a
								// failure, the same as cancelling.
								if ( frm.EDRPOU == null || frm.EDRPOU.Length < 8 )
								{
									res = false;
									return;
								}

								pi.EDRPOU = frm.EDRPOU;
								pi.CheckManualUpdateEdrpou = false;
								// The first stored partner matching the new EDRPOU and department
								// supplies the id, the resolved partner and the dates.
								PartnerInfo[] pInfoArr = ObjHelper.GetPartner.GetPartnerInfo( Client.Globals.CurrentFirm, pi.EDRPOU, pi.Dept, null );
								if ( pInfoArr != null )
								{
									pi.PartnerId = pInfoArr[0].PartnerId;
									pi.ResolvedPartner = pInfoArr[0];
									pi.DateFrom = pInfoArr[0].DateFrom;
									pi.AddDate = pInfoArr[0].AddDate;
								}
							}
						} ) );
						// The first failure stops the remaining flagged partners, but the method
						// still logs and returns true.
						if ( !res )
							break;
					}
				}
				Client.Globals.CurrentEvent( ZvitInterface.LogEnum.INF, "Данні оновлено з ЄДК" );
			}
			return true;
		}

		protected override void ShowMessage( string message )
		{
			// Only the first character is upper-cased, so "partner not found" becomes "Partner not
			// found"; null or empty text is passed on unchanged.
			MsgBox.Show( string.IsNullOrEmpty( message ) ? message : message[0].ToString().ToUpper() + message.Substring( 1 )
						, MessageBoxButtons.OK
						, MessageBoxIcon.Hand );
		}

		protected override bool CanUpdatePartner( PartnerDS pDS, PartnerInfo pi )
		{
			// The IPN check runs only for a stored partner (CODE > 0) when both IPNs are present;
			// in every other case the update is allowed.
			if ( pDS != null && pDS.HBPARTNERONE.Count > 0 && !pDS.HBPARTNERONE[0].IsCODENull() && pDS.HBPARTNERONE[0].CODE > 0 )
			{
				PartnerDS.HBPARTNERONERow pRow = pDS.HBPARTNERONE[0];
				if ( !pRow.IsINDTAXNUMNull() && pi.IPN != null )
				{
					string ipn1 = pRow.INDTAXNUM.Trim();
					string ipn2 = pi.IPN.Trim();
					// The IPNs are trimmed and compared ordinally, so a stored "123 " and a
					// document "123" count as equal and no question is asked.
					if ( !string.IsNullOrEmpty( ipn2 ) && !string.IsNullOrEmpty( ipn1 ) && string.CompareOrdinal( ipn2, ipn1 ) != 0 )
					{
						if ( _DialogResult == DialogResult.None)
						{
							_DialogResult = FormQuestion.Call(
								string.Format( GalsaRix.IPNMismatch, ipn2, pi.EDRPOU, ipn1 ) );
						}

						// Yes allows the update, No refuses it, and Cancel refuses it and marks
						// the partner as failed, which keeps it out of ManuallyUpdatePartnerInfo.
						// Any other answer falls through to true.
						if ( _DialogResult == DialogResult.Yes )
						{
							return true;
						}
						else if ( _DialogResult == DialogResult.No )
						{
							return false;
						}
						else if( _DialogResult == DialogResult.Cancel )
						{
							pi.IsFailed = true;
							return false;
						}
					}
				}
			}
			return true;
		}

		protected override bool NeedUpdateFromService( PartnerInfo pInfo )
		{
			// Always false, whatever the partner.
			return false;
		}

	}
}
