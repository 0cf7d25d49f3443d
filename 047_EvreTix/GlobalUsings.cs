// The client's files name the session state as Client.Globals beside a using line of ZvitClientInterface alone;
// this alias makes that name ZvitClientInterface.Client for the whole assembly.
global using Client = ZvitClientInterface.Client;
// The register's files name the filter conditions as RstCommon.ConditionType beside a using line of ZvitInterface alone;
// this alias makes that name ZvitInterface.RstCommon for the whole assembly.
global using RstCommon = ZvitInterface.RstCommon;
// The register's files name the VAT kinds as Const.VATKind beside a using line of ZvitShared alone;
// this alias makes that name ZvitShared.Const for the whole assembly.
global using Const = ZvitShared.Const;
// The journal of the automatic processing and the licence information name the document flow's parameters as
// IDFDocParams beside no using line of ZvitInterface.DocFlow; this alias makes that name ZvitInterface.DocFlow's.
global using IDFDocParams = ZvitInterface.DocFlow.IDFDocParams;
// The document core names the texts of the monthly personification as MonthPers beside using lines of both ZvitData
// (whose data set has that name too, always written in full there) and EvreTix.Properties; this alias makes the
// name the texts' for the whole assembly.
global using MonthPers = EvreTix.Properties.MonthPers;
// The primary document's view names the document's property tabs as DocProps.ITabPropsDocEditAdapter beside a using line
// of EvreTix.Doc alone; this alias makes that name EvreTix.Doc.DocProps for the whole assembly.
global using DocProps = EvreTix.Doc.DocProps;
// The document editors name the card's send state (DocSendStt) also as DocSendState and DocSendStatus beside a using
// line of ZvitInterface alone (UCDocEdit's "present for sending", UCDocMain2's "not saved"); these aliases make both
// names DocSendStt for the whole assembly.
global using DocSendState = ZvitInterface.DocSendStt;
global using DocSendStatus = ZvitInterface.DocSendStt;
// The document import names the restore of the earlier program's backups as ZvbRestore beside no using line of
// ZvitClientInterface.BakZvb (the backup tab names it in full); this alias makes that name the class's.
global using ZvbRestore = ZvitClientInterface.BakZvb.ZvbRestore;
// The joint report's register and its migration name the register's row as GalsaRixDataSet and DocRow (the names of its
// ModDate, Notes and Checked columns); these aliases make them the row type that the register binds.
global using GalsaRixDataSet = ZvitInterface.Esv1DfRstReport;
global using DocRow = ZvitInterface.Esv1DfRstReportLevel2;

// The client's files name their texts as Resources beside using lines of both EvreTix.Properties and the grid's
// namespace (whose Resources are the grid's own texts, always written in full there); this alias makes the name the
// texts' for the whole assembly.
global using Resources = EvreTix.Properties.Resources;
