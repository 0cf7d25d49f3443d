/*
 * Keys of PartnerInfo.FieldValues; case variants like Name and NAME are separate keys that
 * DiffFields compares apart.
 */
using System;

namespace ZvitInterface
{
	public enum PartnerField
	{
		DmPartnerMainRow_Longitude,
		DmPartnerMainRow_WorkPeriodDay,
		DmPartnerMainRow_EmailType7,
		ShortName,
		FullName,
		LegalAdress,
		Name,
		SHORTNAME,
		EDRPOU,
		LONGNAME,
		ADDRESS,
		PHONENUM,
		Short_Name,
		Filial,
		IPN,
		Address,
		Telephone,
		A1,
		OrgName,
		NAME,
	}
}
