// The corporate mail filter names the licence and crypto library's types as ExeCryptor.IProtect and
// UniCrypt.VerificationOfSignatures beside a using line of ZvitInterface alone; these aliases make those names
// ZvitInterface's for the whole assembly.
global using ExeCryptor = ZvitInterface.ExeCryptor;
global using UniCrypt = ZvitInterface.UniCrypt;
// RtfDocManagerShared takes IRTFs.GetSDocType's answer as RTFDocType: the document kinds are SDoc's.
global using RTFDocType = ZvitInterface.SDoc;
