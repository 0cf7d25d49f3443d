using System;

namespace ZvitInterface
{
	public interface IDocumentOperation
	{
		void CalcDocument();
		void PrintDocument();
		bool ReadOnly { get; set; }
		void RefreshSysFields(bool p1);
		void SaveDocument(bool p1);
	}
}
