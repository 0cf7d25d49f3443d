using Common.UI;
using DocGUI.CommonObject.SearchBy;
using DocGUI.CommonObject.SearchBy.Helper;
using DocGUI.CommonObject.Structs;
using DocGUI.Services;
using Infragistics.Win.UltraWinEditors;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using BrineLorDoc.AccOpenClose.UI;
using BrineLorDoc.AccOpenClose.Utl;
using BrineLorDoc.CommonBank;
using BrineLorDoc.CommonBank.Controls;
using BrineLorDoc.CommonBank.DataBinding;
using BrineLorDoc.CommonBank.Document;
using BrineLorDoc.CommonBank.Document.UI;
using BrineLorDoc.CommonBank.Helpers;
using BrineLorDoc.CommonBank.View;
using ZvitClientInterface;
using ZvitData;
using ZvitData.Documents;
using EvreTix;
using EvreTix.API;
using EvreTix.Cls;
using EvreTix.galsarix;
using EvreTix.frm;
using ZvitInterface;
using V = Infragistics.Win.UltraWinGrid.Value;


namespace BrineLorDoc.AccOpenClose
{
    public partial class UCAccOpenClose : UserControl, ITabUserControl2, INavParamsProp, IUCGalsaRixMain5
    {
        //переключчик відображення таблиць Rst (замість всіх DataSet)
        enum View { Year = 0, Rst }

        /// <summary>
        /// Данные для поиска. В случае "Открыт/Закрыт" таблицы 2.1 и 2.3
        /// </summary>
        private class RstPropsData : GalsaRixPropData
        {
            public long CardCode;
            /// <summary>
            /// The constructor leaves this unset, so it is null until a caller assigns a table.
            /// </summary>
            public DataTable Data;
            public RstPropsData():base()
            {
                // The base constructor runs first, so this assignment replaces any kind it sets.
                // The kind tags this search data as belonging to the account opening/closing
                // monitor.
                _Kind = DocPropKind.AccOpenClose;
            }
        }
    }
}
