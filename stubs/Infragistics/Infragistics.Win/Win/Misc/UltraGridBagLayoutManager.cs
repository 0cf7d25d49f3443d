// Stand-in for the Infragistics control suite (Infragistics.Win.Misc.UltraGridBagLayoutManager): only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.Misc
{
    /// <summary>Lays out the container's controls; Windows Forms' own anchoring stands in for the grid bag.</summary>
    public class UltraGridBagLayoutManager : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        public UltraGridBagLayoutManager() { }

        public UltraGridBagLayoutManager(IContainer container)
        {
            container.Add(this);
        }

        public Control ContainerControl { get; set; }
        public bool ExpandToFitWidth { get; set; }
        public bool ExpandToFitHeight { get; set; }
    }
}
