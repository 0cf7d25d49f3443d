/*
 * Nine named values numbered by default from 0 (FOR_CHANGE_INFO) to 8 (NotMiga).
 */
using System;

namespace ZvitInterface
{
	public enum WRITE_YOUR_ID
	{
		FOR_CHANGE_INFO,
		FOR_CHANGE,
		all,
		self,
		CountFour,
		CountOne,
		idTELDANEX,
		InCss,
		NotMiga,
	}
}
