// Stand-in for the Infragistics control suite (Infragistics.Win.AppStyling.Runtime.AppStylistRuntime): only the members the project calls.
using System;
using System.ComponentModel;

namespace Infragistics.Win.AppStyling.Runtime
{
    /// <summary>The component that lets a running form's style be edited; the stand-in only holds its switch.</summary>
    public class AppStylistRuntime : Component
    {
        public AppStylistRuntime() { }

        public AppStylistRuntime(IContainer container)
        {
            container.Add(this);
        }

        public bool Enabled { get; set; }
    }
}
