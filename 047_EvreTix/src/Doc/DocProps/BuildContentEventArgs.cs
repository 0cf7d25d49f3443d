/*
 * Event data that hands a list of content prototypes to a handler, with a Perfomed flag that
 * starts false and that the handler can set.
 */
using System;
using System.Collections.Generic;
using ZvitInterface.Doc;

namespace EvreTix.Doc.DocProps
{
	public class BuildContentEventArgs : EventArgs
	{
		//Прототипы содержимого документа
		private List<ProtoItemData> _ProtoData;

		private bool _Perfomed;

		public BuildContentEventArgs(List<ProtoItemData> protoData)
		{
			_ProtoData = protoData;

			_Perfomed = false;
		}

		public List<ProtoItemData> ProtoData { get { return _ProtoData; } }

		public bool Perfomed { get { return _Perfomed; } set { _Perfomed = value; } }
	}
}
