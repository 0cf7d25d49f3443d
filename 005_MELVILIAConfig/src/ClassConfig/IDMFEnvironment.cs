using System.Collections.Generic;

namespace MELVILIA.Config.ClassConfig
{
    /// <summary>
    /// The name/value settings of the running program together with the provider of its objects.
    /// </summary>
    public interface IDMFEnvironment : IDictionary<string, object>
    {
        IObjectProvider Provider { get; set; }
    }
}
