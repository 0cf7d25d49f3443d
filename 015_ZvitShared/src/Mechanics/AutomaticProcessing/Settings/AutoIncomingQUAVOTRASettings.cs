using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ZvitInterface;
using ZvitShared.AutomaticProcessing.Settings;
using ZvitShared.Helpers;

namespace ZvitShared.Mechanics.AutomaticProcessing.Settings
{
	/// <summary>
	/// Settings of the automatic processing of incoming QUAVOTRA documents.
	/// </summary>
	[Serializable]
	public class AutoIncomingQUAVOTRASettings : AutoProcItemSettBase
	{
		public AutoIncomingQUAVOTRASettings()
		{
		}

		public AutoIncomingQUAVOTRASettings(Ctx context)
		{
		}

		public DateTime? DateStart { get; set; }
		public DateTime? DateEnd { get; set; }
		/// <summary>The groups of the partners whose documents are processed; null or empty: all.</summary>
		public List<long> PartnerGroups { get; set; }
		/// <summary>The rules that make the outgoing documents from the incoming ones.</summary>
		public ObservableCollection<AutoIncomingQUAVOTRARule> Rules { get; set; } = new ObservableCollection<AutoIncomingQUAVOTRARule>();

		protected override string ControlTypeName
		{
			get { return "EvreTix.CorrespondenceJournal.Settings.UCAutoIncomingQUAVOTRA, EvreTix"; }
		}
	}
}
