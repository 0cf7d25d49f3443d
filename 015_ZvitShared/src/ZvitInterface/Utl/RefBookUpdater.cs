/*
 * Resolves each partner in the PartnersInfo list against the stored partner reference book,
 * optionally syncs them with a central service, checks their certificates, and builds new partner
 * and address-book rows to save. Update runs _Update, which makes several passes over the same
 * list. Identifiers are normalized and looked up first, then stale entries go to
 * SyncWithCentralRefBook when EDKChecksEnabled is set, then identifiers, DF restrictions and
 * registry queries are checked, and finally local HBPARTNERONE and ADDRBOOK rows are filled.
 * Temporary row codes are replaced by codes from GetPartnerCodesRgn before the save step runs.
 * Each failure is recorded on its PartnerInfo through RegisterError, and subclasses supply
 * conflict resolution, saving and update permission.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZvitInterface.RegisterContragentInDPA;
using ZvitInterface.RTFDoc;
using Props = ZvitInterface.Properties;

namespace ZvitInterface.Utl
{

	/// <summary>
	/// A derived class must supply conflict resolution between stored partners, saving, the update
	/// permission check, the EDRPOU setter and the decision to query the registry service; the
	/// virtual members change which branches of _Update run.
	/// </summary>
	public abstract class RefBookUpdater
	{
		/// <summary>
		/// The list that every pass of _Update iterates. It stays null until the PartnersInfo
		/// getter or setter assigns it, and SetPassed, CheckDocPartner, CheckSendDocUrl and _Update
		/// read this field directly rather than through the property.
		/// </summary>
		protected List<PartnerInfo> _PInfoList;
		protected CtxBase _OrgInfo;

		/// <summary>
		/// Holds the first item of the SyncWithCentralRefBook result from the last _Update run,
		/// unless the setter assigns it.
		/// </summary>
		private PartnerSyncResult _SyncResult;

		public RefBookUpdater(CtxBase orgInfo)
		{
			_OrgInfo = orgInfo;
		}


		public PartnerSyncResult SyncResult
		{
			get { return _SyncResult; }
			set { _SyncResult = value; }
		}
		private bool _CanUsePostamt;

		public bool CanUsePostamt
		{
			get { return _CanUsePostamt; }
			set { _CanUsePostamt = value; }
		}

		public bool CheckPartnerExists { get; set; }
		/// <summary>
		/// When true, DF denials are not reported, NeedCreateAddrBookRec returns false, entries
		/// without an EDRPOU fail instead of being flagged for manual input, and certificate lookup
		/// exceptions are swallowed instead of rethrown.
		/// </summary>
		protected virtual bool CheckPartnerExistsOnly
		{
			get { return CheckPartnerExists; }
		}

		/// <summary>
		/// When true, RegisterError turns CantResolvePartner into a finished, non-failed entry, so
		/// later passes skip it through SetPassed.
		/// </summary>
		protected virtual bool AllowUnresolvedPartners
		{
			get { return false; }
		}

		private bool _DocFlowChecksEnabled = true;
		public bool DocFlowChecksEnabled
		{
			get { return _DocFlowChecksEnabled; }
			set { _DocFlowChecksEnabled = value; }
		}

		/// <summary>
		/// Chooses where RegisterError sends its message: to Proto when true, to ShowMessage when
		/// false.
		/// </summary>
		public bool ProtocolMode { get; set; }

		/// <summary>
		/// Receives one item per RegisterError call in protocol mode. CheckSendDocUrl removes the
		/// items for a card code once that partner has no certificate.
		/// </summary>
		private List<SendMessageProtoItem> _Proto = new List<SendMessageProtoItem>();
		public List<SendMessageProtoItem> Proto
		{
			get { return _Proto; }
			set { _Proto = value; }
		}
		/// <summary>
		/// The getter creates an empty list on first use, so reading this property guarantees that
		/// _PInfoList is non-null.
		/// </summary>
		public List<PartnerInfo> PartnersInfo
		{
			get
			{
				if (_PInfoList == null)
				{
					_PInfoList = new List<PartnerInfo>();
				}

				return _PInfoList;
			}
			set
			{
				_PInfoList = value;
			}
		}
		/// <summary>
		/// Returns true when the entry needs no more work. IndexOf finds the first entry that
		/// Equals pInfo. When that entry is a different object, its results are copied and the
		/// duplicate is treated as done. Example: in [A, B] with B equal to A, B copies from A and
		/// is skipped, while A finds itself at index 0 and is processed. Because every pass calls
		/// this method, a duplicate always picks up the state that the first entry reached in that
		/// pass.
		/// </summary>
		public bool SetPassed(PartnerInfo pInfo)
		{
			if (pInfo.ProcessFinished)
			{
				return true;
			}
			else
			{
				int i = _PInfoList.IndexOf(pInfo);
				if (i >= 0 && _PInfoList[i] != pInfo)
				{
					PartnerInfo foundPartnerInfo = _PInfoList[i];
					UpdateByAnotherPartner(pInfo, foundPartnerInfo);

					return true;
				}
				else
				{
					return false;
				}
			}
		}

		/// <summary>
		/// Copies the identifiers and resolution state from the entry that was already processed.
		/// When that entry failed, the same error is registered again so that this entry gets its
		/// own message or Proto item under its own CardCode.
		/// </summary>
		private void UpdateByAnotherPartner(PartnerInfo pInfo, PartnerInfo foundPartnerInfo)
		{
			pInfo.IsFailed = foundPartnerInfo.IsFailed;
			pInfo.EDRPOU = foundPartnerInfo.EDRPOU;
			pInfo.IPN = foundPartnerInfo.IPN;
			pInfo.Dept = foundPartnerInfo.Dept;
			pInfo.ResolvedPartner = foundPartnerInfo.ResolvedPartner;
			pInfo.UpdatedRecords = foundPartnerInfo.UpdatedRecords;
			pInfo.UpdateDate = foundPartnerInfo.UpdateDate;
			pInfo.DateFrom = foundPartnerInfo.DateFrom;
			pInfo.SyncStatus = foundPartnerInfo.SyncStatus;
			pInfo.PartnerId = foundPartnerInfo.PartnerId;
			pInfo.CertState = foundPartnerInfo.CertState;

			if (pInfo.IsFailed)
			{
				RegisterError(foundPartnerInfo.UpdateError, pInfo);
			}
		}

		/// <summary>
		/// Only the first entry with the matching CardCode decides the result. An unknown code
		/// returns false, the same as a failed partner.
		/// </summary>
		public bool CheckDocPartner(long cardCode)
		{
			foreach (PartnerInfo partnerInfo in _PInfoList)
			{
				if (partnerInfo.CardCode == cardCode)
				{
					return !partnerInfo.IsFailed;
				}
			}

			return false;
		}

		/// <summary>
		/// Under the interop mode tested first, the result is always false. Otherwise only a card
		/// with FormCode 0 matches the first entry that has the same code and a resolved partner. A
		/// partner counts as passed when its CertState is NoCertificate. Example outside Alarm:
		/// SendDocUrl true with no certificate gives OnlyHref true and returns true; SendDocUrl
		/// true with a valid certificate gives OnlyHref false but still returns true. In Alarm,
		/// OnlyHref is the OR of both values and is also returned.
		/// </summary>
		public bool CheckSendDocUrl(PrimaryDocInfo pdi)
		{
			if (ObjHelper.GetGlobalConfig.InteropMode == PrgInteropMode.SPIGovUa)
			{
				return false;
			}

			foreach (PartnerInfo partnerInfo in _PInfoList)
			{
				if (pdi.FormCode == 0 && partnerInfo.CardCode == pdi.Code && partnerInfo.ResolvedPartner != null)
				{
					bool partnerPassedDPA = partnerInfo.CertState == PartnerCertState.NoCertificate;
					if (partnerPassedDPA)
					{
						if (!partnerInfo.ResolvedPartner.SendDocUrl)
						{
							pdi.CheckPartnerResult = PartnerCheckDocResult.NoCert;
						}

						_Proto.RemoveAll(x => x.CardCode == pdi.Code);
					}
					if (ObjHelper.GetGlobalConfig.PrgSubType == GlobalCfgPrgSubType.Alarm)
					{
						pdi.OnlyHref = partnerInfo.ResolvedPartner.SendDocUrl | partnerPassedDPA;
						return pdi.OnlyHref;
					}
					pdi.OnlyHref = partnerInfo.ResolvedPartner.SendDocUrl & partnerPassedDPA;
					return partnerInfo.ResolvedPartner.SendDocUrl;
				}
			}
			return false;
		}

		/// <summary>
		/// Guards the writes to the context's _AbsentCertsList while certificates are checked.
		/// </summary>
		private readonly object _lockObject = new object();

		/// <summary>
		/// Any exception from _Update is swallowed. The entries keep whatever state the passes had
		/// reached, and nothing is saved when the exception came before the save step.
		/// </summary>
		public void Update()
		{
			try
			{
				_Update();
			}
			catch {}
		}
		/// <summary>
		/// The first pass resolves entries through IPartner lookups. The second, optional pass
		/// syncs with the central service, and the third validates identifiers and DF rights. The
		/// fourth checks certificates and creates rows, and the rows are then saved, with entries
		/// reset on failure. Each pass skips entries that are already failed or passed.
		/// </summary>
		private void _Update()
		{
			UniCrypt.UAExtCertInfo extInfo = default(UniCrypt.UAExtCertInfo);
			UniCrypt.UACertInfo certInfo = default(UniCrypt.UACertInfo);
			IGlobalConfig cfg = ObjHelper.GetGlobalConfig;
			IZMail IMail = MELVILIA.Config.MELVILIAEnvironment.GetObject<IZMail>();
			IPartner IPartner = MELVILIA.Config.MELVILIAEnvironment.GetObject<IPartner>();
			ICert ICert = MELVILIA.Config.MELVILIAEnvironment.GetObject<ICert>();
			ZvitData.PartnerDS partnerDS = new ZvitData.PartnerDS();
            ZvitData.PartnerDS.HBPARTNERGRPRow qDefGroup = null;
			Dictionary<long, PartnerInfo> addrPartnerData = new Dictionary<long, PartnerInfo>();
			// Codes auto-increment as -1, -2 and so on, so each new address row gets a negative
			// temporary code that keys addrPartnerData until the subclass saves it.
			ZvitData.MailAddrBookDS.ADDRBOOKDataTable addrBook = new ZvitData.MailAddrBookDS.ADDRBOOKDataTable();
			addrBook.CODEColumn.AutoIncrement = true;
			addrBook.CODEColumn.AutoIncrementSeed = -1;
			addrBook.CODEColumn.AutoIncrementStep = -1;

			// Keeps the latest DocDate per entry. The key uses PartnerInfo equality, so equal
			// entries share the later of their two dates.
			Dictionary<PartnerInfo, DateTime> docDates = new Dictionary<PartnerInfo, DateTime>();
			// Supplies temporary codes for address rows imported from certificates, counting up
			// from -32768 with one code per imported row.
			long codeDec = -32768;
			// Set when any entry ends the third pass without an EDRPOU and is flagged for manual
			// input; it then triggers ManuallyUpdatePartnerInfo.
			bool singlePartnerMode = false;
			foreach (PartnerInfo pInfo in _PInfoList)
            {
				// Dept is trimmed, and it is blanked when it does not match DEPT_REGEXP, so that
				// invalid values never reach the lookups.
				if (pInfo.Dept != null)
				{
					pInfo.Dept = pInfo.Dept.Trim();

					if (!PartnerUtil.DEPT_REGEXP.IsMatch(pInfo.Dept))
					{
						pInfo.Dept = string.Empty;
					}
				}
				// An entry with neither EDRPOU nor IPN fails as EmptyResidenceData. An IPN found
				// in either non-resident list cannot be resolved, so that entry fails too.
				if (string.IsNullOrEmpty(pInfo.EDRPOU))
				{
					if (string.IsNullOrEmpty(pInfo.IPN))
					{
						RegisterError(RefBookUpdateError.EmptyResidenceData, pInfo);
						continue;
					}
					if (Array.IndexOf(NaklConstant.ThisOrgNonResident, pInfo.IPN) >= 0 ||
						Array.IndexOf(NaklConstant.OtherOrgNonResident, pInfo.IPN) >= 0)
					{
						RegisterError(RefBookUpdateError.CantResolvePartner, pInfo);
						continue;
					}
				}
				
				// Entries that fail above never add a date, so the central sync later falls back
				// to today for them.
				if (pInfo.DocDate != null)
				{
					DateTime currDate;
					if (docDates.TryGetValue(pInfo, out currDate))
					{
						if (pInfo.DocDate > currDate)
						{
							docDates[pInfo] = (DateTime)pInfo.DocDate;
						}
					}
					else
					{
						docDates.Add(pInfo, (DateTime)pInfo.DocDate);
					}
				}

                // Only entries not yet resolved through a duplicate are looked up in storage.
                if (!SetPassed(pInfo))
				{
					PartnerInfo[] foundPartnerInfo = null, byINNPartnerInfo = null;

					bool usesEDRPOU = !string.IsNullOrEmpty(pInfo.EDRPOU);
					if (usesEDRPOU)
					{
						// The lookup uses EDRPOU first. The IPN lookup runs only when the EDRPOU
						// lookup returned nothing and the IPN is not the literal 100000000000.
						foundPartnerInfo = IPartner.GetPartnerInfo(_OrgInfo.FirmCode, pInfo.EDRPOU, pInfo.Dept, null);
					}
					if (foundPartnerInfo == null && !string.IsNullOrEmpty(pInfo.IPN) && pInfo.IPN != "100000000000")
					{
						byINNPartnerInfo = IPartner.GetPartnerInfo(_OrgInfo.FirmCode, null, pInfo.Dept, pInfo.IPN);
					}

					PartnerInfo altResolved = null;
					// This branch handles a match by IPN alone. Without an EDRPOU, candidates are
					// ranked as passing both validations, then EDRPOU only, then the central ref
					// book only, and a ranked group of exactly one wins. Example: three stored
					// partners, one passing both checks, picks that one directly. Any other count,
					// including zero, goes to ResolveExistingPartnerConflict.
					if (byINNPartnerInfo != null && foundPartnerInfo == null)
					{
						if (!usesEDRPOU)
						{
							List<PartnerInfo> resolved;
							List<PartnerInfo> validEDRPOU = new List<PartnerInfo>();
							List<PartnerInfo> validDict = new List<PartnerInfo>();
							List<PartnerInfo> validDictAndEDRPOU = new List<PartnerInfo>();
							foreach (PartnerInfo partner in byINNPartnerInfo)
							{
								bool valid1 = partner.ValidateByEdrpou();
								bool valid2 = partner.ValidateByCentralRefBook();
								if (valid1 && valid2)
								{
									validDictAndEDRPOU.Add(partner);
								}
								else if (valid1)
								{
									validEDRPOU.Add(partner);
								}
								else if (valid2)
								{
									validDict.Add(partner);
								}
							}
							if (validDictAndEDRPOU.Count > 0)
							{
								resolved = validDictAndEDRPOU;
							}
							else if (validEDRPOU.Count > 0)
							{
								resolved = validEDRPOU;
							}
							else
							{
								resolved = validDict;
							}

							if (resolved.Count == 1)
							{
								altResolved = resolved[0];
							}
							else if (!ResolveExistingPartnerConflict(pInfo, resolved, byINNPartnerInfo, out altResolved))
							{
								RegisterError(RefBookUpdateError.CantResolvePartner, pInfo);
								continue;
							}

							// All IPN matches are kept so that the third pass can switch to one
							// that validates by EDRPOU.
							pInfo.AlternativeResolved = byINNPartnerInfo;
						}
						else if (pInfo.Validate())
						{
							if (!ResolveExistingPartnerConflict(pInfo, null, byINNPartnerInfo, out altResolved))
							{
								RegisterError(RefBookUpdateError.CantResolvePartner, pInfo);
								continue;
							}
						}
					}

					// A partner chosen by IPN takes precedence; otherwise the first EDRPOU match
					// is used.
					if (altResolved != null)
					{
						pInfo.ResolvedPartner = altResolved;
					}
					else if (foundPartnerInfo != null)
					{
						pInfo.ResolvedPartner = foundPartnerInfo[0];
					}
					if (pInfo.ResolvedPartner != null)
					{
						// PartnerId and DateFrom are taken only from a stored partner that has a
						// DateFrom, while UpdateDate, SyncStatus and Altered are always copied.
						if (pInfo.ResolvedPartner.DateFrom != null)
						{
							pInfo.PartnerId = pInfo.ResolvedPartner.PartnerId;
							pInfo.DateFrom = pInfo.ResolvedPartner.DateFrom;
						}
						pInfo.UpdateDate = pInfo.ResolvedPartner.UpdateDate;
						pInfo.SyncStatus = pInfo.ResolvedPartner.SyncStatus;
						pInfo.Altered = pInfo.ResolvedPartner.Altered;
					}
					else
					{
						pInfo.Altered = false;
					}
				}
			}

			//within centralized service check
			if (_OrgInfo.EDKChecksEnabled)
			{
				// Collects the partners to send to the central service. An item may be the stored
				// partner rather than the document entry.
				List<PartnerInfo> pInfoEDK = new List<PartnerInfo>();

				foreach (PartnerInfo pInfo in _PInfoList)
				{
					if (!pInfo.IsFailed && !SetPassed(pInfo))
					{
						PartnerInfo edkInfo = pInfo;
						if (pInfo.ResolvedPartner != null && pInfo.ResolvedPartner.ValidateByEdrpou())
						{
							// The check date is the latest document date, capped at today, and it
							// defaults to today when the entry has none.
							DateTime dateTo;
							if (!docDates.TryGetValue(pInfo, out dateTo) ||
								dateTo > DateTime.Today)
							{
								dateTo = DateTime.Today;
							}

							// A dated or Created stored partner that was updated on or after the
							// check date is skipped. Example: a document dated yesterday and a
							// partner updated today is skipped, while a document dated today and a
							// partner updated yesterday is sent.
							if (pInfo.ResolvedPartner.DateFrom != null ||
								pInfo.ResolvedPartner.SyncStatus == PartnerSyncResult.Created)
							{
								if (pInfo.ResolvedPartner.UpdateDate != null && pInfo.ResolvedPartner.UpdateDate.Value.Date >= dateTo)
								{
									continue;
								}
							}
							// The stored partner is sent instead of the document entry when the
							// entry has a DateFrom or an EDRPOU, or when the stored partner lacks
							// an EDRPOU.
							if (pInfo.DateFrom != null || !string.IsNullOrEmpty(pInfo.EDRPOU) ||
								string.IsNullOrEmpty(pInfo.ResolvedPartner.EDRPOU))
							{
								edkInfo = pInfo.ResolvedPartner;
							}
						}
						// Partners with no positive id or no DateFrom are marked Altered, but only
						// when the context allows central changes.
						if (edkInfo.PartnerId <= 0 || edkInfo.DateFrom == null)
						{
							if (_OrgInfo.CanAlterEDK)
							{
								edkInfo.Altered = true;
							}
						}
						// Contains prevents duplicates from reaching the service when several
						// entries resolve to the same stored partner.
						if (!pInfoEDK.Contains(edkInfo))
						{
							pInfoEDK.Add(edkInfo);
						}
					}
				}

				if (pInfoEDK.Count > 0)
				{
					// The service gets the array by ref, and the returned tuple's array replaces
					// it. The results are mapped back only when the overall result is Updated.
					PartnerInfo[] pInfoEDKArr = pInfoEDK.ToArray();
					(PartnerSyncResult, PartnerInfo[]) res = IPartner.SyncWithCentralRefBook(cfg.SDOAddr,
						cfg.SDOCertInn, _OrgInfo.FirmCode, _OrgInfo.FirmEDRPOU, _OrgInfo.FirmDept, cfg.VersionRaw,
						_OrgInfo.IdUser, Guid.Empty, true, !_OrgInfo.CanAlterEDK, ref pInfoEDKArr);
					_SyncResult = res.Item1;
					pInfoEDKArr = res.Item2;
					if (_SyncResult == PartnerSyncResult.Updated)
					{
						foreach (PartnerInfo pInfo in _PInfoList)
						{
							if (!pInfo.IsFailed)
							{
								PartnerInfo edkInfo = null;
								// A result matches when its Dept equals the entry's Dept (null
								// equals empty) and it Equals the entry. A result whose first
								// updated record validates by EDRPOU wins at once; otherwise the
								// last matching result is used.
								foreach (PartnerInfo edkInfoCur in pInfoEDKArr)
								{
									if (edkInfoCur.UpdatedRecords != null &&
										(pInfo.Dept ?? string.Empty) == (edkInfoCur.Dept ?? string.Empty) && pInfo.Equals(edkInfoCur))
									{
										if (edkInfoCur.UpdatedRecords[0].ValidateByEdrpou())
										{
											edkInfo = edkInfoCur;
											break;
										}
										edkInfo = edkInfoCur;
									}
								}
								if (edkInfo != null)
								{
									pInfo.UpdatedRecords = edkInfo.UpdatedRecords;
									if (edkInfo.IsAdding)
									{
										pInfo.CreatedDuringEDKCheck = true;
									}
									pInfo.PartnerId = edkInfo.PartnerId;
									pInfo.DateFrom = edkInfo.DateFrom;
									pInfo.Altered = edkInfo.Altered;
									// UpdateDate becomes the current time. DFDenied and a true
									// SendDocUrl come from the previous resolved partner before it
									// is replaced by the service's first updated record.
									pInfo.UpdateDate = DateTime.Now;
									if (pInfo.ResolvedPartner != null)
									{
										pInfo.DFDenied = pInfo.ResolvedPartner.DFDenied;
										if (pInfo.ResolvedPartner.SendDocUrl)
										{
											edkInfo.UpdatedRecords[0].SendDocUrl = true;
										}
									}
									pInfo.ResolvedPartner = edkInfo.UpdatedRecords[0];
								}
							}
						}
					}
				}
			}

			// The third pass fills in identifiers from the resolved partners and decides which
			// entries need a registry query or manual input.
			foreach (PartnerInfo pInfo in _PInfoList)
			{
				if (!pInfo.IsFailed && !SetPassed(pInfo))
				{
					if (pInfo.ResolvedPartner != null)
					{
						if (string.IsNullOrEmpty(pInfo.EDRPOU))
						{
							// A dated partner that fails EDRPOU validation is swapped for the
							// first other IPN match that passes it, together with that match's
							// dates and status.
							if (pInfo.ResolvedPartner.DateFrom != null &&
								pInfo.AlternativeResolved != null &&
								!pInfo.ResolvedPartner.ValidateByEdrpou())
							{
								foreach (PartnerInfo alterResolved in pInfo.AlternativeResolved)
								{
									if (alterResolved != pInfo.ResolvedPartner &&
										alterResolved.ValidateByEdrpou())
									{
										pInfo.ResolvedPartner = alterResolved;
										pInfo.DateFrom = alterResolved.DateFrom;
										pInfo.UpdateDate = alterResolved.UpdateDate;
										pInfo.SyncStatus = alterResolved.SyncStatus;
										break;
									}
								}
							}

							// When both IPNs are present and differ ordinally, the entry fails
							// instead of taking the resolved partner's EDRPOU.
							if (!string.IsNullOrEmpty(pInfo.IPN) &&
								!string.IsNullOrEmpty(pInfo.ResolvedPartner.IPN) &&
								string.CompareOrdinal(pInfo.IPN, pInfo.ResolvedPartner.IPN) != 0)
							{
								RegisterError(RefBookUpdateError.CantResolvePartner, pInfo);
								continue;
							}
							pInfo.EDRPOU = pInfo.ResolvedPartner.EDRPOU;
						}

						// Only a positive stored id replaces PartnerId, so a temporary or zero id
						// on the resolved partner is never copied.
						if (pInfo.ResolvedPartner.PartnerId > 0)
						{
							pInfo.PartnerId = pInfo.ResolvedPartner.PartnerId;
						}

						pInfo.QryStt = pInfo.ResolvedPartner.QryStt;
					}

					// A DF denial on either the entry or its resolved partner fails the entry,
					// except in check-only mode.
					if (pInfo.DFDenied || pInfo.ResolvedPartner != null && pInfo.ResolvedPartner.DFDenied)
					{
						if (!CheckPartnerExistsOnly)
						{
							RegisterError(RefBookUpdateError.RestrictedByDF, pInfo);
							continue;
						}
					}

					if (!CheckPartnerExistsOnly || pInfo.DateFrom == null)
					{
						// The registry query runs only for entries marked NotExists that have no
						// DateFrom and that the subclass accepts, and then only in check-only mode
						// or when no EDRPOU is known; the first returned record then supplies a
						// missing EDRPOU.
						if (pInfo.QryStt == PartnerQryStatus.NotExists && pInfo.DateFrom == null &&
							NeedUpdateFromService(pInfo))
						{
							if (CheckPartnerExistsOnly || string.IsNullOrEmpty(pInfo.EDRPOU))
							{
								//oper 013 query
								QueryPartnerInfoFromRegistersService(pInfo);
								if (string.IsNullOrEmpty(pInfo.EDRPOU) && pInfo.UpdatedRecords != null && pInfo.UpdatedRecords.Count > 0 &&
									!string.IsNullOrEmpty(pInfo.UpdatedRecords[0].EDRPOU))
								{
									pInfo.EDRPOU = pInfo.UpdatedRecords[0].EDRPOU;
								}
							}
						}

						// An EDRPOU can still be derived from the IPN through PartnerUtil.
						if (string.IsNullOrEmpty(pInfo.EDRPOU) && !string.IsNullOrEmpty(pInfo.IPN))
						{
							pInfo.EDRPOU = PartnerUtil.GetEDRPOUByINN(pInfo.IPN);
						}
						// Entries still lacking an EDRPOU fail in check-only mode; otherwise they
						// are flagged for manual input and turn on singlePartnerMode.
						if (string.IsNullOrEmpty(pInfo.EDRPOU))
						{
							if (CheckPartnerExistsOnly)
							{
								RegisterError(RefBookUpdateError.CantResolvePartner, pInfo);
							}
							else
							{
								pInfo.CheckManualUpdateEdrpou = true;
								singlePartnerMode = true;
							}
						}
					}
				}
			}

			// Background saving is used only when some entry was flagged and
			// ManuallyUpdatePartnerInfo returns true.
			bool bgMode = !singlePartnerMode ? false : ManuallyUpdatePartnerInfo();
			// The fourth pass checks certificates and creates rows. The finally block disposes
			// each entry's loaded dataset on every path, including continue.
			foreach (PartnerInfo pInfo in _PInfoList)
			{
				ZvitData.PartnerDS curPartnerDS = null;
				try
				{
					// Entries whose CheckManualUpdateEdrpou flag is still set fail here, whatever
					// ManuallyUpdatePartnerInfo did.
					if (pInfo.CheckManualUpdateEdrpou)
					{
						RegisterError(RefBookUpdateError.CantResolvePartner, pInfo);
						continue;
					}

					if (pInfo.IsFailed)
					{
						continue;
					}
					if (SetPassed(pInfo))
					{
						continue;
					}
					// The stored partner's dataset is loaded so that CanUpdatePartner and
					// PartnerInfoUpdater can work on it.
					if (pInfo.PartnerId > 0)
					{
						curPartnerDS = IPartner.GetPartnerDSByCode(pInfo.PartnerId, false);
					}

					DateTime? lastCheck = null;
					CertifParserForPartnerInfo certifParser = null;
					if (NeedCreateAddrBookRec(pInfo) || NeedParseCertif)
					{
						// The certificate check is skipped when the last one was less than one day
						// ago.
						if (pInfo.LastCertifCheck != null && pInfo.LastCertifCheck >= DateTime.Now.AddDays(-1))
						{
						}
						else
						{
							try
							{
								// A missing certificate recorded in the context less than an hour
								// ago gives NoCertificate without calling UpdatePartnerCert.
								// Example: one recorded 30 minutes ago is reused, while one
								// recorded two hours ago is queried again.
								if (_OrgInfo is ZvitShared.Helpers.Ctx ctx && ctx._AbsentCertsList.ContainsKey(pInfo.EDRPOU))
								{
									if (ctx._AbsentCertsList[pInfo.EDRPOU].AddHours(1) > DateTime.Now)
									{
										pInfo.CertState = PartnerCertState.NoCertificate;
										goto LookForCertState;
									}
								}

								pInfo.CertState = ICert.UpdatePartnerCert(_OrgInfo.FirmCode, _OrgInfo.IdUser, pInfo);
								// Recording the absence lets later entries with the same EDRPOU,
								// and later runs on the same context, skip the certificate query
								// for an hour.
								if (pInfo.CertState == PartnerCertState.NoCertificate && _OrgInfo is ZvitShared.Helpers.Ctx)
								{
									lock (_lockObject)
									{
										ZvitShared.Helpers.Ctx absentCtx = (ZvitShared.Helpers.Ctx)_OrgInfo;
										absentCtx._AbsentCertsList[pInfo.EDRPOU] = DateTime.Now;
									}
								}

							LookForCertState:
								if (pInfo.CertState != PartnerCertState.NotChecked)
								{
									if (pInfo.PartnerId > 0)
									{
										try
										{
											IPartner.UpdatePartnerColumn
											(
												new Dictionary<long, object> { { pInfo.PartnerId, DateTime.Now } },
												"LASTCH", typeof(DateTime)
											);
										}
										catch {} //couldn't store check date
									}
									lastCheck = DateTime.Now;
								}
							}
							catch
							{
								// Outside check-only mode the exception is rethrown and leaves
								// _Update. The remaining entries are then not processed and
								// nothing is saved.
								if (!CheckPartnerExistsOnly)
								{
									throw;
								}
							}

						}
						

						// For a new partner, the registry is searched by EDRPOU with orgType 2,
						// then with 0 when nothing was found and the EDRPOU is longer than 8
						// characters. Only the first certificate is parsed, and a parser is built
						// only when UCL_Cert_GetExtStructB returns 0.
						if (NeedParseCertif && pInfo.PartnerId <= 0)
						{
							int? orgType = 2;
							ZvitData.CertDS.CERTIFDataTable certs = ICert.GetCertReestr(pInfo.EDRPOU, pInfo.EDRPOU, orgType,
								true, CertAppointment.OrgOnly);
							if (certs == null || certs.Count == 0)
							{
								if (certs != null)
								{
									certs.Dispose();
									certs = null;
								}

								if (pInfo.EDRPOU.Length > 8)
								{
									certs = ICert.GetCertReestr(pInfo.EDRPOU, pInfo.EDRPOU, (int?)0,
										true, CertAppointment.OrgOnly);
									if (certs != null && certs.Count == 0)
									{
										certs.Dispose(); certs = null;
									}
								}
							}

							if (certs != null)
							{
								if (certs[0].IsCERTDATANull())
									certs[0].CERTDATA = ICert.GetCertData(certs[0].CODE);
								if (UniCrypt.UniCryptWrapper.UCL_Cert_GetExtStructB(certs[0].CERTDATA, ref extInfo) == 0)
								{
									certifParser = new CertifParserForPartnerInfo(extInfo, -1, 1);
								}
								certs.Dispose();
								certs = null;
							}
						}
					}

					ZvitData.PartnerDS.HBPARTNERONERow one = null;
					// The new row's CODE becomes a temporary PartnerId, which the code replacement
					// step later matches by value.
					if (pInfo.PartnerId <= 0)
					{
						curPartnerDS = new ZvitData.PartnerDS();
						one = partnerDS.HBPARTNERONE.NewHBPARTNERONERow();
						pInfo.PartnerId = one.CODE;

						// The row takes its data from the first updated record, from the registry
						// or central service, or else from the entry itself.
						PartnerInfo addingInfo = pInfo.UpdatedRecords != null && pInfo.UpdatedRecords.Count > 0 ?
							pInfo.UpdatedRecords[0] : pInfo;

						// When a partner with that EDRPOU and Dept already exists in storage, no
						// row is added and the entry is skipped.
						PartnerInfo[] findAdded = IPartner.GetPartnerInfo(_OrgInfo.FirmCode, addingInfo.EDRPOU, addingInfo.Dept, null);
						if (findAdded != null)
						{
							if (certifParser != null)
							{
								certifParser.Dispose();
							}
							continue;
						}

						partnerDS.HBPARTNERONE.AddHBPARTNERONERow(one);
						
						// The default group with NUM 99999 is looked up once per run and created
						// with CODE -1 when absent. qDefGroup is then reused for every later new
						// row.
						if (partnerDS.HBPARTNERGRP.Count == 0)
						{
							ZvitData.PartnerDS.HBPARTNERGRPDataTable groups = IPartner.GetPartnerGroupsForOrg(_OrgInfo.FirmCode);
							DataRow[] defGroups = groups.Select("NUM=99999");

							if (defGroups.Length == 0)
							{
								ZvitData.PartnerDS.HBPARTNERGRPRow newGroup = groups.NewHBPARTNERGRPRow();
								groups.AddHBPARTNERGRPRow(newGroup);
								newGroup.IDORG = _OrgInfo.FirmCode;
								newGroup.NAME = Props.Resources.AutoCreated;
								newGroup.NUM = 99999D;
								newGroup.CODE = -1;

								one.IDPARTNERGRP = -1;
								qDefGroup = newGroup;
							}
							else
							{
								qDefGroup = defGroups[0] as ZvitData.PartnerDS.HBPARTNERGRPRow;
							}

							partnerDS.HBPARTNERGRP.Merge(groups);
						}

						one.IDPARTNERGRP = qDefGroup.CODE;

						one.CHECKSTATUS = (short)PartnerCheckStatus.Verified;
						one.NUM = addingInfo.EDRPOU;
						one.DEPT = addingInfo.Dept;
						one.QRYSTT = (short)addingInfo.QryStt;
						// FullName takes precedence for both names. Otherwise the name falls back
						// to Name, and the short name falls back to ShotName, then Name.
						string name = addingInfo[PartnerField.FullName] != null ? addingInfo[PartnerField.FullName] : addingInfo.Name;
						string shortName = addingInfo[PartnerField.FullName] != null ? addingInfo[PartnerField.FullName] : !string.IsNullOrEmpty(addingInfo.ShotName) ?
							addingInfo.ShotName : addingInfo.Name;
						SetStringValue(one, "NAME", name);
						SetStringValue(one, "SHORTNAME", shortName);
						one.INDTAXNUM = addingInfo.IPN;
						one.CODENDS = addingInfo.CodeNds;
						if (lastCheck != null)
						{
							one.LASTCH = (DateTime)lastCheck;
						}

						// Certificate data overrides the address and names. When there is no
						// updated record, a copy of the entry becomes UpdatedRecords[0], so the
						// code replacement step later adopts it as ResolvedPartner.
						if (certifParser != null && certifParser.AddrRow != null)
						{
							if (pInfo.UpdatedRecords != null && pInfo.UpdatedRecords.Count > 0 && !string.IsNullOrEmpty(pInfo.UpdatedRecords[0].EDRPOU))
							{
								addingInfo = pInfo.UpdatedRecords[0];
							}
							else
							{
								addingInfo = new PartnerInfo();
								pInfo.UpdatedRecords = new List<PartnerInfo> { addingInfo };
								CopyPartnerInfo(pInfo, addingInfo);
							}

							
							certifParser.GetFullAddress();
							if (!certifParser.AddrRow.IsADDADDRESSNull() && certifParser.AddrRow.ADDADDRESS.Length > 0)
							{
								addingInfo[PartnerField.LegalAdress] = certifParser.AddrRow.ADDADDRESS;
								one.ADR = certifParser.AddrRow.ADDADDRESS;
							}

							if (!string.IsNullOrEmpty(certifParser.Name))
							{
								addingInfo[PartnerField.FullName] = certifParser.Name;
								addingInfo[PartnerField.Name] = certifParser.Name;
								one.SHORTNAME = one.NAME = certifParser.Name;
								pInfo.UpdatedFromCertif = true;
							}

							// The imported address row gets the next temporary code and is linked
							// to the new partner row's CODE.
							certifParser.AddrRow.CODE = codeDec++;
							partnerDS.HBPARTNERADR.ImportRow(certifParser.AddrRow);
							partnerDS.HBPARTNERADR[partnerDS.HBPARTNERADR.Count - 1].IDPARTNER = one.CODE;
							certifParser.Dispose();
						}
						else if (certifParser != null)
						{
							certifParser.Dispose();
						}

						pInfo.IsAdding = true;
					}
					// PartnerInfoUpdater runs for an entry with an id but no DateFrom when it is
					// new or not in check-only mode, and also for a partner created during the
					// central check when alterations are allowed. A new row is updated in
					// partnerDS, an existing one in the loaded dataset.
					if ((pInfo.PartnerId != 0 && pInfo.DateFrom == null &&
							(pInfo.PartnerId < 0 || !CheckPartnerExistsOnly)) ||
						(_OrgInfo.CanAlterEDK && pInfo.CreatedDuringEDKCheck)
						)
					{
						//oper 010 co-work, update existing records

						ZvitData.PartnerDS dsToUpdate = one != null ? partnerDS : curPartnerDS;
						if (dsToUpdate != null)
						{
							if (CanUpdatePartner(curPartnerDS, pInfo))
							{
								try
								{
									if (_OrgInfo.CanAlterEDK && pInfo.CreatedDuringEDKCheck)
									{
										dsToUpdate.HBPARTNERONE[0].ALTERED = 1;
									}
									PartnerInfoUpdater.Update(pInfo, IPartner, dsToUpdate, one != null);
								}
								catch {}
							}
						}
						if (pInfo.IsFailed)
						{
							continue;
						}
					}
					

					// An address record needs an organization certificate code above zero. In
					// Alarm, a certificate that is missing, expired or inaccessible also fails the
					// entry.
					if (NeedCreateAddrBookRec(pInfo))
					{
						long cert = ICert.GetFirstOrgCertCode(pInfo.EDRPOU);
						if (cert <= 0 || (cfg.PrgSubType == GlobalCfgPrgSubType.Alarm &&
							(pInfo.CertState == PartnerCertState.NoCertificate || pInfo.CertState == PartnerCertState.Expired ||
							pInfo.CertState == PartnerCertState.NoCertAccess)))
						{
							RegisterError(RefBookUpdateError.CantLookupCertif, pInfo);
							continue;
						}

						long partnerCode = -1;
						// An existing mail record only gets its certificate serial updated.
						// Otherwise a new row is keyed in addrPartnerData by its temporary
						// negative code, and its email is taken from the certificate when it
						// parses.
						if ((partnerCode = IMail.GetPartnerRecCode(_OrgInfo.FirmCode, pInfo.EDRPOU, true, pInfo.Dept, false)) <= 0)
						{
							ZvitData.MailAddrBookDS.ADDRBOOKRow emailRow = addrBook.NewADDRBOOKRow();
							emailRow.RCVORG = _OrgInfo.FirmCode;
							emailRow.RCVPARENT = pInfo.EDRPOU;
							if (!string.IsNullOrEmpty(pInfo.Dept))
							{
								emailRow.RCVDEPT = pInfo.Dept;
							}
							emailRow.RCVTYPE = 2;
							SetStringValue(emailRow, "RCVNAME", pInfo[PartnerField.FullName]);
							if (UniCrypt.UniCryptWrapper.UCL_Cert_GetStructB(ICert.GetCertData(cert), ref certInfo) == 0)
							{
								if (!string.IsNullOrEmpty(certInfo.Email))
								{
									emailRow.RCVEMAIL = certInfo.Email;
								}
							}
							emailRow.CERTSERIAL = pInfo.EDRPOU;

							addrBook.AddADDRBOOKRow(emailRow);
							addrPartnerData[(long)emailRow.CODE] = pInfo;
							pInfo.IsAdding = true;
						}
						else
						{
							//periodic mailer queries database from clients so we can assign mail address later
							try
							{
								IMail.UpdateCertSerial(partnerCode, pInfo.EDRPOU);
							}
							catch {}
						}
					}
				}
				finally
				{
					if (curPartnerDS != null)
					{
						// A warning is logged when more than 10 rows were loaded for a single
						// partner.
						if (curPartnerDS.HBPARTNER.Count > 10 || curPartnerDS.HBPARTNERONE.Count > 10)
						{
							MELVILIA.Config.Logger.LogWarning("RefBookUpdater._Update", "Too many records loaded");
						}
						curPartnerDS.Dispose();
						curPartnerDS = null;
					}
				}
			}

			// Only rows still in the Added state are saved, so entries skipped before
			// AddHBPARTNERONERow create nothing.
			DataRow[] addedRecords = partnerDS.HBPARTNERONE.Select(null, null, DataViewRowState.Added);
			DataRow[] addedEMails = addrBook.Select(null, null, DataViewRowState.Added);
			if (addedRecords.Length > 0 || addedEMails.Length > 0)
			{
				DataRow[] addPartners = partnerDS.HBPARTNERONE.Select(null, null, DataViewRowState.Added);
				if (addPartners.Length > 0)
				{
					// Permanent codes are handed out in row order, and i advances only when an
					// entry matches. Example: temporary rows -1 and -2 with returned codes 501 and
					// 502 become 501 and 502 in both the rows and the entries.
					List<long> addedPartnerCodes = IPartner.GetPartnerCodesRgn(addPartners.Length);
					int i = 0;
					foreach (DataRow row in addPartners)
					{
						long curCode = Convert.ToInt64(row["CODE"]);
						foreach (PartnerInfo pi in _PInfoList)
						{
							if (pi.PartnerId < 0 && pi.PartnerId == curCode)
							{
								pi.PartnerId = addedPartnerCodes[i];
								
								if (pi.UpdatedRecords != null && pi.UpdatedRecords.Count > 0 && 
									!string.IsNullOrEmpty(pi.UpdatedRecords[0].EDRPOU))
								{
									// The updated record, carrying the new id and the ADR copied
									// from the row, becomes the resolved partner; with no usable
									// record the entry resolves to itself.
									pi.ResolvedPartner = pi.UpdatedRecords[0];
									pi.ResolvedPartner.PartnerId = addedPartnerCodes[i];
									pi.ResolvedPartner[PartnerField.LegalAdress] = row["ADR"].ToString(); //copy address for a new partner
								}
								else
								{
									pi.ResolvedPartner = pi;
								}
								i++;

								row["CODE"] = pi.PartnerId;
								break;
							}
						}
					}
				}


				bool updateResult;
				if (bgMode)
				{
					updateResult = SaveRefBookDataInBackground(partnerDS, addrBook);
				}
				else
				{
					updateResult =  SaveRefBookData(partnerDS, addrBook, addrPartnerData);
				}

				// When saving fails, every entry loses IsAdding and ResolvedPartner. Non-failed
				// entries whose EDRPOU matches an added partner's NUM or an address row's
				// RCVPARENT are marked failed, without RegisterError, so no message is produced.
				if (!updateResult)
				{
					foreach (PartnerInfo pInfo in _PInfoList)
					{
						pInfo.IsAdding = false;
						pInfo.ResolvedPartner = null;
					}

					foreach (DataRow row in addedRecords)
					{
						foreach (PartnerInfo pInfo in _PInfoList)
						{
							if (!pInfo.IsFailed && !string.IsNullOrEmpty(pInfo.EDRPOU) &&
								pInfo.EDRPOU == row["NUM"].ToString())
							{
								pInfo.IsFailed = true;
							}
						}
					}

					foreach (DataRow row in addedEMails)
					{
						foreach (PartnerInfo pInfo in _PInfoList)
						{
							if (!pInfo.IsFailed && !string.IsNullOrEmpty(pInfo.EDRPOU) &&
								pInfo.EDRPOU == row["RCVPARENT"].ToString())
							{
								pInfo.IsFailed = true;
							}
						}
					}
				}
			}

			if (addrBook != null)
			{
				addrBook.Dispose();
				addrBook = null;
			}

			if (partnerDS != null)
			{
				partnerDS.Dispose();
				partnerDS = null;
			}
		}

		/// <summary>
		/// Copies every field value plus EDRPOU, IPN and PartnerId; all other properties stay at
		/// their defaults on dst.
		/// </summary>
		private void CopyPartnerInfo(PartnerInfo src, PartnerInfo dst)
		{
			foreach (KeyValuePair<PartnerField, string> pair in src.FieldValues)
			{
				dst[pair.Key] = pair.Value;
			}
			dst.EDRPOU = src.EDRPOU;
			dst.IPN = src.IPN;
			dst.PartnerId = src.PartnerId;
		}

		/// <summary>
		/// Queries the registry only when both configured limits are positive, sending the EDRPOU,
		/// or the IPN when no EDRPOU is known. The first response row with an EDRPOU that is
		/// open-ended (dtEnd MinValue) or current today goes to the front of UpdatedRecords. The
		/// result is true only for such a match, and a null response sets CantQuery.
		/// </summary>
		protected bool QueryPartnerInfoFromRegistersService(PartnerInfo pInfo)
		{
			if (string.IsNullOrEmpty(pInfo.IPN) && string.IsNullOrEmpty(pInfo.EDRPOU))
			{
				return false;
			}

			IGlobalConfig iGlobCfg = MELVILIA.Config.MELVILIAEnvironment.GetObject<IGlobalConfig>();
			IReps IReps = MELVILIA.Config.MELVILIAEnvironment.GetObject<IReps>();
			IPartner IPartner = MELVILIA.Config.MELVILIAEnvironment.GetObject<IPartner>();
			int maxReqResp = iGlobCfg.GetContragentRequestCount();
			int maxRowsReqStored = IReps.GetRegsMaxRowsReq(_OrgInfo.IdUser);

			if (maxReqResp > 0 && maxRowsReqStored > 0)
			{
				List<RegVATReqRow> reqRowList = new List<RegVATReqRow>();
				RegVATReqRow reqRow = new RegVATReqRow();
				if (!string.IsNullOrEmpty(pInfo.EDRPOU))
				{
					reqRow.EDRPOU = pInfo.EDRPOU;
				}
				else
				{
					reqRow.INN = pInfo.IPN;
				}
				reqRowList.Add(reqRow);

				DateTime today = DateTime.Now.Date;

				var resp = IReps.RegVATCheck(_OrgInfo.IdUser, reqRowList);
				if (resp != null)
				{
					foreach (RegVATActualRow actualRow in resp)
					{
						if (!string.IsNullOrEmpty(actualRow.EDRPOU))
						{
							if (actualRow.dtEnd == DateTime.MinValue || (actualRow.dtEnd >= today && actualRow.dtBeg <= today))
							{
								PartnerInfo fullInfo = new PartnerInfo();
								CopyPartnerInfo(pInfo, fullInfo);
								if (pInfo.UpdatedRecords == null)
								{
									pInfo.UpdatedRecords = new List<PartnerInfo> { fullInfo };
								}
								else
								{
									pInfo.UpdatedRecords.Insert(0, fullInfo);
								}

								fullInfo.EDRPOU = actualRow.EDRPOU;
								fullInfo.IPN = actualRow.INN;
								fullInfo[PartnerField.FullName] = actualRow.Name;
								fullInfo.QryStt = PartnerQryStatus.Exists;
								pInfo.QryStt = PartnerQryStatus.Exists;

								fullInfo.PartnerQrySendDate = DateTime.Now;

								// For a stored partner, columns are written only when they differ.
								// The IPN comparison ignores leading zeros, so 00123 and 123 count
								// as equal and INDTAXNUM is not rewritten.
								if (pInfo.PartnerId > 0)
								{
									if (string.IsNullOrEmpty(pInfo.EDRPOU) ||
										string.CompareOrdinal(pInfo.EDRPOU, actualRow.EDRPOU) != 0)
									{
										IPartner.UpdatePartnerColumn
											(new Dictionary<long, object> { { pInfo.PartnerId, fullInfo.EDRPOU } },
											"NUM", typeof(string));
									}
									IPartner.UpdatePartnerColumn
										(new Dictionary<long, object> { { pInfo.PartnerId, 0 } },
										"QRYSTT", typeof(int));

									if (string.IsNullOrEmpty(pInfo.IPN) ||
										!string.IsNullOrEmpty(actualRow.INN) &&
										string.CompareOrdinal(pInfo.IPN.TrimStart('0'), actualRow.INN.TrimStart('0')) != 0)
									{
										IPartner.UpdatePartnerColumn
											(new Dictionary<long, object> { { pInfo.PartnerId, fullInfo.IPN } },
											"INDTAXNUM", typeof(string));
									}
									if (string.IsNullOrEmpty(pInfo[PartnerField.FullName]) ||
										string.CompareOrdinal(pInfo[PartnerField.FullName], actualRow.Name) != 0)
									{
										IPartner.UpdatePartnerColumn
											(new Dictionary<long, object>
											{ { pInfo.PartnerId, fullInfo[PartnerField.FullName] } },
											"SHORTNAME", typeof(string));
									}
								}

								return true; //only one result
							}
						}
					}
				}
				else
				{
					pInfo.QryStt = PartnerQryStatus.CantQuery;
				}
			}
			return false;
		}

		/// <summary>
		/// Every error first marks the entry failed; only CantResolvePartner with
		/// AllowUnresolvedPartners clears it again. Error kinds without a case leave msg null.
		/// </summary>
		protected void RegisterError(RefBookUpdateError updateError, PartnerInfo pInfo)
		{
			pInfo.UpdateError = updateError;
			IRTFs IRTFs = MELVILIA.Config.MELVILIAEnvironment.GetObject<IRTFs>();
			string msg = null;
			pInfo.IsFailed = true;
			switch (updateError)
			{
				case RefBookUpdateError.CantResolvePartner:
					{
						if (AllowUnresolvedPartners)
						{
							pInfo.IsFailed = false;
							pInfo.ProcessFinished = true;
						}

						// No message is built for the literal IPN 100000000000, so msg stays null.
						if (pInfo.IPN != "100000000000")
						{
							msg = string.Format(Props.Resources.ErrCantResolveID, pInfo.IPN);
						}
						break;
					}
				case RefBookUpdateError.CantLookupCertif:
					{
						msg = string.Format(Props.Resources.ErrCantLoadCertif,
							string.Format("({0}) '{1}'", pInfo.EDRPOU, pInfo[PartnerField.FullName]));
						pInfo.CertState = PartnerCertState.NoCertificate;
						break;
					}
				case RefBookUpdateError.EDKCantCheck:
					{
						msg = string.Format(Props.Resources.ErrDocFlowCheckFailed,
							string.Format("({0}) '{1}'", pInfo.EDRPOU, pInfo[PartnerField.FullName]));
						break;
					}
				case RefBookUpdateError.RestrictedByDF:
					{
						msg = string.Format(Props.Resources.ErrDocFlowDenied,
							string.Format("({0}) '{1}'", pInfo.EDRPOU, pInfo[PartnerField.FullName]));
						break;
					}
				case RefBookUpdateError.EmptyResidenceData:
					{
						msg = string.Format(Props.Resources.ErrNoPartnerData);
						break;
					}
			}
			if (!ProtocolMode)
			{
				ShowMessage(msg);
			}
			else
			{
				// The item records the final IsFailed, so in protocol mode an allowed unresolved
				// partner appears with Failed false.
				_Proto.Add(new SendMessageProtoItem(pInfo.CardCode)
				{
					Failed = pInfo.IsFailed,
					Message = msg,
					UpdateRefBookError = updateError
				});
			}
		}
		/// <summary>
		/// The base implementation ignores the message, so outside protocol mode errors stay silent
		/// unless a subclass overrides this method.
		/// </summary>
		protected virtual void ShowMessage(string message)
		{ }

		/// <summary>
		/// Null and DBNull are assigned as they are. A longer string is cut to fit the column's
		/// MaxLength with a trailing ellipsis. Example: MaxLength 10 and a 15-character value give
		/// 7 characters plus "..." for 10 in total.
		/// </summary>
		protected void SetStringValue(DataRow row, string columnName, object value)
		{
			if (value == null || value == DBNull.Value)
			{
				row[columnName] = value;
				return;
			}

			string v = value.ToString();
			int maxLength = row.Table.Columns[columnName].MaxLength;
			if (maxLength <= 0 || v.Length <= maxLength)
			{
				row[columnName] = v;
			}
			else
			{
				row[columnName] = v.Substring(0, maxLength - 3) + "...";
			}
		}

		/// <summary>
		/// Returns false in check-only mode. When the Postamt flag is set and the form is one of
		/// the four checked kinds with a specified MoveType, DocWithKvt decides; otherwise the
		/// result is true.
		/// </summary>
		protected virtual bool NeedCreateAddrBookRec(PartnerInfo pi)
		{
			if (!CheckPartnerExistsOnly)
			{
				if (_CanUsePostamt)
				{
					if (NaklFunction.IsD2Form(pi.FormCode) || NaklFunction.IsExciseUpdate(pi.FormCode) ||
						NaklFunction.IsFuelExciseInvoice(pi.FormCode) || NaklFunction.IsAlcoExciseInvoice(pi.FormCode))
					{
						if (pi.MoveType != NaklMoveType.Unspecified)
						{
							return pi.DocWithKvt;

						}
					}
				}

				return true;
			}
			return false;
		}

		protected abstract bool ResolveExistingPartnerConflict(PartnerInfo pInfoDoc, List<PartnerInfo> validPartners, PartnerInfo[] pInfoStored, out PartnerInfo resolved);

		protected abstract bool SaveRefBookData(ZvitData.PartnerDS partnerDS, ZvitData.MailAddrBookDS.ADDRBOOKDataTable addrBook, Dictionary<long, PartnerInfo> addrPartnerData);

		/// <summary>
		/// The address list is saved first. When groups changed, the groups are saved alone, the
		/// saved NUM 99999 group code replaces any null or non-positive group id on partner rows,
		/// and the groups are cleared and accepted so that the second DataSetUpdate skips them. The
		/// result is true unless a call throws.
		/// </summary>
		protected virtual bool SaveRefBookDataInBackground(ZvitData.PartnerDS partnerDS, ZvitData.MailAddrBookDS.ADDRBOOKDataTable addrBook)
		{
			IZMail IMail = MELVILIA.Config.MELVILIAEnvironment.GetObject<IZMail>();
			IMail.SaveAddrList(addrBook, MailAddrType.OrgAddr, _OrgInfo.FirmCode, null, -1, true);

			IPartner serverIPartner = MELVILIA.Config.MELVILIAEnvironment.GetObject<IPartner>();
			if (partnerDS.HBPARTNERGRP.GetChanges() != null)
			{
				ZvitData.PartnerDS dsPartnerGrpOnly = new ZvitData.PartnerDS();
				dsPartnerGrpOnly.HBPARTNERGRP.Merge(partnerDS.HBPARTNERGRP);
				dsPartnerGrpOnly = serverIPartner.DataSetUpdate(dsPartnerGrpOnly);
				long newGrpCode = (dsPartnerGrpOnly.HBPARTNERGRP.Select("NUM=99999")[0]
					as ZvitData.PartnerDS.HBPARTNERGRPRow).CODE;

				foreach (ZvitData.PartnerDS.HBPARTNERONERow one in partnerDS.HBPARTNERONE)
				{
					if (one.IsIDPARTNERGRPNull() || one.IDPARTNERGRP <= 0)
					{
						one.IDPARTNERGRP = newGrpCode;
					}
				}

				partnerDS.HBPARTNERGRP.Clear();
				partnerDS.HBPARTNERGRP.AcceptChanges();
				serverIPartner.DataSetUpdate(partnerDS);
			}
			else
			{
				serverIPartner.DataSetUpdate(partnerDS);
			}

			return true;
		}

		protected abstract bool SetPartnerEdrpou(PartnerInfo pinfo, ZvitData.PartnerDS partnerDS);
		

		protected abstract bool CanUpdatePartner(ZvitData.PartnerDS pDS, PartnerInfo pi);
		/// <summary>
		/// The default returns false, so _Update never selects background saving.
		/// </summary>
		protected virtual bool ManuallyUpdatePartnerInfo()
		{
			return false;
		}

		/// <summary>
		/// The default returns false, so certificate parsing for new partners runs only in
		/// subclasses that override this property.
		/// </summary>
		protected virtual bool NeedParseCertif
		{
			get { return false; }
		}
		protected abstract bool NeedUpdateFromService(PartnerInfo pInfo);
	}
}
