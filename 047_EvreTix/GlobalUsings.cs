// The client's files name the session state as Client.Globals beside a using line of ZvitClientInterface alone;
// this alias makes that name ZvitClientInterface.Client for the whole assembly.
global using Client = ZvitClientInterface.Client;
// The register's files name the filter conditions as RstCommon.ConditionType beside a using line of ZvitInterface alone;
// this alias makes that name ZvitInterface.RstCommon for the whole assembly.
global using RstCommon = ZvitInterface.RstCommon;
