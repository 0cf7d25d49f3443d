/*
 * Report creation outcomes split by sign: zero and positive codes for success or existing reports,
 * negative codes for failures.
 */
using System.Windows.Forms;

namespace ZvitClient1C
{
	public enum ReportCreateStatus
	{
		OK = 0,
		OPEN_EXISTING = 1,
		OPEN_EXISTING_SENT = 2,
		OPEN_EXISTING_ACCEPTED = 3,
		OPEN_EXISTING_REJECTED = 4,

		ERROR = -1,
		PERIOD_INVALID = -2,
		NOT_CURRENT_ORG = -3,
		FORM_NOT_EXISTS = -4,
		SENT_READONLY = -5,
		NOT_LIC_EDO = -6
	};
}
