using System;

namespace ZvitInterface
{
	public interface IZTemplateData
	{
	}
}
