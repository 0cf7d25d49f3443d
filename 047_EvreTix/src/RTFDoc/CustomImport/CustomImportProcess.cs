/*
 * Declares an import callback taking file parameters, a protocol builder, progress and key-value
 * options.
 */
using System.Collections.Generic;
using System.Text;

namespace EvreTix.RTFDoc.CustomImport
{
    public delegate void CustomImportProcess(List<ImportFilesParameters> parameters, StringBuilder importProto, ZvitInterface.IProgressParam prgsParam, List<KeyValuePair<string, string>> voPar);
}
