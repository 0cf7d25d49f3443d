using Common.UI;
using Infragistics.Win.UltraWinEditors;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitData;
using EvreTix;
using EvreTix.galsarix;
using ZvitInterface;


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
