using System.Data;
using ZvitInterface;

namespace ZvitClientInterface.Interop1C
{
    /// <summary>
    /// The link of the client with the 1C accounting program, as the main window hands it to the
    /// subsystems: loading the values of a report from 1C and showing where a cell's value came from.
    /// </summary>
    public interface IInterop1C
    {
        /// <summary>True when 1C is installed and linked, so its commands are offered.</summary>
        bool Available { get; }

        /// <summary>Fills the document from 1C; false when nothing was loaded.</summary>
        bool LoadDocument(ZDocumentImplData docData, DataTable addInfo = null);

        /// <summary>Loads the document from 1C again over its present values.</summary>
        bool ReloadDocument(ZDocumentImplData docData);

        /// <summary>The entries of 1C that make up the value of the report's cell.</summary>
        IZvit1CRepDetails ShowRepCellDetails(long cardCode, string reportCell, int line);

        /// <summary>Passes the document of the card (of its kind) to 1C; false when 1C did not take it.</summary>
        bool ExportDocument(long cardCode, SDoc docType);

        /// <summary>Opens a group of loads that share one session of 1C.</summary>
        void BeginRepGroup();

        /// <summary>Closes the group of loads opened by <see cref="BeginRepGroup"/>.</summary>
        void EndRepGroup();
    }
}
