using System.Collections.Generic;
using ZvitInterface;
using ZvitShared.AutomaticProcessing.Settings;
using ZvitShared.Helpers;

namespace ZvitShared.AutomaticProcessing
{
	/// <summary>
	/// The jobs of an automatic processing and which of them run: all the jobs this build has, by their log
	/// names, the names chosen to run, and the settings common to them.
	/// </summary>
	public class AutoProcItemList : List<IAutoProcItem>
	{
		protected readonly Ctx _Context;
		protected readonly SubSystems _SubSystem;
		/// <summary>The names of the jobs chosen to run, in the order they were added.</summary>
		protected List<LogEnum> _RunEnumList = new List<LogEnum>();

		/// <summary>
		/// Every job of <see cref="AutoProcItemListFactory.Jobs"/>, each with the settings the user keeps for it, and the
		/// common settings the user keeps.
		/// </summary>
		public AutoProcItemList(Ctx context, SubSystems subSystem)
		{
			_Context = context;
			_SubSystem = subSystem;
			CommonSettings = new CommonSettings(context);
			CommonSettings.LoadSettings();
			foreach (KeyValuePair<LogEnum, System.Type[]> job in AutoProcItemListFactory.Jobs)
			{
				AutoProcItemSettBase sett = (AutoProcItemSettBase)System.Activator.CreateInstance(job.Value[1]);
				sett.LoadSettings();
				IAutoProcItem item = (IAutoProcItem)System.Activator.CreateInstance(job.Value[0]);
				item.InitAfterCreate(null, sett, context);
				Add(item);
			}
		}

		public CommonSettings CommonSettings { get; set; }

		/// <summary>The names of all the jobs in the list.</summary>
		public List<LogEnum> AllProcEnumList
		{
			get { return ConvertAll(item => item.LogEnumName); }
		}

		/// <summary>The names of the jobs that run; names not in the list are kept but run nothing.</summary>
		public List<LogEnum> RunProcEnumList
		{
			get { return new List<LogEnum>(_RunEnumList); }
			set { _RunEnumList = value == null ? new List<LogEnum>() : new List<LogEnum>(value); }
		}

		/// <summary>The jobs that run, in the order of the list.</summary>
		public List<IAutoProcItem> RunAutoProcList
		{
			get { return FindAll(item => _RunEnumList.Contains(item.LogEnumName)); }
		}

		/// <summary>The job of the name; null if the list has none.</summary>
		public IAutoProcItem this[LogEnum name]
		{
			get { return Find(item => item.LogEnumName == name); }
		}
	}
}
