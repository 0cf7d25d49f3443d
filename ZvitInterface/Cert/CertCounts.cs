using System;
using System.Collections.Generic;

namespace ZvitInterface.Cert
{
	[Serializable]
	public class CertCounts
	{
		public int certCntDir;
		public int certCntEmp;
		public int certCntEnciph;
		public int certCntBuh;
		public int certCnt;
		public int certCntCrypt;

		/// <summary>
		/// Counts the certificates that the requests of the given types ask for: each request of a signer's kind
		/// (director, accountant, employee or individual, stamp) one signing certificate (certCnt, and certCntDir,
		/// certCntBuh, certCntEmp by kind), each encipherment request one certificate for encryption (certCntEnciph),
		/// each pair-key request a signing and an encryption certificate; certCntCrypt counts all the certificates for
		/// encryption. A type of none of these kinds counts nothing.
		/// </summary>
		public void CalcCounts(IEnumerable<CertReqTypes> reqTypes)
		{
			if (reqTypes == null)
				return;
			foreach (CertReqTypes reqType in reqTypes)
			{
				switch (reqType)
				{
					case CertReqTypes.Dir:
						certCntDir++;
						certCnt++;
						break;
					case CertReqTypes.Buh:
						certCntBuh++;
						certCnt++;
						break;
					case CertReqTypes.Empl:
					case CertReqTypes.Fiz:
						certCntEmp++;
						certCnt++;
						break;
					case CertReqTypes.Stamp:
						certCnt++;
						break;
					case CertReqTypes.EncipherBuh:
					case CertReqTypes.EncipherDir:
					case CertReqTypes.EncipherStamp:
					case CertReqTypes.EncipherEmp:
					case CertReqTypes.EncipherFiz:
						certCntEnciph++;
						certCntCrypt++;
						break;
					case CertReqTypes.PairKeyDir:
						certCntDir++;
						certCnt++;
						certCntCrypt++;
						break;
					case CertReqTypes.PairKeyBuh:
						certCntBuh++;
						certCnt++;
						certCntCrypt++;
						break;
					case CertReqTypes.PairKeyEmp:
					case CertReqTypes.PairKeyFiz:
						certCntEmp++;
						certCnt++;
						certCntCrypt++;
						break;
					case CertReqTypes.PairKeyStamp:
						certCnt++;
						certCntCrypt++;
						break;
				}
			}
		}
	}
}
