using System;
using System.Collections.Generic;

namespace ZvitShared.Mechanics.AutomaticProcessing.Services
{
	/// <summary>
	/// A connection to the sending services, held for one document (ZServicePool). Its services run in this
	/// process, which holds no keys of its own: the keys are handed with each call (AreKeysUploaded is false).
	/// </summary>
	public class Provider : IDisposable, IConfigurable
	{
		private static readonly Dictionary<Type, Func<object>> _Services = new Dictionary<Type, Func<object>>
		{
			{ typeof(ISrvSendNaklToPartner), () => new SrvSendNaklToPartner() },
			{ typeof(ISrvSendPrimaryDocument), () => new SrvSendPrimaryDocument() },
		};

		public T GetService<T>()
		{
			return typeof(T) == typeof(IConfigurable) ? (T)(object)this : (T)_Services[typeof(T)]();
		}

		public bool AreKeysUploaded(long firmCode)
		{
			return false;
		}

		public void Dispose()
		{
		}
	}
}
