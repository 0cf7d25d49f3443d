/*
 * Bundles an Excel export's inputs in one object: seek parameters, document interface, record
 * count, column headers, file name, plus an exception field.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ZvitDocFlowInterface.Rst.V2;
using ZvitInterface.RTFDoc;

namespace ZvitDocFlowGUI.Rst.V2;
internal class ExportExcelPrms
{
	public DFDocSeekRstParams SeekParams;

	public IDFDocsV2 DocFlowIface;

	public int RecCount;

	public List<RstColumnHeader> ColHeaders;

	public string FileName;

	public Exception Ex;
}
