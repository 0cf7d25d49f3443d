/*
 * Defines a typed row and a typed table that sit inside the form class and give named, typed
 * access to the columns of one document table. Each row property reads its value with GetValue and
 * writes it with SetValue, and both calls use a string key that matches the property name. The
 * table wrapper hands an IDocumentTable to the generic EsvDocTable base and fixes its row type as
 * Dod1Tab1Row. Six long? columns turn a missing value into 0 on read. The other columns pass null
 * through unchanged.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using ZvitData;
using ZvitClientInterface;
using ZvitInterface;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using ZvitDocFlowInterface;
using System.Windows.Forms.Design;
using ZvitShared;
using static EvreTix.Esv1Df.EForms.UCEsv1DfDod4EForm;

namespace EvreTix.Esv1Df.EForms
{
    public partial class UCEsv1DfDod4EForm : DocEFormOperationEx, ICustomToolCaption
    {
        /// <summary>
        /// One row of the table. Every public property carries EsvDocTableColumn, and its getter
        /// and setter use the same literal key. Renaming a property therefore leaves its key
        /// unchanged, and the key has to be edited as well.
        /// </summary>
        private class Dod1Tab1Row : EsvDocTableRow
        {

			[EsvDocTableColumn]
			public long? EXP
			{
				get
				{
					// GetValueOrDefault turns a null stored value into 0, which then converts back
					// to long?. So EXP never returns null, and an empty cell reads the same as an
					// explicit 0.
					return this.GetValue<long?>("EXP").GetValueOrDefault();
				}
				set
				{
					// The key passed here must match the getter's key, or a written value will not
					// be read back.
					SetValue(value, "EXP");
				}
			}

			[EsvDocTableColumn]
			public string FTN
			{
				get
				{
					// String columns read null when the stored value is null.
					return this.GetValue<string>("FTN");
				}
				set
				{
					SetValue(value, "FTN");
				}
			}

			[EsvDocTableColumn]
			public string LN
			{
				get
				{
					return this.GetValue<string>("LN");
				}
				set
				{
					SetValue(value, "LN");
				}
			}

			[EsvDocTableColumn]
			public string NM
			{
				get
				{
					return this.GetValue<string>("NM");
				}
				set
				{
					SetValue(value, "NM");
				}
			}

			[EsvDocTableColumn]
			public string NUMIDENT
			{
				get
				{
					return this.GetValue<string>("NUMIDENT");
				}
				set
				{
					SetValue(value, "NUMIDENT");
				}
			}

			[EsvDocTableColumn]
			public long? OTK
			{
				get
				{
					// OTK is coerced like EXP: null becomes 0.
					return this.GetValue<long?>("OTK").GetValueOrDefault();
				}
				set
				{
					SetValue(value, "OTK");
				}
			}

			[EsvDocTableColumn]
			public long? PAY_MNTH
			{
				get
				{
					// PAY_MNTH has no coercion, so callers must handle null here, unlike OTK just
					// above.
					return this.GetValue<long?>("PAY_MNTH");
				}
				set
				{
					SetValue(value, "PAY_MNTH");
				}
			}

			[EsvDocTableColumn]
			public long? PAY_TP
			{
				get
				{
					return this.GetValue<long?>("PAY_TP");
				}
				set
				{
					SetValue(value, "PAY_TP");
				}
			}

			[EsvDocTableColumn]
			public long? PAY_YEAR
			{
				get
				{	
					return this.GetValue<long?>("PAY_YEAR");
				}
				set
				{
					SetValue(value, "PAY_YEAR");
				}
			}

			[EsvDocTableColumn]
			public long? ROWNUM
			{
				get
				{
					return this.GetValue<long?>("ROWNUM");
				}
				set
				{
					SetValue(value, "ROWNUM");
				}
			}

			[EsvDocTableColumn]
			public string ST
			{
				get
				{
					return this.GetValue<string>("ST");
				}
				set
				{
					SetValue(value, "ST");
				}
			}

			[EsvDocTableColumn]
			public decimal? SUM_INS
			{
				get
				{
					// Decimal columns keep null, so sums over them have to skip or default missing
					// values.
					return this.GetValue<decimal?>("SUM_INS");
				}
				set
				{
					SetValue(value, "SUM_INS");
				}
			}

			[EsvDocTableColumn]
			public decimal? SUM_MAX
			{
				get
				{
					return this.GetValue<decimal?>("SUM_MAX");
				}
				set
				{
					SetValue(value, "SUM_MAX");
				}
			}

			[EsvDocTableColumn]
			public decimal? SUM_TOTAL
			{
				get
				{
					return this.GetValue<decimal?>("SUM_TOTAL");
				}
				set
				{
					SetValue(value, "SUM_TOTAL");
				}
			}

			[EsvDocTableColumn]
			public long? UKR_GROMAD
			{
				get
				{
					// UKR_GROMAD also reads 0 instead of null.
					return this.GetValue<long?>("UKR_GROMAD").GetValueOrDefault();
				}
				set
				{
					SetValue(value, "UKR_GROMAD");
				}
			}

			[EsvDocTableColumn]
			public long? ZO
			{
				get
				{
					return this.GetValue<long?>("ZO");
				}
				set
				{
					SetValue(value, "ZO");
				}
			}

        
			[EsvDocTableColumn]
			public long? KD_NP
			{
				get
				{
					// The KD_ columns return their stored value or null, with no default.
					return this.GetValue<long?>("KD_NP");
				}
				set
				{
					SetValue(value, "KD_NP");
				}
			}

        
			[EsvDocTableColumn]
			public long? KD_NZP
			{
				get
				{
					return this.GetValue<long?>("KD_NZP");
				}
				set
				{
					SetValue(value, "KD_NZP");
				}
			}

        
			[EsvDocTableColumn]
			public long? KD_PTV
			{
				get
				{
					return this.GetValue<long?>("KD_PTV");
				}
				set
				{
					SetValue(value, "KD_PTV");
				}
			}

			[EsvDocTableColumn]
			public long? NRM
			{
				get
				{
					// NRM is coerced to 0 when null.
					return this.GetValue<long?>("NRM").GetValueOrDefault();
				}
				set
				{
					SetValue(value, "NRM");
				}
			}

        
			[EsvDocTableColumn]
			public long? KD_VP
			{
				get
				{
					return this.GetValue<long?>("KD_VP");
				}
				set
				{
					SetValue(value, "KD_VP");
				}
			}


			[EsvDocTableColumn]
			public decimal? SUM_NARAH
			{
				get
				{
					return this.GetValue<decimal?>("SUM_NARAH");
				}
				set
				{
					SetValue(value, "SUM_NARAH");
				}
			}

			[EsvDocTableColumn]
			public long? NRC
			{
				get
				{
					// NRC is coerced to 0 when null, like NRM.
					return this.GetValue<long?>("NRC").GetValueOrDefault();
				}
				set
				{
					SetValue(value, "NRC");
				}
			}

			[EsvDocTableColumn]
			public decimal? SUM_DIFF
			{
				get
				{
					// SUM_DIFF is read as stored and is not computed from the other sum columns
					// here.
					return this.GetValue<decimal?>("SUM_DIFF");
				}
				set
				{
					SetValue(value, "SUM_DIFF");
				}
			}

			[EsvDocTableColumn]
			public long? CODE
			{
				get
				{
					return this.GetValue<long?>("CODE");
				}
				set
				{
					SetValue(value, "CODE");
				}
			}

			[EsvDocTableColumn]
			public string STNAME
			{
				get
				{
					return this.GetValue<string>("STNAME");
				}
				set
				{
					SetValue(value, "STNAME");
				}
			}


			[EsvDocTableColumn]
			public long? OZN
			{
				get
				{
					return this.GetValue<long?>("OZN");
				}
				set
				{
					SetValue(value, "OZN");
				}
			}


			[EsvDocTableColumn]
			public long? OTD
			{
				get
				{
					// OTD is the last of the six columns that turn null into 0. The full set is
					// EXP, OTK, UKR_GROMAD, NRM, NRC and OTD.
					return this.GetValue<long?>("OTD").GetValueOrDefault();
				}
				set
				{
					SetValue(value, "OTD");
				}
			}


        }

        /// <summary>
        /// Typed wrapper whose rows are Dod1Tab1Row, so callers get the row properties above
        /// instead of raw column lookups.
        /// </summary>
        private class Dod1Tab1Table : EsvDocTable<Dod1Tab1Row>
        {
            /// <summary>
            /// Only forwards the document table to the base constructor and adds no state of its
            /// own.
            /// </summary>
            public Dod1Tab1Table(IDocumentTable tab)
            : base(tab)
    {
        
    }

        }

    }


}
