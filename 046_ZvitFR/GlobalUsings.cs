// The client's files name the session state as Client.Globals beside a using line of ZvitClientInterface alone;
// this alias makes that name ZvitClientInterface.Client for the whole assembly.
global using Client = ZvitClientInterface.Client;
