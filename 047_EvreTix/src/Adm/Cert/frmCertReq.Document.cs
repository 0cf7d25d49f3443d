/*
 * Exports a certificate-request document to disk and validates its fields for the
 * certificate-request document edit parameters. Export takes one of two routes. Extension-request
 * forms outside the VALREREL office are signed if needed, then written as a package with a .ZIP
 * extension. Other forms are written either from their existing signature file or from the first
 * item of an XML export. Validation, Qualifier and ExtKeyUsage all branch on CertReqTypeEq, the
 * equivalent form of the stored request type. CheckDocument adds its findings to the document's
 * ErrorInfoList and InfoList and then clears _NeedDocCheck.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using MELVILIA.DocEngine;
using ZvitClientInterface;
using ZvitData;
using ZvitDocFlowInterface;
using EvreTix;
using EvreTix.Doc;
using EvreTix.Org;
using ZvitInterface;

namespace EvreTix.Adm.Cert
{
	internal partial class CertReqDocEditParams : DocEditParams
	{
		/// <summary>
		/// Extension-request forms outside the VALREREL office are exported as a signed package, and
		/// other forms as the bare file. Returns false without a message when signing fails or
		/// nothing can be exported.
		/// </summary>
		protected virtual bool ExportAndSaveDocument(ZDocumentImplData docData, string fullFileName)
		{
			// Both branches write files inside this try, so write failures end up in the message
			// boxes below rather than reaching the caller.
			try
			{
				if (CertReqFunction.IsCertExtensionReqForm(docData.FormCode) && !Client.Globals.IsVALRERELCertReqOffice)
				{
					// This runs only when the document has no signing data yet, before
					// IsAllSignMake reads docData.FDocSignData.
					if (docData.FDocSignData == null)
					{
						SetDocToSignReestr(docData);
					}
					if (!DocSigner.IsAllSignMake(docData.FDocSignData, docData.SubSystemType, (SubSystems)24593))
					{
						if (!SignRequest(docData))
						{
							return false;
						}
						// After a successful SignRequest the document is saved through IReps, so
						// the stored document matches the SIGNFILE written next.
						IReps reps = MELVILIAEnvironment.GetObject<IReps>();
						docData.SaveDocument(reps);
					}
					// Path.ChangeExtension swaps the caller's extension, so "C:\out\req.xml" is
					// written as "C:\out\req.ZIP". No return follows, so this path reaches the
					// final return false.
					File.WriteAllBytes(Path.ChangeExtension(fullFileName, ".ZIP"), docData.FDocSignData.SIGNFILE);
				}
				else
				{
					// The stored signature file is written under the exact name only when the
					// target directory exists. If the directory is missing, the code falls through
					// to the export, where WriteAllBytes throws and the general catch shows the
					// message.
					if (docData.FDocSignData != null && Directory.Exists(Path.GetDirectoryName(fullFileName)))
					{
						File.WriteAllBytes(fullFileName, docData.FDocSignData.SIGNFILE);
						return true;
					}
					// Only the first export item is used. A null or empty list, a null first item
					// or a null FileBody writes nothing and ends in return false.
					List<ZDocExpItem> exportItems = ObjHelper.GetReps.ExportToXmlEx(docData.FCardCode);
					if (exportItems != null && exportItems.Count > 0 && exportItems[0] != null && exportItems[0].FileBody != null)
					{
						File.WriteAllBytes(fullFileName, exportItems[0].FileBody);
						return true;
					}
				}
			}
			catch (UnauthorizedAccessException)
			{
				// Access-denied failures get the fixed access text. Every other exception shows
				// its own Message in the same save-error format.
				MsgBox.Show(string.Format(ZvitInterface.Doc.DocEdit.SaveFileErrorMsg, fullFileName, GalsaRix.FileAccessDenied), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			catch (Exception ex3)
			{
				MsgBox.Show(string.Format(ZvitInterface.Doc.DocEdit.SaveFileErrorMsg, fullFileName, ex3.Message), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			return false;
		}

		protected int Qualifier
		{
			get
			{
				// Each group of equivalent types maps to one code, for example TimeStampRem gives
				// 1 and IntNew gives 3. Types not listed, such as the Ipsec types, give -1.
				return ((CertReqTypeEq == CertReqTypes.Int || CertReqTypeEq == CertReqTypes.Browser || CertReqTypeEq == CertReqTypes.ClientUnInstal) ? 2 : ((CertReqTypeEq == CertReqTypes.TimeStamp) ? 2 : ((CertReqTypeEq == CertReqTypes.IntAuth || CertReqTypeEq == CertReqTypes.BrowserAuth || CertReqTypeEq == CertReqTypes.TimeStampAuth) ? 0 : ((CertReqTypeEq == CertReqTypes.IntRem || CertReqTypeEq == CertReqTypes.BrowserRem || CertReqTypeEq == CertReqTypes.TimeStampRem) ? 1 : ((CertReqTypeEq == CertReqTypes.IntNew || CertReqTypeEq == CertReqTypes.BrowserNew || CertReqTypeEq == CertReqTypes.TimeStampNew) ? 3 : ((CertReqTypeEq == CertReqTypes.IntNatBank) ? 6 : (-1)))))));
			}
		}

		protected int ExtKeyUsage
		{
			get
			{
				// Each branch matches one family of equivalent types and returns that family's
				// fixed code. A type matching no branch returns -1.
				if (CertReqTypeEq == CertReqTypes.Int || CertReqTypeEq == CertReqTypes.Browser || CertReqTypeEq == CertReqTypes.ClientUnInstal || CertReqTypeEq == CertReqTypes.TimeStamp)
				{
					return 262144;
				}
				if (CertReqTypeEq == CertReqTypes.IntAuth || CertReqTypeEq == CertReqTypes.BrowserAuth || CertReqTypeEq == CertReqTypes.TimeStampAuth)
				{
					return 65536;
				}
				if (CertReqTypeEq == CertReqTypes.IntRem || CertReqTypeEq == CertReqTypes.BrowserRem || CertReqTypeEq == CertReqTypes.TimeStampRem)
				{
					return 131072;
				}
				if (CertReqTypeEq == CertReqTypes.IntNew || CertReqTypeEq == CertReqTypes.BrowserNew || CertReqTypeEq == CertReqTypes.TimeStampNew)
				{
					return 524288;
				}
				if (CertReqTypeEq == CertReqTypes.IntNatBank || CertReqTypeEq == CertReqTypes.BrowserNatBank || CertReqTypeEq == CertReqTypes.TimeStampNatBank)
				{
					return 2097152;
				}
				if (CertReqTypeEq == CertReqTypes.IpsecServer)
				{
					return 8650752;
				}
				if (CertReqTypeEq == CertReqTypes.IpsecIkeG1)
				{
					return 8519680;
				}
				if (CertReqTypeEq == CertReqTypes.IpsecIkeG2)
				{
					return 8912896;
				}
				if (CertReqTypeEq == CertReqTypes.IntNewAuth)
				{
					return 1048576;
				}
				return -1;
			}
		}

		public CertReqTypes CertReqType => _CertReqType;

		/// <summary>
		/// The mapping is recomputed on each access. Every type check in this file goes through it,
		/// so types that map to the same equivalent share one set of codes and rules.
		/// </summary>
		private CertReqTypes CertReqTypeEq => CertUtils.GetEqCertReqType(_CertReqType);

		/// <summary>
		/// Checks never throw for bad values. Each finding is appended to vDoc.ErrorInfoList, or to
		/// InfoList for the city notice, and entries already in those lists are left in place.
		/// </summary>
		public virtual void CheckDocument(VisualDocument vDoc)
		{
			PropertyInfo propertyInfoByName;
			List<string> requiredFields;
			// The base required list depends first on the report code and then on whether the
			// current firm is juridical. Excused fields are removed from it afterwards.
			if (vDoc.Report.CharCode == "Z0100102" || vDoc.Report.CharCode == "Z0200102" || vDoc.Report.CharCode == "Z0200104")
			{
				requiredFields = new List<string> { "P_PIB", "NUM", "ORG_CITY", "ORG_EMAIL", "FIO_POS" };
			}
			else if (vDoc.Report.CharCode == "Z0200107")
			{
				requiredFields = new List<string> { "PIB_OSOB", "TELORG" };
			}
			else if (!Client.Globals.IsCurrFirmJur)
			{
				requiredFields = new List<string> { "P_PIB", "NUM", "ORG_OBL", "ORG_CITY", "ORG_EMAIL", "PIB_OSOB", "TELORG" };
			}
			else
			{
				requiredFields = new List<string> { "P_PIB", "ORG_NAME", "NUM", "ORG_EDRPOU_VIS", "ORG_OBL", "ORG_CITY", "ORG_EMAIL", "PIB_OSOB", "TELORG" };
			}
			List<string> excusedFields = new List<string>();
			CertReqACSKType acskType = (CertReqACSKType)_CertReqRow.ACSKTYPE;
			// FIO_POS is not required for auth requests when IsFirmJur is false.
			if ((CertReqTypeEq == CertReqTypes.IntAuth || CertReqTypeEq == CertReqTypes.BrowserAuth || CertReqTypeEq == CertReqTypes.TimeStampAuth) && !IsFirmJur(vDoc))
			{
				excusedFields.Add("FIO_POS");
			}
			// For the NatBank types, organisation name, position and visible EDRPOU are excused
			// only when the request's ACSK type is ACSK. TimeStampNatBank excuses them whatever
			// the ACSK type.
			if ((CertReqTypeEq == CertReqTypes.IntNatBank || CertReqTypeEq == CertReqTypes.BrowserNatBank) && acskType == CertReqACSKType.ACSK)
			{
				excusedFields.AddRange(new string[3] { "ORG_NAME", "FIO_POS", "ORG_EDRPOU_VIS" });
			}
			if (CertReqTypeEq == CertReqTypes.TimeStampNatBank)
			{
				excusedFields.AddRange(new string[3] { "ORG_NAME", "FIO_POS", "ORG_EDRPOU_VIS" });
			}
			// ORG_OBL is excused whenever IsMainCities returns true for the document.
			if (IsMainCities(vDoc, null))
			{
				excusedFields.Add("ORG_OBL");
			}
			// For Z0200107 the required-field loop does not run.
			if (vDoc.Report.CharCode != "Z0200107")
			{
				foreach (string item in requiredFields)
				{
					if (!excusedFields.Contains(item.ToUpper()))
					{
						// A required field that the document does not define is skipped. Only a
						// defined field with a null or empty value is reported.
						if ((propertyInfoByName = vDoc.GetPropertyInfoByName(item)) != null && string.IsNullOrEmpty(vDoc.GetStringValue(propertyInfoByName)))
						{
							vDoc.ErrorInfoList.Add(new MELVILIA.Report.Document.ErorrInfo(item, string.Format(Properties.Resources.CertReqEmptyValErrorMsg, propertyInfoByName.Description, propertyInfoByName.Name)));
						}
					}
				}
			}
			// The mail-domain check runs only for Z0200106 and Z0200108, and a failure adds a
			// fixed message on ORG_EMAIL.
			if (vDoc.Report.CharCode == "Z0200106" || vDoc.Report.CharCode == "Z0200108")
			{
				string cPropName = "ORG_EMAIL";
				string errMessage = string.Empty;
				propertyInfoByName = vDoc.GetPropertyInfoByName(cPropName);
				IZMail iZMail = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZMail)) as IZMail;
				if (propertyInfoByName != null && !iZMail.CheckDomainMailAddress(vDoc.GetStringValue(propertyInfoByName), ref errMessage))
				{
					vDoc.ErrorInfoList.Add(new MELVILIA.Report.Document.ErorrInfo("ORG_EMAIL", "Ви використовуєте пошту на сервісах, які потрапили під заборону згідно Наказу Президента від 15.05.2017 №133/2017"));
				}
			}
			if (vDoc.Report.CharCode != "Z0200107")
			{
				if (CertReqTypeEq == CertReqTypes.IntRem || CertReqTypeEq == CertReqTypes.BrowserRem || CertReqTypeEq == CertReqTypes.TimeStampRem || CertReqTypeEq == CertReqTypes.IntAuth || CertReqTypeEq == CertReqTypes.BrowserAuth || CertReqTypeEq == CertReqTypes.TimeStampAuth || CertReqTypeEq == CertReqTypes.IntNew || CertReqTypeEq == CertReqTypes.BrowserNew || CertReqTypeEq == CertReqTypes.TimeStampNew || CertReqTypeEq == CertReqTypes.IntNatBank || CertReqTypeEq == CertReqTypes.BrowserNatBank || CertReqTypeEq == CertReqTypes.TimeStampNatBank || CertReqTypeEq == CertReqTypes.Int || CertReqTypeEq == CertReqTypes.Browser || CertReqTypeEq == CertReqTypes.ClientUnInstal || CertReqTypeEq == CertReqTypes.TimeStamp)
				{
					// The base types Int, Browser, ClientUnInstal and TimeStamp skip the FIO_POS
					// check. IntAuth skips it only when IsFirmJur is false, so BrowserAuth is
					// still checked in that case.
					if (CertReqTypeEq != CertReqTypes.Int && CertReqTypeEq != CertReqTypes.Browser && CertReqTypeEq != CertReqTypes.ClientUnInstal && CertReqTypeEq != CertReqTypes.TimeStamp)
					{
						if ((propertyInfoByName = vDoc.GetPropertyInfoByName("FIO_POS")) != null && (IsFirmJur(vDoc) || CertReqTypeEq != CertReqTypes.IntAuth) && string.IsNullOrEmpty(vDoc.GetStringValue(propertyInfoByName)))
						{
							vDoc.ErrorInfoList.Add(new MELVILIA.Report.Document.ErorrInfo("FIO_POS", string.Format(Properties.Resources.CertReqEmptyValErrorMsg, propertyInfoByName.Description, propertyInfoByName.Name)));
						}
					}
					if ((propertyInfoByName = vDoc.GetPropertyInfoByName("NUM")) != null)
					{
						string numValue = vDoc.GetStringValue(propertyInfoByName) ?? string.Empty;
						// NUM passes as 8 to 10 digits or as a passport value: "12345678" passes,
						// while "1234567" fails unless OrgHelper.IsPassport accepts it.
						if (string.IsNullOrEmpty(numValue) || (!Regex.IsMatch(numValue, "^\\d{8,10}$") && !OrgHelper.IsPassport(numValue)))
						{
							vDoc.ErrorInfoList.Add(new MELVILIA.Report.Document.ErorrInfo("NUM", Properties.Resources.CertReqWrongEdrpou));
						}
					}
				}
				PropertyInfo propertyInfoByName2;
				// Leaving this null for NatBank types with an ACSK type of ACSK makes the length
				// check below skip them.
				if ((CertReqTypeEq == CertReqTypes.IntNatBank || CertReqTypeEq == CertReqTypes.BrowserNatBank || CertReqTypeEq == CertReqTypes.TimeStampNatBank) && acskType == CertReqACSKType.ACSK)
				{
					propertyInfoByName2 = null;
				}
				else
				{
					propertyInfoByName2 = vDoc.GetPropertyInfoByName("ORG_EDRPOU_VIS");
				}
				if (propertyInfoByName2 != null && Client.Globals.IsCurrFirmJur)
				{
					string edrpouVis = vDoc.GetStringValue(propertyInfoByName2) ?? string.Empty;
					// Only the length is checked, and it must be 8 to 10 characters: a 7-character
					// value fails, and the characters themselves are not tested.
					if (edrpouVis.Length <= 0 || edrpouVis.Length < 8 || edrpouVis.Length > 10)
					{
						vDoc.ErrorInfoList.Add(new MELVILIA.Report.Document.ErorrInfo("ORG_EDRPOU_VIS", string.Format(Properties.Resources.CertReqWrongLengthErrorMsg, propertyInfoByName2.Description, 8, 10)));
					}
				}
				DateTime? dateValue = vDoc.GetDateValue("DT_START");
				DateTime? dateValue2 = null;
				// A failure reading DT_END leaves it null, which skips the date comparison.
				// DT_START is read without this guard.
				try
				{
					dateValue2 = vDoc.GetDateValue("DT_END");
				}
				catch
				{
				}
				// The start must be strictly earlier than the end, so equal dates are reported
				// too.
				if (dateValue.HasValue && dateValue2.HasValue && dateValue.GetValueOrDefault() >= dateValue2.GetValueOrDefault())
				{
					vDoc.ErrorInfoList.Add(new MELVILIA.Report.Document.ErorrInfo("DT_START", Properties.Resources.CertReqWrongBeginEndDate));
				}
				// The contact phone and VAT number are checked only when filled in, and only on
				// Z0200106 and Z0200107 for types other than IntNatBank.
				if (CertReqTypeEq != CertReqTypes.IntNatBank && (vDoc.Report.CharCode == "Z0200106" || vDoc.Report.CharCode == "Z0200107"))
				{
					string stringValue = vDoc.GetStringValue("CONTR_TEL");
					if (!string.IsNullOrEmpty(stringValue) && !OrgFunc.PhoneCheck(stringValue))
					{
						vDoc.ErrorInfoList.Add(new MELVILIA.Report.Document.ErorrInfo("CONTR_TEL", "Неправильний формат номеру телефона підприємства."));
					}
					string stringValue2 = vDoc.GetStringValue("CONTR_IPN");
					// A VAT number passes as a passport value or as 9 to 12 digits.
					if (!string.IsNullOrEmpty(stringValue2) && !OrgHelper.IsPassport(stringValue2) && !Regex.IsMatch(stringValue2, "^([0-9]{9,12})$"))
					{
						vDoc.ErrorInfoList.Add(new MELVILIA.Report.Document.ErorrInfo("CONTR_IPN", "Номер платника ПДВ має складатися з 9 - 12 цифр або з серії та номеру паспорта."));
					}
				}
				if (CertReqTypeEq == CertReqTypes.IntRem || CertReqTypeEq == CertReqTypes.BrowserRem || CertReqTypeEq == CertReqTypes.TimeStampRem || CertReqTypeEq == CertReqTypes.IntAuth || CertReqTypeEq == CertReqTypes.BrowserAuth || CertReqTypeEq == CertReqTypes.TimeStampAuth || CertReqTypeEq == CertReqTypes.IntNew || CertReqTypeEq == CertReqTypes.BrowserNew || CertReqTypeEq == CertReqTypes.TimeStampNew || CertReqTypeEq == CertReqTypes.IntNatBank || CertReqTypeEq == CertReqTypes.BrowserNatBank || CertReqTypeEq == CertReqTypes.TimeStampNatBank)
				{
					string[] nameFields = new string[2] { "FIO_POS", "P_PIB" };
					foreach (string fieldName in nameFields)
					{
						if ((propertyInfoByName = vDoc.GetPropertyInfoByName(fieldName)) != null)
						{
							string stringValue3 = vDoc.GetStringValue(propertyInfoByName);
							if (!string.IsNullOrEmpty(stringValue3))
							{
								bool hasBadChar = false;
								char badChar = '\0';
								foreach (char ch in stringValue3)
								{
									// Allowed characters are letters, whitespace, hyphen, the
									// three apostrophe forms, parentheses and the period. Only the
									// first offending character is reported, so "Ivan2" reports
									// '2'.
									if (!char.IsLetter(ch) && !char.IsWhiteSpace(ch) && ch != '-' && ch != '\'' && ch != '`' && ch != '‘' && ch != '(' && ch != ')' && ch != '.')
									{
										hasBadChar = true;
										badChar = ch;
										break;
									}
								}
								if (hasBadChar)
								{
									vDoc.ErrorInfoList.Add(new MELVILIA.Report.Document.ErorrInfo(fieldName, $"Неправильний формат! Недопустимий символ '{badChar}'"));
								}
							}
						}
					}
				}
				if ((propertyInfoByName = vDoc.GetPropertyInfoByName("FIRM_CITY")) != null && vDoc.Report.CharCode != "Z0200107")
				{
					// The reference name is read from the HBLOCALITY book with a fixed filter. The
					// notice is raised when FIRM_CITY contains that name as a substring.
					string cityLvone = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as ZvitInterface.IRefBook).GetValueByFilter("HBLOCALITY", "NAME", "num = 10100000 and c_koatu='1210100000'").ToString();
					string firmCity = vDoc.GetStringValue("FIRM_CITY") ?? string.Empty;
					if (!string.IsNullOrEmpty(firmCity) && firmCity.Contains(cityLvone))
					{
						// This entry goes to InfoList rather than ErrorInfoList, so it is reported
						// apart from the validation errors.
						vDoc.InfoList.Add(new MELVILIA.Report.Document.ErorrInfo("FIRM_CITY", "Перевірте, будь ласка, назву міста, вказаного в заявці, у відповідності до статутних документів підприємства.", 0));
					}
				}
			}
			PropertyInfo propertyInfoByName3;
			if ((propertyInfoByName3 = vDoc.GetPropertyInfoByName("ORG_EMAIL")) != null)
			{
				string orgEmail = vDoc.GetStringValue(propertyInfoByName3) ?? string.Empty;
				// The pattern is wrapped in \A and \z so it must match the whole value. This check
				// runs for every report code, and an empty email is left to the required-field
				// check.
				if (!string.IsNullOrEmpty(orgEmail) && !new Regex(@"\A(?:" + _RegexEmailPattern + @")\z").IsMatch(orgEmail))
				{
					vDoc.ErrorInfoList.Add(new MELVILIA.Report.Document.ErorrInfo("ORG_EMAIL", Properties.Resources.CertReqWrongEmail));
				}
			}
			// The flag is cleared after every pass, whether or not errors were added.
			_NeedDocCheck = false;
		}

		/// <summary>
		/// Returns true only when the ORG_EDRPOU length is neither 10 nor 12 and the value does not
		/// match two letters followed by six digits. For example, "12345678" gives true,
		/// "1234567890" and "АБ123456" give false, and a missing value is treated as empty and
		/// gives true.
		/// </summary>
		private bool IsFirmJur(VisualDocument vDoc)
		{
			Regex regex = new Regex("^[a-zA-ZА-Яа-яЇЄЁ]{2}\\d{6}$");
			string edrpou = vDoc.GetStringValue("ORG_EDRPOU") ?? string.Empty;
			if (edrpou.Length != 10 && edrpou.Length != 12)
			{
				return !regex.IsMatch(edrpou);
			}
			return false;
		}
	}
}
