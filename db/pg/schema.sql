-- The database of the server's PostgreSQL data layer (ZvitServerDataPg), in its plainest working form:
-- the tables and columns that the layer's SQL reads and writes. Keys come from the sequences
-- GEN_<TABLE>_ID, as the layer's UpdatePrepare and ZvData.DB.Update draw them.
-- Names are unquoted, so PostgreSQL keeps them in lower case, as the layer's unquoted SQL reads them.

-- Organisations (the columns of ZvitData's OrgDS.ORG, which the layer fills and writes back).
CREATE TABLE ORG (
  CODE bigint PRIMARY KEY,
  IDSPR double precision,
  FIRM double precision,
  EDRPOU varchar,
  SHORTNAME varchar,
  NAME varchar,
  SHORTLAT varchar,
  JUR integer,
  DELETED integer,
  REGTAXNUM varchar,
  INDTAXNUM varchar,
  CODENDS varchar,
  TAXINSPNUM varchar,
  OLDTAXINSP double precision,
  GOVREG double precision,
  GOVREGNUM varchar,
  PROPERTY integer,
  ORGLEGAL bigint,
  ACTIVITY double precision,
  SUBORD varchar,
  HIGHEREDRPOU varchar,
  FINANC double precision,
  ADMIN varchar,
  STATFUND numeric,
  ENTQTY varchar,
  INSURNUM varchar,
  INSURFNDNUM varchar,
  ISSUES double precision,
  WATER varchar,
  UNEMPNUM varchar,
  KOATYY varchar,
  LEADINDTAX varchar,
  LEADFIO varchar,
  LEADTELW varchar,
  LEADTELH varchar,
  LEADTELADD varchar,
  CHIEFACCINDTAX varchar,
  CHIEFACCFIO varchar,
  CHIEFACCTELW varchar,
  CHIEFACCTELH varchar,
  CHIEFACCTELADD varchar,
  INSURFNDACCNUM varchar,
  KEY varchar,
  FORMPART double precision,
  OKONX double precision,
  NOTPR integer,
  PLATPHISPRED integer,
  PLATPHISSOVM integer,
  PLATSP integer,
  PLATSG1 integer,
  PLATSG2 integer,
  NOTPLATNDS integer,
  MONTHNDS integer,
  KVARTNDS integer,
  PLATMM integer,
  PLATT integer,
  PLATEN integer,
  DEFREKV1 integer,
  DEFREKV2 integer,
  IDFOLDER double precision,
  TAXER varchar,
  NOTES varchar,
  REGION double precision,
  NUM double precision,
  KVK varchar,
  KTVK varchar,
  DKUD varchar,
  LEADPOS varchar,
  CHIEFACCPOS varchar,
  GOVPART varchar,
  KVED double precision,
  SECRET integer,
  IND_N double precision,
  KAZ integer,
  NAUKA double precision,
  PRIKAZ varchar,
  PROW numeric,
  REG integer,
  REGN varchar,
  SECR integer,
  SOB1 varchar,
  STRAT integer,
  UPR varchar,
  MPDEP varchar,
  MPDIR varchar,
  MPBRANCH varchar,
  DKU varchar,
  ORGSTATUS varchar,
  ZVITCATEGORY varchar,
  FULLADDRES varchar,
  KMPLCODE double precision,
  DEPT varchar,
  KNTYPE integer,
  STATUTE bytea,
  AVENUMBERS double precision,
  FILENAMESTATUTE varchar,
  SRK integer,
  HIGHERDEPT varchar,
  FREE double precision,
  CODE_HBMPDEP double precision,
  CODE_HBMPDIR double precision,
  CODE_HBMPBRANCH double precision,
  FLAGTRANSM double precision,
  CONTRSIGN integer,
  DUMMY_CODE double precision,
  GOVREGNAME varchar,
  PROPERTYNAME varchar,
  ORGLEGALNAME varchar,
  ACTIVITYNAME varchar,
  FINANCNAME varchar,
  KVKNAME varchar,
  KTVKNAME varchar,
  ADMINNAME varchar,
  TAXINSPNAME varchar,
  KVEDNAME varchar,
  ISSUENAME varchar,
  TCDNUM varchar,
  DCZNUM varchar,
  CATPLATNUM smallint,
  OSONUM bigint,
  PFUDEPT varchar,
  PFUPILG integer,
  PFUNUM varchar,
  TCDNAME varchar,
  DCZNAME varchar,
  PFUNAME varchar,
  PLATNAME varchar,
  OSONAME varchar,
  PFURESP bigint,
  KVEDNUM varchar,
  TAXINSP integer,
  ORGLEGALNUM integer,
  FSSNUM varchar,
  FSSNAME varchar,
  KOATUUNAME varchar,
  PFUOTVINN varchar,
  PFUOTVFIO varchar,
  TAXINSPEDRPOU varchar,
  IMGPREDSTAMP bytea,
  IMGBUHSIGN bytea,
  IMGDIRSIGN bytea,
  BROSPNUM varchar,
  MULTISEND smallint,
  ORG_TYPE_TELDANEX integer,
  PROF_RISK_PCT double precision,
  PROF_RISK varchar,
  MAINORGSEND smallint,
  MAINORGMAIL integer,
  MAINORGXCHGSERT varchar,
  DEPTPDR varchar,
  CHILDORGSEND smallint,
  BANKFINID varchar,
  ISGOVORG integer,
  GOVTYPE integer,
  GOVDEPT varchar,
  USESDOMAIL integer,
  PROCPTAX integer,
  DCZADR varchar,
  USESHORTCURRENCY smallint,
  HIGHERORGNAME varchar,
  ISDEPT integer,
  BANKFINTYPE smallint,
  PFUOGU varchar,
  PFUOGUNAME varchar,
  RESIDENT smallint,
  VUPL_ZP1 integer,
  VUPL_ZP2 integer,
  TAXINSPNUMFIN varchar,
  TAXINSPNAMEFIN varchar,
  PRINTIMGSIGN smallint,
  DFCHECK smallint,
  INDFOP integer,
  ORGMAIN bigint,
  MAINORGSHORTNAME varchar,
  MFOFSS integer,
  ACCFSS varchar,
  NNSIGNERCHECK smallint,
  AUTOEXPORTPDF smallint DEFAULT 0,
  PDFEXPPATH varchar,
  PDFEXPORTINTERVAL smallint,
  IMGNNSTAMP bytea,
  IMGNNSTAMPBZ bytea,
  IMGBUHSIGNBZ bytea,
  IMGDIRSIGNBZ bytea,
  IMGPREDSTAMPBZ bytea,
  BINARIZEIMG smallint,
  CDOCCNTUSR smallint,
  ACCNUM_NDS varchar,
  REGLIMITHIDE smallint,
  SINGLETAX_GRP integer,
  FSSTVPNUM varchar,
  USE_MAIN_NAME smallint,
  EXCISESPOILERHIDE smallint,
  ACCNUM integer,
  ACTUALPACT smallint,
  ACTUALREPORT smallint,
  ALLOWGRPREJECT smallint,
  APTHRD smallint,
  ARCHIVEPATH varchar,
  ARCHIVEPER smallint,
  ARCHIVESAVE integer,
  CHILDCOUNT integer,
  DFDENIED smallint,
  DFINVITESHOWN smallint,
  DFINVITETASK smallint,
  DRAGMET varchar,
  EXPNUM integer,
  KISE varchar,
  KVKMB varchar,
  LASTFOLDER integer,
  LOWEDKPRIORITY smallint,
  LPERTYPE smallint,
  MOBISIGN smallint,
  NNSWITCHIT smallint,
  NNSWITCHRT smallint,
  PFUOTV smallint,
  PLATNUM integer,
  REQACCOUNTANT integer,
  REQSEALCOMPANY integer,
  ROWCNTRNN integer,
  RTFTMPLAUTOIMP smallint,
  SEND_EDC_INFO smallint,
  SEND_PARTNER_IFREG smallint,
  SENDPFUTODPS smallint,
  SIGNBUH smallint,
  SIGNKEYTYPE integer,
  SIGNPRED smallint,
  SINGLETAX integer,
  STATCD varchar,
  SYNC smallint,
  FLAGS integer,
  DATA bytea,
  ALLOWSWINEDUSRCONF varchar,
  PRINTIMGSTAMP smallint,
  RTFSIGNERCHECK integer,
  SIGNSTAMPSTRONG smallint,
  FSSUACCNUM varchar,
  FSSUNUM varchar,
  FSSUACC varchar,
  FSSUMFO integer,
  FSSUBANKNAME varchar,
  FSSUNAME varchar,
  EXCISENUM varchar,
  EXCISENAME varchar,
  LEADLASTNAME varchar,
  LEADNAME varchar,
  LEADPATRONYM varchar,
  CHIEFACCLASTNAME varchar,
  CHIEFACCNAME varchar,
  CHIEFACCPATRONYM varchar,
  RROSIGNERCHECK integer,
  PRINTNAMEPARTNER smallint,
  ISRATEVAT smallint,
  ISRATEEXCISE smallint,
  RATEVAT varchar,
  RATEEXCISE varchar,
  LEI varchar,
  IMGCOMPLOGO bytea,
  IMGCOMPLOGOBASE64 bytea,
  KS integer,
  ACTSONBASIS varchar,
  KATOTTG varchar,
  KATOTTGNAME varchar,
  OZNKODIF smallint,
  OZNKOAT smallint,
  USEUSERIMAGES smallint,
  -- The dates of the tax and state registrations and of the activity's start (OrgDS.ORG).
  REGTAXDATE timestamp,
  GETTAXDATE timestamp,
  GOVREGDATE timestamp,
  DATEBEG timestamp
);
CREATE SEQUENCE GEN_ORG_ID;
-- The organisation's addresses (OrgDS.ORGADR, read with its card by IOrgData.GetOrgByCode; the card's save checks that
-- one legal address, JUR 1, has its postal code and street): the stored columns of the data set's table.
CREATE TABLE ORGADR (
  CODE bigint PRIMARY KEY,
  ORG bigint,
  COUNTRY integer,
  JUR smallint,
  REGION integer,
  LOCALITY integer,
  STREET integer,
  STREETCAT integer,
  ZIP varchar,
  STREETNAME varchar,
  BUILDNUM varchar,
  BUILDLETTER varchar,
  CORPSNUM varchar,
  APARTNUM varchar,
  APARTTYPE integer,
  CITYTYPE varchar,
  EMAIL varchar,
  FULLORGADR varchar
);
CREATE SEQUENCE GEN_ORGADR_ID;
-- The organisation's bank accounts (OrgDS.ORGBNK: its card's Банківські рахунки): the account's number, its type,
-- currency and bank by their books' NUM, as the card's editor picks them and IZvitSprData.GetDictionaryORGBNK joins them
-- (BANK the bank's MFO, HBBANK.NUM); the books of the currencies and the accounts' types (HBCURRENCY, HBACCTYPE).
CREATE TABLE ORGBNK (
  CODE bigint PRIMARY KEY,
  ORG bigint,
  MAIN smallint,
  ACCTYPE integer,
  BANK varchar(20),
  CURRENCY integer,
  ACCNUM varchar(50)
);
CREATE SEQUENCE GEN_ORGBNK_ID;
-- The organisation's connection to the SIUR service and its login to the reports' sending service, as Параметри
-- організації saves them (IOrg.SetOrgSIURPrm, SetOrgSEVOVVPrm).
CREATE TABLE ORGSIURPRM (
  IDORG bigint PRIMARY KEY,
  ISUSESIUR smallint,
  ADRRSRW varchar(250),
  PORT integer,
  LOGIN varchar(250),
  PWD varchar(250),
  ISAUTOLOAD smallint,
  LOADTIME timestamp
);
CREATE TABLE ORGSEVOVVPRM (
  IDORG bigint PRIMARY KEY,
  LOGIN varchar(250),
  PASSW varchar(250),
  ENABLEPRM integer
);
CREATE TABLE HBCURRENCY (
  CODE serial PRIMARY KEY,
  NUM integer,
  NAME varchar(250)
);
CREATE TABLE HBACCTYPE (
  CODE serial PRIMARY KEY,
  NUM integer,
  NAME varchar(250)
);
-- The countries' book that the addresses' COUNTRY names (NUM the country's numeric code); a new address defaults to
-- Ukraine (IRefBook.GetUkraineCode).
CREATE TABLE HBCOUNTRY (
  CODE integer PRIMARY KEY,
  NUM integer,
  NAME varchar
);
INSERT INTO HBCOUNTRY (CODE, NUM, NAME) VALUES (804, 804, 'УКРАЇНА');

-- Links of an organisation to its subordinate ones.
CREATE TABLE ABLINKS (
  IDPARENT bigint NOT NULL,
  IDCHILD bigint NOT NULL,
  PRIMARY KEY (IDPARENT, IDCHILD)
);

-- Users, their work groups and their organisations.
CREATE TABLE WORKGROUPS (
  CODE bigint PRIMARY KEY,
  NAME varchar,
  IDPARENT bigint
);
CREATE SEQUENCE GEN_WORKGROUPS_ID;

CREATE TABLE IUSER (
  RCD bigint PRIMARY KEY,
  CD bigint,
  NAME varchar,
  FIO varchar,
  IDWG bigint REFERENCES WORKGROUPS (CODE),
  VALUE varchar,
  PASSWD varchar,
  -- The user card's flags (ManageUsersDS.IUser blocked, LIMITACCESS): 1 when blocked / kept from others' documents.
  BLOCKED smallint,
  LIMITACCESS smallint
);
CREATE SEQUENCE GEN_IUSER_ID;
-- The administrator's account that the data layers' CreateUserAdm makes (RCD 0, no password).
INSERT INTO IUSER (RCD, CD, NAME) VALUES (0, 0, 'Admin');

CREATE TABLE IUSERORG (
  IDIUSER bigint NOT NULL,
  IDORG bigint NOT NULL,
  PRIMARY KEY (IDIUSER, IDORG)
);

-- Roles, the roles of a user (over all organisations and in one organisation), what a role may open.
CREATE TABLE ROLES (
  CODE integer PRIMARY KEY,
  NAME varchar,
  ROLECOMMENT varchar,
  AUTOBLOCKNEWFORM smallint
);
CREATE SEQUENCE GEN_ROLES_ID;
CREATE VIEW VW_ROLE AS SELECT CODE, NAME FROM ROLES;

CREATE TABLE RELATIONS_ROLEUSER (
  IDUSER bigint NOT NULL,
  IDROLE integer NOT NULL,
  PRIMARY KEY (IDUSER, IDROLE)
);
-- The administrators' role (User.RoleAdministratorID; named as the administration's screens mark it) and Admin in it.
INSERT INTO ROLES (CODE, NAME) VALUES (1000000001, ' Адміністратор');
INSERT INTO RELATIONS_ROLEUSER (IDUSER, IDROLE) VALUES (0, 1000000001);

-- The work groups a role holds (ManageRolesData.MoveGroupToRole).
CREATE TABLE RELATIONS_ROLEGROUP (
  IDROLE integer NOT NULL,
  IDGROUP bigint NOT NULL,
  PRIMARY KEY (IDROLE, IDGROUP)
);

-- A role's nodes of the organisations' tree (ManageRolesData.SaveOrgTreeNode, KIND 0) and of its unused
-- organisations (SaveUnusedOrgsNode, KIND 1): the organisation and the subsystem ticked under it.
CREATE TABLE ROLEORGNODE (
  IDROLE integer NOT NULL,
  IDORG bigint NOT NULL,
  IDUNIT bigint NOT NULL,
  KIND smallint NOT NULL,
  PRIMARY KEY (IDROLE, IDORG, IDUNIT, KIND)
);

CREATE TABLE REL_USER_ROLE_ORG (
  IDUSER bigint NOT NULL,
  IDROLE integer NOT NULL,
  IDORG bigint NOT NULL,
  PRIMARY KEY (IDUSER, IDROLE, IDORG)
);

-- The subsystems a role bans, and a role's settings in a subsystem (the SettingsType IDST with its value IDSV; without
-- IDST, the organisations the setting hides).
CREATE TABLE REL_ROLE_SUBSYSTEM (
  IDROLE integer NOT NULL,
  SUBSYSTEM integer NOT NULL,
  PRIMARY KEY (IDROLE, SUBSYSTEM)
);

CREATE TABLE ROLESUBSYSTEM_SETTINGS (
  IDROLE integer NOT NULL,
  IDSUBSYSTEM integer NOT NULL,
  IDSV bigint NOT NULL,
  IDST integer
);

-- A role's restrictions of the forms (the roles' editor's blanks): the form's CHARCODE and an RDRestrictionKind.
CREATE TABLE ROLEBLANK (
  IDROLE integer NOT NULL,
  CHARCODE varchar(20) NOT NULL,
  RESTRICTKIND smallint
);

-- Modules of an organisation (EDRPOU and department) that a role may open.
CREATE TABLE ROLEACCESS (
  IDROLE integer NOT NULL,
  EDRPOUDEPT_ORG varchar(14) NOT NULL,
  IDMODULE varchar(50) NOT NULL
);

-- A role's access to the templates of contracts.
CREATE TABLE DOGTMPLACCESS (
  IDROLE integer NOT NULL,
  ACCESS integer
);

-- Server-wide options: NPT, whether a user is told of an authorisation request; CODE, the highest version of the
-- earlier program (MIVENO) that the new-organisation wizard names (IPayBackupMgr.GetLastMivenoVer).
CREATE TABLE KCPFR (
  NPT integer,
  CODE integer
);
INSERT INTO KCPFR (NPT) VALUES (0);

-- Reference book of an organisation's departments, each under the one of DEPCODE (none at the top); a row added
-- without a key takes the next one.
CREATE SEQUENCE GEN_HBDEPART_ID;
CREATE TABLE HBDEPART (
  CODE bigint PRIMARY KEY DEFAULT nextval('GEN_HBDEPART_ID'),
  DEPCODE bigint,
  IDORG bigint NOT NULL,
  NUM varchar(20) NOT NULL,
  "name" varchar,
  "comment" varchar,
  -- the department's account of expenses (book 435), which the personal account's department picker takes (0: none)
  SCHET integer DEFAULT 0
);

-- Files for signing: an organisation's folders, the packages (SIGNFILE_M), their files (SIGNFILE_D) in a
-- state (SIGNFILE_STATE), and the operations on a package.
CREATE TABLE SIGNFILE_FOLDER (
  CODE bigserial PRIMARY KEY,
  IDORG bigint NOT NULL,
  IDPARENT bigint REFERENCES SIGNFILE_FOLDER (CODE),
  FOLDERNAME varchar
);

CREATE TABLE SIGNFILE_STATE (
  SIGNFILE_STATE_ID integer PRIMARY KEY,
  STATENAME varchar
);

CREATE TABLE SIGNFILE_M (
  SIGNFILE_M_ID serial PRIMARY KEY,
  IDORG bigint NOT NULL,
  NAME varchar,
  LOADDATE timestamp,
  UN_NAME_ID varchar(40),
  FOLDER_CODE bigint REFERENCES SIGNFILE_FOLDER (CODE),
  PACKAGENAME varchar
);

CREATE TABLE SIGNFILE_D (
  SIGNFILE_D_ID serial PRIMARY KEY,
  SIGNFILE_M_ID integer NOT NULL REFERENCES SIGNFILE_M (SIGNFILE_M_ID) ON DELETE CASCADE,
  FILENAME varchar,
  FILEDATA bytea,
  STATE_ID integer
);

-- The marks of what a user has not read yet: a document (DOCTYPE 1, DOCID the card), an operation on files for
-- signing (8, DOCID the operation), ...; the registers count them and a deleted document drops its marks.
CREATE TABLE CARDUREAD2 (
  DOCID bigint NOT NULL,
  DOCTYPE integer NOT NULL,
  USR bigint NOT NULL
);

-- The operations on a package of files for signing (its sending, receipt, ...: MESS_OP, with a text), by the
-- package's GUID; a user's unread ones are marked in CARDDOCUREAD (DOCTYPE 8).
CREATE TABLE SIGNFILE_OPER (
  OPER_ID serial PRIMARY KEY,
  SIGNFILE_M_ID integer NOT NULL REFERENCES SIGNFILE_M (SIGNFILE_M_ID) ON DELETE CASCADE,
  GUID_NAME varchar(40),
  MESS_OP integer,
  TEXT_OP varchar
);

-- The same marks of what a user has not read, as the registers of documents and the files for signing read them.
CREATE TABLE CARDDOCUREAD (
  DOCID bigint NOT NULL,
  DOCTYPE integer NOT NULL,
  USR bigint NOT NULL
);

-- A file's detached signatures (.p7s), as the files for signing (SignFile.AddP7S) keep them, any number a file.
CREATE TABLE SIGNFILE_P7S (
  CODE serial PRIMARY KEY,
  SIGNFILE_D_ID integer NOT NULL REFERENCES SIGNFILE_D (SIGNFILE_D_ID) ON DELETE CASCADE,
  SIGNDATA bytea
);
-- An organisation's signing sets by area (ISignSettings, ZvitServerData.ISignSettingsData): a row for each signer of a
-- stage (NUM) of an area (HBSIGNSCODE, the ZFormPartSubSys), the stage's role CMPLSIGNERCODE (the DocSignState), POS
-- the order the rows were written.
CREATE TABLE SIGNSETTINGS (
  IDORG bigint,
  POS integer,
  HBSIGNSCODE integer,
  HBSIGNSNAME varchar(250),
  NUM integer,
  CMPLSIGNERCODE integer,
  CMPLSIGNERNAME varchar(250),
  ENABLED integer,
  SIGNERDRFO varchar(20),
  SIGNERNAME varchar(250),
  SIGNERDEPT varchar(250),
  CMPLCERTNAME varchar(250),
  SIGNLEVEL varchar(20)
);

-- The signing rules of an organisation's primary documents (IRTFSignSettings, ZvitServerData.ISignsMatrixData): a rule
-- (HBSIGNSMATRIX: ROUTE 0 all, 1 incoming, 2 outgoing documents), its steps in order (HBORGSIGNSMATRIX, SIGNERCODE the
-- DocSignState) with their signers (HBSIGNSDRFOMATRIX), its conditions by partner, tag, document kind, template's char
-- code and sum (HBMATRIXPARTNER, HBMATRIXTAG, HBMATRIXDOCTYPE, HBMATRIXCHARCODE, HBMATRIXSUM) and its responsible
-- persons (HBMATRIXPERSON). Keys from GEN_HBSIGNSMATRIX_ID.
CREATE SEQUENCE GEN_HBSIGNSMATRIX_ID;
CREATE TABLE HBSIGNSMATRIX (
  CODE bigint PRIMARY KEY,
  ORG bigint,
  NAME varchar(100),
  PRIORITY integer,
  ROUTE integer,
  USEAUTO integer,
  AUTOSIGN integer,
  AUTOVISA integer
);
CREATE TABLE HBORGSIGNSMATRIX (
  CODE bigint PRIMARY KEY,
  MATRIXCODE bigint,
  SIGNERCODE integer,
  NAME varchar(250)
);
CREATE TABLE HBSIGNSDRFOMATRIX (
  CODE bigint PRIMARY KEY,
  ORGSIGNSMATRIXCODE bigint,
  SIGNERDRFO varchar(20),
  SIGNERNAME varchar(250),
  EMAIL varchar(250),
  SENDEMAIL smallint
);
CREATE TABLE HBMATRIXPARTNER (
  CODE bigint PRIMARY KEY,
  MATRIXCODE bigint,
  EDRPOU varchar(20),
  NAME varchar(250)
);
CREATE TABLE HBMATRIXTAG (
  CODE bigint PRIMARY KEY,
  MATRIXCODE bigint,
  ID integer,
  TAG varchar(250),
  NAME varchar(250)
);
CREATE TABLE HBMATRIXDOCTYPE (
  CODE bigint PRIMARY KEY,
  MATRIXCODE bigint,
  DOCTYPE integer,
  NUM varchar(50),
  NAME varchar(250)
);
CREATE TABLE HBMATRIXCHARCODE (
  CODE bigint PRIMARY KEY,
  MATRIXCODE bigint,
  CHARCODE varchar(50)
);
CREATE TABLE HBMATRIXSUM (
  CODE bigint PRIMARY KEY,
  MATRIXCODE bigint,
  MINSUM numeric(18,2),
  MAXSUM numeric(18,2)
);
CREATE TABLE HBMATRIXPERSON (
  CODE bigint PRIMARY KEY,
  MATRIXCODE bigint,
  DRFO varchar(20),
  NAME varchar(250)
);

-- Documents: the forms (FORM), an organisation's documents of a form and period (CARD, EXDOCID the id of a
-- document exchanged with another system), the numbers of a form's documents (REPCODE).
CREATE TABLE FORM (
  CODE integer PRIMARY KEY,
  CHARCODE varchar(20),
  NAME varchar
);

CREATE TABLE REPCODE (
  CODE bigint PRIMARY KEY,
  NUM varchar
);

CREATE TABLE CARD (
  CODE bigserial PRIMARY KEY,
  IDORG bigint NOT NULL,
  EDRPOU varchar,
  PERTYPE integer,
  PERDATE timestamp,
  FORM integer REFERENCES FORM (CODE),
  CARDYEAR integer,
  STATUS integer,
  UM integer,
  CRTDATE timestamp,
  CRTUSER integer,
  MODDATE timestamp,
  MODUSER integer,
  FLAGS integer,
  IDREPCODE bigint,
  NINPER integer,
  NINPERU integer,
  DPACD varchar,
  ISSUM integer,
  DATEBEG timestamp,
  DATEEND timestamp,
  DATECHANGED timestamp,
  IDPARENT bigint,
  DOCID varchar(40),
  CTRLSUM double precision,
  MOVETYPE integer,
  CONSOLED integer,
  INTRASH integer,
  PACKPRNT integer,
  GRPID varchar,
  PORTALCODE integer,
  SENDSTT integer DEFAULT 0,
  DELETED integer,
  EXDOCID varchar(100)
);

-- The journal of the operations on a document: the file sent or received, the kind of operation (receipts
-- are 6, 7 and 8), when and by whom.
CREATE TABLE CARDJOURNALOPER (
  CODE bigserial PRIMARY KEY,
  CARDCODE bigint NOT NULL REFERENCES CARD (CODE) ON DELETE CASCADE,
  FILENAME varchar(255),
  OPERTYPE integer,
  OPERDATE timestamp,
  USERNAME varchar,
  KVTNUM integer,
  STATUS integer,
  RCVTYPE integer
);

-- The signing register of a document (IReps.GetDocumentSigningData, RepDS.DOCSIGN): each file of the card to sign,
-- its signed data (SIGNFILE), the signatures made (SIGNNUM) and its state.
CREATE TABLE IF NOT EXISTS DOCSIGN (
  CODE bigserial PRIMARY KEY,
  CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE,
  FILENAME varchar(255),
  FILETYPE integer,
  GOVFILENM varchar(255),
  SIGNFILE bytea,
  SIGNNUM integer,
  STATE numeric,
  TSPOCSP integer,
  SIGNTYPE integer,
  HREFWASSEND integer
);

-- Consolidation setups (IReps.SaveConsProp, the register's GetConsRst, GetConsProp): CPID the setup's Guid, the
-- organisation and user that saved it, its name and group, whether it is a template (TMPL 1), the period it is for,
-- when it was made and last run, and the whole setup (its forms with their sections, filters and sort, its
-- organisations, source periods, script) serialized in DATA. CONSPROPDOC: the documents a setup's runs made.
CREATE SEQUENCE GEN_CONSPROP_ID;
CREATE TABLE CONSPROP (
  CODE bigint PRIMARY KEY DEFAULT nextval('GEN_CONSPROP_ID'),
  CPID varchar(36) NOT NULL UNIQUE,
  IDORG bigint,
  IDUSER bigint,
  NAME varchar,
  GROUPNAME varchar,
  TMPL integer,
  PERTYPE integer,
  PERDATE timestamp,
  CRTDATE timestamp,
  LASTCONSDATE timestamp,
  DATA bytea
);

CREATE TABLE CONSPROPDOC (
  IDPROP bigint NOT NULL REFERENCES CONSPROP (CODE) ON DELETE CASCADE,
  CARDCODE bigint NOT NULL
);

-- A form's consolidation rules (IReps.GetConsRules/SetConsRules): a field (NAME) of the form's table TABNUM (0 the MAIN
-- table), whether it is consolidated (USED), by which function (FUNC, BlankConsFuncKind), its place in the default
-- sort (SORT).
CREATE TABLE CONSRULES (
  FORMCODE integer NOT NULL,
  NAME varchar NOT NULL,
  TABNUM smallint,
  USED smallint,
  FUNC smallint,
  SORT smallint
);

-- Corporate settings: CODE (CorpParamKind) beside its text value.
CREATE TABLE CORPPARAMS (
  CODE integer PRIMARY KEY,
  VAL varchar
);

-- The forms that an organisation's departments report (DEPTNUM: HBDEPART.NUM), and their terms by period.
CREATE TABLE CORPDEPTFORM (
  IDORG bigint NOT NULL,
  FORM integer NOT NULL,
  DEPTNUM varchar(20) NOT NULL
);

CREATE TABLE CORPDEPTTERM (
  IDORG bigint NOT NULL,
  FORM integer NOT NULL,
  PERTYPE integer,
  PERMON integer,
  TEMDAY integer,
  TERMMON integer
);

-- Reference book of goods: an organisation's groups, their goods, the units of measure.
CREATE SEQUENCE GEN_HBGOODSGRP_ID;
-- The documents' tags (ярлики): a tag's value and description, by its code (IReps.LoadHBTagValueAndDescription).
CREATE TABLE HBTAG (
  CODE integer PRIMARY KEY,
  TAGVALUE varchar,
  DESCRIPTION varchar
);

CREATE TABLE HBGOODSGRP (
  CODE bigint PRIMARY KEY DEFAULT nextval('GEN_HBGOODSGRP_ID'),
  IDORG bigint NOT NULL,
  NUM varchar(20),
  NAME varchar
);

CREATE SEQUENCE GEN_HBGOODS_ID;
CREATE TABLE HBGOODS (
  CODE bigint PRIMARY KEY DEFAULT nextval('GEN_HBGOODS_ID'),
  GRP bigint NOT NULL REFERENCES HBGOODSGRP (CODE) ON DELETE CASCADE,
  PRICE numeric(18, 2),
  NUM varchar(50),
  NAME varchar,
  NUMHBUMEASURE varchar(10),
  GOODSTYPE integer,
  CHARCODE varchar(20)
);

-- The tax inspections (the book hbtaxinsp of the organisation's and persons' cards and the wizard's registration page).
CREATE TABLE HBTAXINSP (
  NUM varchar(20) PRIMARY KEY,
  NAME varchar
);
-- One row of each book that the wizard requires a pick from (Довідники is licensed, so no screen of a fresh install adds one).
INSERT INTO HBTAXINSP (NUM, NAME) VALUES ('2650', 'ДПІ у Печерському районі м. Києва');

-- The books that the new organisation's wizard picks from (ZVITSPR.XML): the pension fund's offices, the payers'
-- categories (ORG.CATPLATNUM), the kinds of economic activity (ORG.KVED their CODE) and the KOATUU codes with their
-- KATOTTG ones.
CREATE TABLE HBPFU (
  NUM varchar(20) PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBPFU03 (
  NUM smallint PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBKVED (
  CODE serial PRIMARY KEY,
  NUM varchar(20),
  NAME varchar
);
CREATE TABLE HBKOATUU (
  NUM varchar(20) PRIMARY KEY,
  NAME varchar,
  NUM_COD varchar(20),
  NAME_COD varchar
);
INSERT INTO HBPFU (NUM, NAME) VALUES ('26500', 'Управління ПФУ в Печерському районі м. Києва');
INSERT INTO HBPFU03 (NUM, NAME) VALUES (5, 'Платник єдиного внеску');
INSERT INTO HBKVED (NUM, NAME) VALUES ('62.01', 'Комп''ютерне програмування');
INSERT INTO HBKOATUU (NUM, NAME, NUM_COD, NAME_COD) VALUES ('8000000000', 'м. Київ', 'UA80000000000093317', 'м. Київ');

CREATE TABLE HBUMEASURE (
  NUM varchar(10) PRIMARY KEY,
  NAME varchar,
  CHARCODE varchar(20)
);

-- Certificates of signers and their kinds of signature.
CREATE TABLE HB_SIGNTYPE (
  NUM varchar(10) PRIMARY KEY,
  NAME varchar
);

CREATE SEQUENCE GEN_CERTIF_ID;
CREATE TABLE CERTIF (
  CODE bigint PRIMARY KEY DEFAULT nextval('GEN_CERTIF_ID'),
  DRFO varchar(10),
  ISNAME varchar,
  SIGNLEVEL integer,
  EDRPOU varchar(10),
  SN varchar,
  SERIAL varchar,
  DTFROM timestamp,
  DTEND timestamp,
  FORSIGN integer,
  FORCRYPT integer
);

-- Root certificates of the certification centres added from a file: the certificate, the centre's number,
-- the owner, the key identifier, the owner's serial number, the period and when it was added.
CREATE SEQUENCE GEN_CERTROOT_ID;
CREATE TABLE CERTROOT (
  CODE bigint PRIMARY KEY DEFAULT nextval('GEN_CERTROOT_ID'),
  CERTDATA bytea,
  ACSKNUM integer,
  NAME varchar,
  SUBJKEYID varchar,
  USERSN varchar,
  DTBEG timestamp,
  DTEND timestamp,
  DTADD timestamp
);

-- The certification centres and their CMP servers, which the add of certificates from a secret key lists and asks
-- (IReps.GetKnedpNames, GetCmpServersAddresses).
CREATE TABLE KNEDP (
  ID integer PRIMARY KEY,
  CENTERNAME varchar,
  CMP_ADDR varchar,
  PORT integer
);

-- Postings of state bodies received by mail: the file of each (FILENAME, its bytes in DATA), its kind
-- (HBGOVPOSTINGTYPE) and the part of the reports it belongs to (PART).
CREATE TABLE PART (
  CODE integer PRIMARY KEY,
  NAME varchar
);

CREATE TABLE HBGOVPOSTINGTYPE (
  CODE integer PRIMARY KEY,
  NAME varchar
);

CREATE SEQUENCE GEN_GOVPOSTING_ID;
CREATE TABLE GOVPOSTING (
  CODE bigint PRIMARY KEY DEFAULT nextval('GEN_GOVPOSTING_ID'),
  FILENAME varchar(255) NOT NULL UNIQUE,
  IDORG bigint,
  PART integer,
  PTYPE integer,
  PDATE timestamp,
  RCVDATE timestamp,
  DATA bytea
);
-- Report templates (FastReport): the system templates, each of a subsystem (SUBSYSTEM, the number of
-- ZvitInterface.SubSystems), and the user templates made from them; TMPL holds the template's FRX as
-- the client stores it, STAN whether the template is in use.
CREATE TABLE FRSYSTMPL (
  CODE bigint PRIMARY KEY,
  CHARCODE varchar(50) NOT NULL,
  NAME varchar(250),
  SUBSYSTEM integer,
  STAN boolean DEFAULT true,
  CRTDATE timestamp,
  MODDATE timestamp,
  TMPL bytea
);
CREATE SEQUENCE GEN_FRSYSTMPL_ID;

CREATE TABLE FRUSERTMPL (
  CODE bigint PRIMARY KEY,
  CHARCODE varchar(50) NOT NULL,
  NAME varchar(250),
  SUBSYSTEM integer,
  STAN boolean DEFAULT true,
  CRTDATE timestamp,
  MODDATE timestamp,
  TMPL bytea
);
CREATE SEQUENCE GEN_FRUSERTMPL_ID;

-- Groups of RTF document templates: common (RDSYSGRP) and an organisation's own (RDUSERGRP), seen together
-- through VW_RDGRP, with the templates of each (RDSYSTMPL, RDUSERTMPL).
CREATE SEQUENCE GEN_RDSYSGRP_ID;
CREATE TABLE RDSYSGRP (
  CODE integer PRIMARY KEY,
  PARTCODE integer,
  NAME varchar,
  PARENTCODE integer
);

CREATE SEQUENCE GEN_RDUSERGRP_ID;
CREATE TABLE RDUSERGRP (
  CODE integer PRIMARY KEY,
  PARTCODE integer,
  NAME varchar,
  PARENTCODE integer,
  ORGCODE integer
);

CREATE VIEW VW_RDGRP AS
  SELECT CODE, PARTCODE, NAME, PARENTCODE, NULL::integer AS ORGCODE, 0 AS ISUSER FROM RDSYSGRP
  UNION ALL
  SELECT CODE, PARTCODE, NAME, PARENTCODE, ORGCODE, 1 AS ISUSER FROM RDUSERGRP;

CREATE TABLE RDSYSTMPL (
  CODE integer PRIMARY KEY,
  CHARCODE varchar(20),
  NAME varchar,
  PARTCODE integer,
  GRPCODE integer
);

CREATE TABLE RDUSERTMPL (
  CODE integer PRIMARY KEY,
  CHARCODE varchar(20),
  NAME varchar,
  PARTCODE integer,
  GRPCODE integer,
  ORGCODE integer,
  OWNEREDRPOU varchar(20),
  -- The template's group of RDTMPLGRP, its document type, its versions (0 the current one) and who may use it
  -- (GB_ACCESS 0 or 1 all, 2 the owner's EDRPOU only).
  IDGRP integer,
  SDOCTYPE integer,
  PCTTYPE integer,
  OPTYPE integer,
  GUID varchar(50),
  STATE smallint,
  COMMENT varchar,
  CRTUSER bigint,
  CRTDATE timestamp,
  MODUSER bigint,
  MODDATE timestamp,
  ARCH_VER integer DEFAULT 0,
  GB_ACCESS smallint,
  -- A template published to others (IRTFsDataMgr.GetTemplateParams looks for one not published).
  PUBLISHED smallint
);

-- The rows kept under a primary documents' template's GUID in TMPLSIGNMPL: the designer's save of a changed template,
-- which gives it a new GUID, deletes those of the old one (IRTFs.DeleteFromTMPLSIGNMPL).
CREATE TABLE TMPLSIGNMPL (
  GUID varchar(50)
);

-- The firm's default template of cancellation (IRTFTmpl.SetDefaultCancelTmpl, by the firm's EDRPOU): its char code and owner.
CREATE TABLE RDDEFCANCELTMPL (
  EDRPOU varchar(20) PRIMARY KEY,
  CHARCODE varchar(20),
  OWNEREDRPOU varchar(20)
);

-- The groups that the template choice shows as a tree: the common ones (no IDORG) and a firm's own.
CREATE TABLE RDTMPLGRP (
  CODE integer PRIMARY KEY,
  PARENT integer,
  NAME varchar,
  IDORG integer,
  EDRPOU varchar(20)
);

-- The installation's settings row; OLDUSERS above 0 means the roles of REL_USER_ROLE_ORG decide the access to
-- templates, else ACCESSTOFORMS does.
CREATE TABLE FIRM (
  CODE integer PRIMARY KEY,
  OLDUSERS integer
);

-- The templates a role may not use: in the older model by the document type (IDGROUP is SDOCTYPE + 30000), in
-- the newer by the template's CHARCODE.
CREATE TABLE ACCESSTOFORMS (
  IDORG integer,
  IDROLE integer,
  IDGROUP integer
);

-- ... and the role's restriction of a template (RESTRICTKIND) of a kind of documents (SDOC), as the role's page
-- of primary documents (RDAccess) saves them.
CREATE TABLE RDACCESS (
  IDROLE integer,
  CHARCODE varchar(20),
  ISSYSTMPL smallint,
  SDOC smallint,
  RESTRICTKIND smallint
);

-- Holidays of the reporting calendar: DBEG and DEND as day.month (every year) or day.month.year.
CREATE SEQUENCE GEN_CALHOLIDAY_ID;
CREATE TABLE CALHOLIDAY (
  CODE integer PRIMARY KEY DEFAULT nextval('GEN_CALHOLIDAY_ID'),
  NAME varchar,
  DBEG varchar(10),
  DEND varchar(10),
  REPLY integer,
  FRDAY integer
);

-- The document flow (ZvitDocFlowServer's registers): the register's card of a document beside its CARD,
-- the documents in the exchange, the partners and the two tax invoice tables, with the columns the
-- registers' queries read.
ALTER TABLE CARD ADD COLUMN IF NOT EXISTS DOCNAME varchar;
ALTER TABLE CARD ADD COLUMN IF NOT EXISTS LASTUPDATE timestamp;
ALTER TABLE CARD ADD COLUMN IF NOT EXISTS INTRASHDATE timestamp;
ALTER TABLE CARD ADD COLUMN IF NOT EXISTS EXPDATE timestamp;
ALTER TABLE CARD ADD COLUMN IF NOT EXISTS SIGNERNAME varchar;
ALTER TABLE CARD ADD COLUMN IF NOT EXISTS KVTSTT integer;
ALTER TABLE CARD ADD COLUMN IF NOT EXISTS NOTATION varchar;
-- The open document's note (IRepData.SaveCardNotesData).
ALTER TABLE CARD ADD COLUMN IF NOT EXISTS NOTES varchar;
-- The receiver a document was last sent to, its kind of address and the receiver (IRepData.SetDocReceiver: DocManager's sending).
ALTER TABLE CARD ADD COLUMN IF NOT EXISTS LRCVADDRTYP integer;
ALTER TABLE CARD ADD COLUMN IF NOT EXISTS LRCVRCVPAR varchar(20);
-- The state of the document's PDF's export (IReps.SetPdfExpStt: Надіслати PDF поштою).
ALTER TABLE CARD ADD COLUMN IF NOT EXISTS PDFEXPSTT integer;

CREATE TABLE RDCARD (
  CARDCODE bigint PRIMARY KEY REFERENCES CARD (CODE) ON DELETE CASCADE,
  IDORG bigint,
  ROUTE integer,
  SDOCTYPE integer,
  CHARCODE varchar(50),
  PARTCODE integer,
  DOCDATE timestamp,
  NUM varchar,
  DOGNUM varchar,
  DOCSUM double precision,
  SUMPDV double precision,
  SUMWITHOUTPDV double precision,
  PEDRPOU varchar,
  PNAME varchar,
  PDEPT varchar,
  PINDTAXNUM varchar,
  PSNDEDRPOU varchar,
  PSNDNAME varchar,
  CHECKCONTR integer,
  NEXTSIGNSTT integer,
  VO_NAME varchar,
  NUMRAH varchar,
  GUID varchar,
  OWNEREDRPOU varchar,
  TTN_NUM varchar,
  ISLASTVER integer
);
-- The side that signs a two-sided document first (SIDESIGN) and the firm's line in a many-sided document's route
-- (ROUTEPOSITION), as IRTFs reads and sets them.
ALTER TABLE RDCARD ADD COLUMN IF NOT EXISTS SIDESIGN integer;
ALTER TABLE RDCARD ADD COLUMN IF NOT EXISTS ROUTEPOSITION integer;
-- The id of the document that a received document answers or stands for (DOC_OUTID; IRTFs.GetCardCodeByOUTID).
ALTER TABLE RDCARD ADD COLUMN IF NOT EXISTS DOC_OUTID varchar;

-- The mail's address book: the addresses of each kind (RCVTYPE, MailAddrType), an organisation's own (RCVORG) or for all.
CREATE SEQUENCE GEN_ADDRBOOK_ID;
CREATE TABLE ADDRBOOK (
  CODE bigint PRIMARY KEY DEFAULT nextval('GEN_ADDRBOOK_ID'),
  CERTSERIAL varchar(100),
  DTEND timestamp,
  RCVDEPT varchar(20),
  RCVEMAIL varchar,
  RCVNAME varchar,
  RCVPARENT varchar(20),
  USECRYPT integer,
  USESPECOP integer,
  WEBSERVICEADDR varchar,
  WEBSERVICE smallint,
  RCVORG bigint,
  RCVTYPE integer,
  TESTADDR smallint
);

-- The kinds of primary documents (RDCARD.SDOCTYPE) and the names of the cards' sending states (CARD.SENDSTT).
CREATE TABLE HBSDOC (
  CODE integer PRIMARY KEY,
  NAME varchar,
  NUM varchar(50)
);

CREATE TABLE CARDSENDSTT (
  CODE integer PRIMARY KEY,
  NAME varchar
);

CREATE TABLE RDINPROC (
  CARDCODE bigint PRIMARY KEY REFERENCES CARD (CODE) ON DELETE CASCADE,
  IDORG bigint,
  ISCARD smallint,
  XCHGCODE smallint,
  XCHGMODE smallint,
  POINTENTERED timestamp,
  ROUTEEND integer
);

CREATE TABLE PROCURATIONDOC (
  CARDCODE bigint PRIMARY KEY REFERENCES CARD (CODE) ON DELETE CASCADE
);

-- The partner book: an organisation's groups of partners (HBPARTNERGRP; NUM 99999 the group of those created
-- automatically) and the partners (HBPARTNER; NUM the EDRPOU, with the department, IPN and the states the book shows).
CREATE SEQUENCE GEN_HBPARTNERGRP_ID;
CREATE TABLE HBPARTNERGRP (
  CODE bigint PRIMARY KEY DEFAULT nextval('GEN_HBPARTNERGRP_ID'),
  IDORG bigint,
  NUM bigint,
  NAME varchar
);

CREATE SEQUENCE GEN_HBPARTNER_ID;
CREATE TABLE HBPARTNER (
  CODE bigint PRIMARY KEY DEFAULT nextval('GEN_HBPARTNER_ID'),
  IDPARTNERGRP bigint,
  NUM varchar,
  NAME varchar,
  SHORTNAME varchar,
  DEPT varchar,
  INDTAXNUM varchar,
  CODENDS varchar,
  ADR varchar,
  DFDENIED integer,
  CERTSTATE integer,
  QRYSTT smallint,
  CHECKSTATUS smallint,
  ALTERED integer
);
-- A partner's history (PartnerDS.HBPARTNERHISTORY): the events of its document flow's ban (IPartner.SavePartnerHistoryEvent)
-- and the records its card's Історія page adds (NUM, HISTORYTEXT, COMMENTS).
CREATE SEQUENCE GEN_HBPARTNERHISTORY_ID;
CREATE TABLE HBPARTNERHISTORY (
  CODE bigint PRIMARY KEY,
  IDPARTNER bigint,
  HISTORYDATE timestamp,
  EVENTKIND varchar(50),
  NUM varchar,
  HISTORYTEXT varchar,
  COMMENTS varchar
);
-- A partner's bank accounts (PartnerDS.HBPARTNERBNK: its card's bank page): the bank, currency and account's type by
-- their books' CODE, as IZvitSprData.GetDictionaryHBPARTNERBNK joins them.
CREATE SEQUENCE GEN_HBPARTNERBNK_ID;
CREATE TABLE HBPARTNERBNK (
  CODE bigint PRIMARY KEY DEFAULT nextval('GEN_HBPARTNERBNK_ID'),
  IDPARTNER bigint,
  MAIN smallint,
  BANK integer,
  ACCNUM varchar(50),
  ACCTYPE integer,
  CURR integer
);
-- A partner's addresses (PartnerDS.HBPARTNERADR: its card's Адреси, whose first is the Адреса of its general page; JUR 1
-- the legal one): the typed table's columns but the books' names that the data layers join (COUNTRYNAME of HBCOUNTRY by
-- COUNTRY, REGIONNAME by REGION; AREA, LOCALITY and STREET the codes of HBAREA, HBLOCALITY and HBSTREET that Контрагенти's
-- book joins); the data layers' own inserts name no CODE.
CREATE SEQUENCE GEN_HBPARTNERADR_ID;
CREATE TABLE HBPARTNERADR (
  CODE bigint PRIMARY KEY DEFAULT nextval('GEN_HBPARTNERADR_ID'),
  IDPARTNER bigint,
  JUR integer,
  COUNTRY integer,
  REGION integer,
  ZIP varchar,
  ADDADDRESS varchar,
  EMAIL varchar,
  WWW varchar,
  COMMENTS varchar,
  AREA integer, AREANAME varchar, LOCALITY integer, LOCALITYNAME varchar, DISTRICT varchar, DISTRICTNAME varchar,
  STREET integer, STREETNAME varchar, STREETCAT varchar, STREETCATNAME varchar, BUILDNUM varchar, BUILDLETTER varchar,
  CORPSNUM varchar, APARTNUM varchar, CITYTYPE varchar, CITYTYPENAME varchar, APARTTYPE varchar, APARTTYPENAME varchar
);
-- A partner's contacts (PartnerDS.HBPARTNERCONTACTS: its card's Контактні дані) with their phones and e-mails
-- (HBPARTNERCONTACTSTEL, HBPARTNERCONTACTSEMAIL, by the contact's CODE in PARTNERCONTACT), as FormPartnerContactsEdit edits them.
CREATE SEQUENCE GEN_HBPARTNERCONTACTS_ID;
CREATE TABLE HBPARTNERCONTACTS (
  CODE bigint PRIMARY KEY,
  IDPARTNER bigint,
  NAME varchar(100),
  DESCRIPTION varchar(500)
);
CREATE SEQUENCE GEN_HBPARTNERCONTACTSTEL_ID;
CREATE TABLE HBPARTNERCONTACTSTEL (
  CODE bigint PRIMARY KEY,
  PARTNERCONTACT bigint,
  TELNUM varchar(20)
);
CREATE SEQUENCE GEN_HBPARTNERCONTACTSEMAIL_ID;
CREATE TABLE HBPARTNERCONTACTSEMAIL (
  CODE bigint PRIMARY KEY,
  PARTNERCONTACT bigint,
  EMAIL varchar(100)
);

-- The primary documents' register (IRTFsDataMgr.GetGalsaRix2): the card's own code and its contract kind
-- (PCTTYPE), a user's unread send state of a card (CARDUREAD2.OPERTYPE), and the contracts' operations,
-- appointments and notes, whose unread ones each row counts.
ALTER TABLE RDCARD ADD COLUMN IF NOT EXISTS CODE bigint;
ALTER TABLE RDCARD ADD COLUMN IF NOT EXISTS PCTTYPE integer;
-- The card's chain of versions (VERREF, the RDCARD.CODE the backup binds it to), whose last version
-- IRTFs.GetRtfDocSendStt reads the state of as the register's row is made current.
ALTER TABLE RDCARD ADD COLUMN IF NOT EXISTS VERREF bigint;
ALTER TABLE CARDUREAD2 ADD COLUMN IF NOT EXISTS OPERTYPE integer;
-- The organisations' system values of the primary documents (IRTFs.GetSysVals/SaveSysVals: the organisation's card
-- reads and saves its row; RTFDocDS.RDSYSVALS holds the organisation alone).
CREATE TABLE RDSYSVALS (
  IDORG bigint PRIMARY KEY
);
CREATE TABLE RDOPERS (
  CODE bigint PRIMARY KEY,
  RDCODE bigint,
  UREAD smallint,
  STT smallint
);
CREATE TABLE RDAPPOINTMENT (
  CODE bigint PRIMARY KEY,
  CARDCODE bigint,
  UREAD smallint
);
CREATE TABLE RDNOTE (
  CODE bigint PRIMARY KEY,
  CARDCODE bigint,
  UREAD smallint
);

-- A template's document (RDUSERTMPL.RTFDOC: its binary string as windows-1251 bytes; new codes from
-- GEN_RDUSERTMPL_ID, IRTFTmpl.SaveRTFTemplate) and a primary document's own copy of it (RDCARD.DATA,
-- IRTFs.CreateRTFDocument; the data layer's GetRTFScalarTmplData reads it).
ALTER TABLE RDUSERTMPL ADD COLUMN IF NOT EXISTS RTFDOC bytea;
CREATE SEQUENCE GEN_RDUSERTMPL_ID START 1000;
-- The codes of new groups of templates (RDTMPLGRP; IRTFTmpl.AddTmplGrp): user groups are numbered from 1000.
CREATE SEQUENCE GEN_RDTMPLGRP_ID START 1000;
ALTER TABLE RDCARD ADD COLUMN IF NOT EXISTS DATA bytea;

-- The state of the request of a document's paper copy and when it changed (IRTFs.GetDocPrnStt/SaveDocPrnStt), and
-- the answers to partners' documents built and not yet sent (IRTFs.SaveUncompletedReply: the reply as handed over).
ALTER TABLE RDCARD ADD COLUMN IF NOT EXISTS PRNQRYSTT integer;
ALTER TABLE RDCARD ADD COLUMN IF NOT EXISTS PQSTTDATE timestamp;
CREATE SEQUENCE GEN_RDUNCOMPLREPLY_ID;
CREATE TABLE RDUNCOMPLREPLY (
  CODE bigint PRIMARY KEY DEFAULT nextval('GEN_RDUNCOMPLREPLY_ID'),
  CARDCODE bigint,
  FILETYPE integer,
  SIGNNUM integer,
  REPLY bytea
);

-- The pictures of the signatures and stamps placed on primary documents (IRTFs.GetDocImages/SaveRDImages): the
-- signer's state, DRFO, name and post, the side and route of the document they stand on.
CREATE SEQUENCE GEN_RDIMAGE_ID;
CREATE TABLE RDIMAGE (
  CODE integer PRIMARY KEY DEFAULT nextval('GEN_RDIMAGE_ID'),
  CARDCODE bigint,
  IDORG bigint,
  DRFO varchar,
  IMGDATA bytea,
  SIDE integer,
  SIGNSTATE integer,
  ROUTE integer,
  SIGNERNAME varchar,
  SIGNERPOSNAME varchar
);

-- The appendixes (attached files) of primary documents (IAppendixRD): the file of a card with its organisation, kind,
-- status, and the one signature it carries (SIGNDATA, the signer's state, DRFO and name).
CREATE SEQUENCE GEN_RDAPPENDIX_ID;
CREATE TABLE RDAPPENDIX (
  CODE bigint PRIMARY KEY DEFAULT nextval('GEN_RDAPPENDIX_ID'),
  CARDCODE bigint,
  IDORG bigint,
  FILENAME varchar,
  DATA bytea,
  APPTYPE smallint,
  ISPDF smallint,
  IMPDATE timestamp,
  BATCH bigint,
  CADESUSED smallint,
  STATUS smallint,
  SIGNDATA bytea,
  SIGNSTATE integer,
  SIGNERDRFO varchar,
  SIGNERNAME varchar
);

-- Tax invoices (FJ1201002_MAIN) and their corrections, Appendix 2 (FJ1201202_MAIN): who sent them where.
CREATE TABLE FJ1201002_MAIN (
  CARDCODE bigint PRIMARY KEY REFERENCES CARD (CODE) ON DELETE CASCADE,
  IDORG bigint,
  NAKL_TYPE integer,
  SEND_PERSON integer,
  SEND_DPA integer,
  N11 timestamp
);

CREATE TABLE FJ1201202_MAIN (
  CARDCODE bigint PRIMARY KEY REFERENCES CARD (CODE) ON DELETE CASCADE,
  IDORG bigint,
  NAKL_TYPE integer,
  SEND_PERSON integer,
  SEND_DPA integer,
  N15 timestamp
);

-- The register of tax invoices (RNN) of a period: its header (FJ1201501_MAIN, a row a register card, RSTTYPE the
-- register's type, HNP its portion) and its lines, the incoming invoices (TAB1) and the outgoing ones (TAB2), NAKLCODE
-- an invoice's card; the columns are those of the data layer's adapters (NaklDataAdapters).
CREATE TABLE FJ1201501_MAIN (
  CODE bigserial PRIMARY KEY,
  A1_10 double precision, A1_100 double precision, A1_101 double precision, A1_11 double precision, A1_110 double precision, A1_111 double precision,
  A1_12 double precision, A1_120 double precision, A1_121 double precision, A1_13 double precision, A1_14 double precision, A1_6 double precision,
  A1_7 double precision, A1_71 double precision, A1_72 double precision, A1_73 double precision, A1_8 double precision, A1_81 double precision,
  A1_82 double precision, A1_83 double precision, A1_9 double precision, A1_90 double precision, A1_91 double precision, A2_10 double precision,
  A2_11 double precision, A2_13 double precision, A2_14 double precision, A2_6 double precision, A2_7 double precision, A2_71 double precision,
  A2_73 double precision, A2_8 double precision, A2_81 double precision, A2_83 double precision, A2_9 double precision, A3_10 double precision,
  A3_100 double precision, A3_101 double precision, A3_11 double precision, A3_110 double precision, A3_111 double precision, A3_12 double precision,
  A3_120 double precision, A3_121 double precision, A3_13 double precision, A3_14 double precision, A3_6 double precision, A3_7 double precision,
  A3_71 double precision, A3_72 double precision, A3_73 double precision, A3_8 double precision, A3_81 double precision, A3_82 double precision,
  A3_83 double precision, A3_9 double precision, A3_90 double precision, A3_91 double precision, A4_10 double precision, A4_11 double precision,
  A4_13 double precision, A4_14 double precision, A4_6 double precision, A4_7 double precision, A4_71 double precision, A4_73 double precision,
  A4_8 double precision, A4_81 double precision, A4_83 double precision, A4_9 double precision, BUH varchar, CARDCODE bigint,
  FIRM_ADR varchar, FIRM_BUH varchar, FIRM_BUHINN varchar, FIRM_EDRPOU varchar, FIRM_INN varchar, FIRM_NAME varchar,
  FIRM_RUK varchar, FIRM_RUKINN varchar, FIRM_SRPNDS varchar, FIRM_STFOND double precision, FIZ varchar, HKV integer,
  HNP integer, HZ integer, HZN integer, KV integer, MN integer, N1 date,
  N2 date, N3 varchar, N4 varchar, NUMDOC varchar, R0G1S integer, R0G2S integer,
  R0G3S integer, R0G4 double precision, R0G5 double precision, RECNO integer, REP_DATE date, REP_KS varchar,
  REP_NYEAR integer, RSTTYPE integer, RUK varchar
);
CREATE TABLE FJ1201501_TAB1 (
  CODE bigserial PRIMARY KEY,
  CARDCODE bigint, NAKLCODE bigint, NAKLTYPE integer, PKRED integer, RECNO integer, TAB1_A1 varchar,
  TAB1_A10 double precision, TAB1_A100 double precision, TAB1_A101 double precision, TAB1_A11 double precision, TAB1_A110 double precision, TAB1_A111 double precision,
  TAB1_A12 double precision, TAB1_A120 double precision, TAB1_A121 double precision, TAB1_A13 double precision, TAB1_A14 double precision, TAB1_A1I integer,
  TAB1_A2 date, TAB1_A3 varchar, TAB1_A31 integer, TAB1_A4 varchar, TAB1_A5 varchar, TAB1_A5U integer,
  TAB1_A6 double precision, TAB1_A61 double precision, TAB1_A7 double precision, TAB1_A71 double precision, TAB1_A72 double precision, TAB1_A73 double precision,
  TAB1_A8 double precision, TAB1_A81 double precision, TAB1_A82 double precision, TAB1_A83 double precision, TAB1_A9 double precision, TAB1_A90 double precision,
  TAB1_A91 double precision, TAB1_CX integer, TAB1_D1_DKOR date, TAB1_D1_NUM varchar, TAB1_D1_PID varchar, TAB1_D2 integer,
  TAB1_DEPT varchar, TAB1_DTVP date, TAB1_KM integer, TAB1_KOR integer, TAB1_LIT1 varchar, TAB1_LIT2 varchar,
  TAB1_LIT3 varchar, TAB1_NA integer, TAB1_NREZ integer, TAB1_WMDTYPE integer, TAB1_WMDTYPE_STR varchar
);
CREATE TABLE FJ1201501_TAB2 (
  CODE bigserial PRIMARY KEY,
  CARDCODE bigint, NAKLCODE bigint, NAKLREG integer, NAKLTYPE integer, PZOB integer,
  RECNO integer, TAB2_A1 varchar, TAB2_A10 double precision, TAB2_A11 double precision, TAB2_A13 double precision, TAB2_A14 double precision,
  TAB2_A1I integer, TAB2_A2 date, TAB2_A3 varchar, TAB2_A31 integer, TAB2_A3I bigint, TAB2_A4 varchar,
  TAB2_A5 varchar, TAB2_A5U integer, TAB2_A6 double precision, TAB2_A7 double precision, TAB2_A71 double precision, TAB2_A73 double precision,
  TAB2_A8 double precision, TAB2_A81 double precision, TAB2_A83 double precision, TAB2_A9 double precision, TAB2_CUSTDECDTR date, TAB2_CX integer,
  TAB2_D1_DKOR date, TAB2_D1_DOTR date, TAB2_D1_NUM varchar, TAB2_D1_PID varchar, TAB2_KOR integer, TAB2_LGOT varchar,
  TAB2_LIT varchar, TAB2_NREZ integer, TAB2_TP varchar, TAB2_WMDTYPE integer, TAB2_WMDTYPE_STR varchar, TAB2_Z integer
);

-- The VAT registration limit of an organisation as its register keeps it (INakl.GetNdsRegLimit/SetNdsRegLimit): the
-- sums of ZvitInterface.NdsRegLimit and when they were changed.
CREATE TABLE NDSREGLIMIT (
  IDORG bigint PRIMARY KEY,
  MODDATE timestamp,
  MONTHAVERAGESUM double precision, CUSTOMSSUM double precision, OUTGOINGNNSUMNDS double precision, INCOMINGNNSUMNDS double precision,
  EXCESS double precision, COMPENSATION double precision, INCREMENT double precision, ERRORSUM double precision, REFILL double precision
);

-- An organisation's invoice defaults (INakl.GetNaklDefaultsTables/SaveNaklDefaults: the firm's parameters and the SAP
-- import): the invoices' (INV_) and corrections' (ADD2_) drawer's IPN, whether set, the signer check, set on import.
CREATE TABLE NAKL_DEFAULTS (
  IDORG bigint PRIMARY KEY,
  INV_ENABLED integer, INV_INN varchar, INV_USE_SIGNER_CHECK integer,
  ADD2_ENABLED integer, ADD2_INN varchar, ADD2_USE_SIGNER_CHECK integer,
  ONIMPORT integer
);

-- Whether the VAT documents of a form's period are actual (IFiscalAccData.MarkVATDocActual/IsVATDocActual).
CREATE TABLE VATDOCACTUAL (
  FORM integer,
  PERTYPE integer,
  PERDATE timestamp,
  ISACTUAL integer
);

-- The cards that are a period's VAT documents (IFiscalAccData.IsVATDoc, DelVATDOCSRec, GetVATDocsInfo).
CREATE TABLE VATDOCS (
  CARDCODE bigint,
  PERTYPE integer,
  PERDATE timestamp
);

-- The exchange's time limits of an organisation: for a document type and exchange code, the hours a
-- document may stay in the exchange (TIMELIMIT) when HASLIMIT is set.
CREATE TABLE RDDOCXCHGLIM (
  IDORG bigint,
  SDOCTYPE integer,
  XCHGCODE integer,
  HASLIMIT integer,
  TIMELIMIT integer
);

-- The document exchange mode an organisation chose in the flow's monitoring parameters (a
-- ZvitInterface.DocFlow.NNXchgMode each).
CREATE TABLE RDXCHGMODE (
  IDORG bigint PRIMARY KEY,
  XCHGMODE smallint
);

-- The route information's states of documents in the flow (RISTT, a ZvitInterface.DocFlow.RIStatus each) and the
-- state an organisation gives a card by its exchange code (any when null), send status and document type (any when
-- -1); the exchange routes' names (RDXCHGROUTES); the e-mail notices of documents stuck in the exchange by route and
-- type (RDDFSETT).
CREATE TABLE RISTT (
  CODE integer PRIMARY KEY,
  NAME varchar,
  SORTORDER integer
);

CREATE TABLE RISTTORG (
  IDORG bigint,
  XCHGCODE integer,
  SENDSTT integer,
  SDOCTYPE integer,
  RISTTCODE integer
);

CREATE TABLE RDXCHGROUTES (
  CODE integer PRIMARY KEY,
  NAME varchar
);

CREATE TABLE RDDFSETT (
  IDORG bigint,
  ROUTE integer,
  SDOCTYPE integer,
  SENDEMAIL smallint,
  EMAILADDR varchar
);

-- The partners a register's filter names (its values split), kept under the filter's session while its query runs.
CREATE TABLE TMP_REGISTRY_QUERY (
  SESSID integer,
  PTNEDRPOU varchar(12),
  PTNNAME varchar(500),
  PTNIPN varchar(12)
);

-- Payroll (PayPublishedObjects): a firm's chart of accounts (ZRPHBSCHET), its posting templates (ZRPHBPOSTING),
-- the kinds of pay (ZRPVO) and funds (ZRPFUND) with the templates linked to them (ZRPVOPOSTING, ZRPFUNDPOSTING),
-- and a month's calculated postings of a person by kind of pay (ZRPPOSTING) and by fund (ZRPPOSTINGF).
CREATE TABLE ZRPHBSCHET (
  CODE serial PRIMARY KEY,
  FIRM bigint,
  NUM varchar(50),
  NAME varchar(250)
);

CREATE TABLE ZRPHBPOSTING (
  CODE serial PRIMARY KEY,
  FIRM bigint,
  NUM integer,
  DEBET integer,
  KREDIT integer,
  NAME varchar(250),
  POST_TYPE integer,
  POST_SUM double precision,
  POST_SUBDIV integer,
  POST_CALC integer
);

CREATE TABLE ZRPVO (
  CODE serial PRIMARY KEY,
  FIRM bigint,
  CHARCODE varchar(50),
  NAME varchar(250),
  NUM integer,
  METHOD integer,
  CM_SYS integer,
  VO_TYPE smallint,
  CD_GROUP integer,
  SORTCODE integer,
  PARAM1 integer,
  PARAM2 integer,
  PARAM3 integer,
  PARAM4 integer,
  MAKEFUTURE integer,
  TYPEPOSTING integer,
  USECLASS8 integer,
  DT_BEG timestamp,
  DT_END timestamp,
  EXPLAIN varchar(1000)
);
-- A kind of pay added without its number (IPayVos.AddVo, which the kinds of pay tab's save calls and then reads the number
-- back) takes the firm's next one.
CREATE FUNCTION ZRPVO_NUM() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN
  IF NEW.NUM IS NULL THEN
    SELECT COALESCE(MAX(NUM), 0) + 1 INTO NEW.NUM FROM ZRPVO WHERE FIRM = NEW.FIRM;
  END IF;
  RETURN NEW;
END $$;
CREATE TRIGGER ZRPVO_BI BEFORE INSERT ON ZRPVO FOR EACH ROW EXECUTE FUNCTION ZRPVO_NUM();

CREATE TABLE ZRPFUND (
  CODE serial PRIMARY KEY,
  FIRM bigint,
  NUM integer,
  CHARCODE varchar(50),
  NAME varchar(250),
  METHOD integer,
  CM_SYS integer,
  SORTCODE integer,
  PARAM1 integer,
  PARAM2 integer,
  TYPEPOSTING integer,
  USECLASS8 integer,
  DT_BEG timestamp,
  DT_END timestamp
);

CREATE TABLE ZRPVOPOSTING (
  FIRM bigint,
  CDVO bigint,
  CDPOSTING integer
);

CREATE TABLE ZRPFUNDPOSTING (
  FIRM bigint,
  CDFD bigint,
  CDPOSTING integer
);

CREATE TABLE ZRPPOSTING (
  IDPERS bigint,
  DT_RP timestamp,
  CD_POST integer,
  CDVO bigint,
  RSUM numeric(18,2),
  RSUMEXT varchar(250)
);

CREATE TABLE ZRPPOSTINGF (
  IDPERS bigint,
  DT_RP timestamp,
  CD_POST integer,
  CDFD bigint,
  RSUM numeric(18,2),
  RSUMEXT varchar(250)
);

-- A firm's payroll parameters (ZrpInit): the month in calculation, the start of use and the settings of payments.
CREATE TABLE ZRPPARAMS (
  FIRM bigint PRIMARY KEY,
  DT_RP timestamp,
  DT_STARTEXP timestamp,
  PERIODPAYMENT smallint,
  EXTSUMREPORTS smallint,
  ROUNDWORKER smallint,
  ROUNDDISCARD smallint,
  PROFIL smallint,
  NOTSHORTNAME smallint,
  PERIODENTERVO smallint,
  PERIODAVANS smallint,
  PERCENTAVANS integer,
  RECALCBOARD boolean,
  DT_UPDVO timestamp,
  DATETIMEEXIT timestamp,
  COPYOFPLAT integer,
  PLATPREFICS integer,
  PLATPERIOD integer,
  PLATAVTO integer,
  PLATCONTROL integer
);

-- ZRP_CREATEFIRM gives a firm its parameters, those of the template firm (the second argument, -1 for the shared rows)
-- where it has them, and copies that firm's staff categories, kinds of pay and their parameters and its schemes of display
-- with their fields (the payroll reads them as the firm's own); ZRP_DROPFIRM removes a firm's payroll rows (ZrpInit CALLs them, as the Firebird ones).
CREATE OR REPLACE PROCEDURE ZRP_CREATEFIRM(P_FIRM bigint, P_TMPLFIRM bigint) LANGUAGE plpgsql AS $$
BEGIN
  IF NOT EXISTS (SELECT 1 FROM ZRPPARAMS WHERE FIRM = P_FIRM) THEN
    INSERT INTO ZRPPARAMS (FIRM, DT_RP, DT_STARTEXP, PERIODPAYMENT, EXTSUMREPORTS, ROUNDWORKER, ROUNDDISCARD, PROFIL,
        NOTSHORTNAME, PERIODENTERVO, PERIODAVANS, PERCENTAVANS, RECALCBOARD, COPYOFPLAT, PLATPREFICS, PLATPERIOD, PLATAVTO, PLATCONTROL)
      SELECT P_FIRM, DT_RP, DT_STARTEXP, PERIODPAYMENT, EXTSUMREPORTS, ROUNDWORKER, ROUNDDISCARD, PROFIL,
        NOTSHORTNAME, PERIODENTERVO, PERIODAVANS, PERCENTAVANS, RECALCBOARD, COPYOFPLAT, PLATPREFICS, PLATPERIOD, PLATAVTO, PLATCONTROL
      FROM ZRPPARAMS WHERE FIRM = P_TMPLFIRM;
    IF NOT FOUND THEN
      INSERT INTO ZRPPARAMS (FIRM) VALUES (P_FIRM);
    END IF;
    INSERT INTO ZRPHBSPSOST (FIRM, NUM, NAME, SS_TYPE) SELECT P_FIRM, NUM, NAME, SS_TYPE FROM ZRPHBSPSOST WHERE FIRM = P_TMPLFIRM;
    INSERT INTO ZRPVO (FIRM, CHARCODE, NAME, NUM, METHOD, CM_SYS, VO_TYPE, CD_GROUP, SORTCODE, PARAM1, PARAM2, PARAM3, PARAM4,
        MAKEFUTURE, TYPEPOSTING, USECLASS8, DT_BEG, DT_END, EXPLAIN)
      SELECT P_FIRM, CHARCODE, NAME, NUM, METHOD, CM_SYS, VO_TYPE, CD_GROUP, SORTCODE, PARAM1, PARAM2, PARAM3, PARAM4,
        MAKEFUTURE, TYPEPOSTING, USECLASS8, DT_BEG, DT_END, EXPLAIN FROM ZRPVO WHERE FIRM = P_TMPLFIRM;
    INSERT INTO ZRPVOPARAMS (FIRM, CDVO, CD_PARAM, VAL_PARAM)
      SELECT P_FIRM, N.CODE, P.CD_PARAM, P.VAL_PARAM FROM ZRPVOPARAMS P
        JOIN ZRPVO T ON T.CODE = P.CDVO JOIN ZRPVO N ON N.FIRM = P_FIRM AND N.NUM = T.NUM WHERE P.FIRM = P_TMPLFIRM;
    INSERT INTO ZRPSCHEME (FIRM, SC_TYPE, NAME, COL_DELETE, COL_FROZEN, AUTOVO, VO_NUM, DT_BEG, DT_END, DT_RP, RPERCENT, RSUM, FIXED)
      SELECT P_FIRM, SC_TYPE, NAME, COL_DELETE, COL_FROZEN, AUTOVO, VO_NUM, DT_BEG, DT_END, DT_RP, RPERCENT, RSUM, FIXED
      FROM ZRPSCHEME WHERE FIRM = P_TMPLFIRM;
    INSERT INTO ZRPSCHEMEFLD (SCHEME, NUM, NAME, SHORTNAME, COL_SRC, COL_SHOW, COL_SYS, COL_WIDTH, COL_LEN, COL_TYPE, COL_ALLIGN,
        COL_GROUP, COL_SORT, PART_SORT)
      SELECT N.CODE, F.NUM, F.NAME, F.SHORTNAME, F.COL_SRC, F.COL_SHOW, F.COL_SYS, F.COL_WIDTH, F.COL_LEN, F.COL_TYPE, F.COL_ALLIGN,
        F.COL_GROUP, F.COL_SORT, F.PART_SORT FROM ZRPSCHEMEFLD F JOIN ZRPSCHEME T ON T.CODE = F.SCHEME
        JOIN ZRPSCHEME N ON N.FIRM = P_FIRM AND N.SC_TYPE = T.SC_TYPE AND N.NAME = T.NAME WHERE T.FIRM = P_TMPLFIRM;
  END IF;
END $$;

CREATE OR REPLACE PROCEDURE ZRP_DROPFIRM(P_FIRM bigint) LANGUAGE plpgsql AS $$
BEGIN
  DELETE FROM ZRPVOPOSTING WHERE FIRM = P_FIRM;
  DELETE FROM ZRPFUNDPOSTING WHERE FIRM = P_FIRM;
  DELETE FROM ZRPHBPOSTING WHERE FIRM = P_FIRM;
  DELETE FROM ZRPHBSCHET WHERE FIRM = P_FIRM;
  DELETE FROM ZRPVO WHERE FIRM = P_FIRM;
  DELETE FROM ZRPFUND WHERE FIRM = P_FIRM;
  DELETE FROM ZRPSCHEMEFLD WHERE SCHEME IN (SELECT CODE FROM ZRPSCHEME WHERE FIRM = P_FIRM);
  DELETE FROM ZRPSCHEME WHERE FIRM = P_FIRM;
  DELETE FROM ZRPPARAMS WHERE FIRM = P_FIRM;
END $$;

-- A person of a firm (IDORG) and, for the payroll's personal account (PayLicSchets), the person's changes of
-- insurance category with the document that gives it (ZRPLICCATCH).
CREATE TABLE PHYSPERSONS (
  CODE bigserial PRIMARY KEY,
  IDORG bigint,
  NOTUSED smallint
);

CREATE TABLE ZRPLICCATCH (
  CODE serial PRIMARY KEY,
  IDPERS bigint,
  CATEGORY smallint,
  SERDOC varchar(50),
  NUMDOC varchar(50),
  VYDDOC varchar(250),
  DT_BEG timestamp
);

-- The firm's payroll environment (PayEnvr) as the server loads it: the calculation methods (ZRPCALCMETHOD, each of a
-- type named in the keywords' group 5, ZRPHBKEYWORD), the kinds of pay's groups, parameters' types and parameters (ZRPVOGROUP, ZRPHBVOPARAMS, ZRPVOPARAMS),
-- the table entries' parts, entries and their kinds of pay (ZRPLISTENTERPART, ZRPLISTENTER, ZRPLISTENTERVO), the work graphics with their week cycle,
-- hand-set days and monthly plan (ZRPHBGRAPHIC, ZRPHBGRAPHICCYCLE, ZRPHBGRAPHICHAND, ZRPHBGRAPHICPLAN), and a person's charges, deductions, funds,
-- privileges, insurance categories, indexing bases and seniorities (ZRPLIC*, with the seniorities' book ZRPHBSENIORITY).
CREATE TABLE ZRPHBKEYWORD (
  PART integer,
  NUM integer,
  NAME varchar(250)
);

CREATE TABLE ZRPCALCMETHOD (
  CODE serial PRIMARY KEY,
  FIRM bigint,
  NUM smallint,
  NAME varchar(250),
  CM_TYPE integer,
  CM_SYS integer,
  PRG text,
  EXPLAN text,
  POSTPRG text
);

CREATE TABLE ZRPVOGROUP (
  CODE serial PRIMARY KEY,
  FIRM bigint,
  NUM smallint,
  NAME varchar(250),
  VO_TYPE smallint
);

CREATE TABLE ZRPHBVOPARAMS (
  CODE integer PRIMARY KEY,
  PTYPE smallint,
  NAME varchar(250)
);

CREATE TABLE ZRPVOPARAMS (
  FIRM bigint,
  CDVO integer,
  CD_PARAM smallint,
  VAL_PARAM double precision
);

CREATE TABLE ZRPLISTENTERPART (
  FIRM bigint,
  NUM integer,
  NAME varchar(250),
  DOX integer,
  PREADONLY integer
);

CREATE TABLE ZRPLISTENTER (
  FIRM bigint,
  ENT_PART integer,
  ENT_SUBPART integer,
  NAME varchar(250)
);

CREATE TABLE ZRPLISTENTERVO (
  FIRM bigint,
  CDVO integer,
  ENT_PART integer,
  ENT_SUBPART integer,
  PCHECK integer
);

CREATE TABLE ZRPHBGRAPHIC (
  CODE serial PRIMARY KEY,
  FIRM bigint,
  NUM smallint,
  NAME varchar(250),
  SORTCODE integer,
  SHORTENDAY smallint,
  LONGDAY double precision,
  SHORTENLONGDAY double precision,
  HOLISWORKDAY smallint,
  DAYCALCULATION smallint,
  TRANSWEEKEND smallint,
  NOTUSEDPLAN smallint,
  USETRANSDAYS smallint,
  USEDOP smallint,
  USEDOPINMAIN smallint,
  DT_BEG timestamp,
  GRAPHICPLAN integer
);

CREATE TABLE ZRPHBGRAPHICCYCLE (
  CODE serial PRIMARY KEY,
  FIRM bigint,
  GRAPHIC integer,
  DAYSWEEK smallint,
  CNT_HOURS double precision,
  NIGHTBEG double precision,
  DAYLEN double precision,
  EVENING double precision,
  NIGHTEND double precision,
  TM_BEG timestamp,
  TM_END timestamp
);

CREATE TABLE ZRPHBGRAPHICHAND (
  CODE serial PRIMARY KEY,
  FIRM bigint,
  GRAPHIC integer,
  DT_RP timestamp,
  CNT_HOURS double precision,
  NIGHTBEG double precision,
  DAYLEN double precision,
  EVENING double precision,
  NIGHTEND double precision
);

CREATE TABLE ZRPHBGRAPHICPLAN (
  FIRM bigint,
  GRAPHIC integer,
  DT_RP timestamp,
  DAYS smallint,
  HOURS double precision
);

CREATE TABLE ZRPLICCHARGE (
  CODE serial PRIMARY KEY,
  IDPERS bigint,
  CDVO integer,
  DT_BEG timestamp,
  DT_END timestamp,
  CLASSVO smallint,
  DAYS smallint,
  HOURS double precision,
  RPERCENT double precision,
  RSUM double precision,
  ACCOUNT varchar(50),
  GRAPHIC integer,
  FILLTN integer,
  INTT integer,
  ISCALCALL smallint,
  AUTOADD smallint,
  ISUNCHECK smallint
);

CREATE TABLE ZRPLICDEDUCATE (
  CODE serial PRIMARY KEY,
  IDPERS bigint,
  CDVO integer,
  DT_BEG timestamp,
  DT_END timestamp,
  CLASSVO smallint,
  DAYS smallint,
  HOURS double precision,
  RPERCENT double precision,
  RSUM double precision,
  ACCOUNT varchar(50),
  GRAPHIC integer,
  TINRECIPIENT varchar(20),
  NAMERECIPIENT varchar(250),
  ISCALCALL smallint,
  ISUNCHECK smallint
);

CREATE TABLE ZRPLICFUNDS (
  CODE serial PRIMARY KEY,
  IDPERS bigint,
  CDFD integer
);

CREATE TABLE ZRPLICPILGI (
  CODE serial PRIMARY KEY,
  IDPERS bigint,
  CD_PRIV integer,
  DT_BEG timestamp,
  DT_END timestamp
);

CREATE TABLE ZRPLICCATZO (
  CODE serial PRIMARY KEY,
  IDPERS bigint,
  STSTRAX integer,
  INVALID smallint,
  DT_BEG timestamp,
  DT_END timestamp
);

CREATE TABLE ZRPLICINDPRICES (
  CODE serial PRIMARY KEY,
  IDPERS bigint,
  DT_BEG timestamp
);

CREATE TABLE ZRPHBSENIORITY (
  CODE serial PRIMARY KEY,
  NUM integer,
  NAME varchar(250),
  FIRM bigint
);

CREATE TABLE ZRPLICSENIORITY (
  CODE serial PRIMARY KEY,
  IDPERS bigint,
  CD_SENIORITY integer,
  DT_BEG timestamp,
  YEARS integer,
  MONTHS integer,
  DAYS integer
);

-- The payroll windows' schemes of display (PayUni): a firm's schemes by group (SC_TYPE, a SchemeGroups value).
CREATE TABLE ZRPSCHEME (
  CODE serial PRIMARY KEY,
  FIRM bigint,
  SC_TYPE smallint,
  NAME varchar(250),
  COL_DELETE smallint,
  COL_FROZEN smallint,
  AUTOVO smallint,
  VO_NUM integer,
  DT_BEG timestamp,
  DT_END timestamp,
  DT_RP timestamp,
  RPERCENT double precision,
  RSUM double precision,
  FIXED smallint DEFAULT 0
);

-- A person's time sheet of a month (PayBoards.GetBoard, the calculation's boards): the kind of time and the hours of
-- each day (D01..D31, D01H..D31H), the kind of pay and schedule it belongs to, its totals and whether they were set by
-- hand (ISRECALCMN, HANDDAYS, HANDHOURS 0 or 1, as PayBoards writes them).
CREATE TABLE ZRPBOARD (
  CODE serial PRIMARY KEY,
  IDPERS bigint,
  DT_RP timestamp,
  D01 smallint,
  D01H double precision,
  D02 smallint,
  D02H double precision,
  D03 smallint,
  D03H double precision,
  D04 smallint,
  D04H double precision,
  D05 smallint,
  D05H double precision,
  D06 smallint,
  D06H double precision,
  D07 smallint,
  D07H double precision,
  D08 smallint,
  D08H double precision,
  D09 smallint,
  D09H double precision,
  D10 smallint,
  D10H double precision,
  D11 smallint,
  D11H double precision,
  D12 smallint,
  D12H double precision,
  D13 smallint,
  D13H double precision,
  D14 smallint,
  D14H double precision,
  D15 smallint,
  D15H double precision,
  D16 smallint,
  D16H double precision,
  D17 smallint,
  D17H double precision,
  D18 smallint,
  D18H double precision,
  D19 smallint,
  D19H double precision,
  D20 smallint,
  D20H double precision,
  D21 smallint,
  D21H double precision,
  D22 smallint,
  D22H double precision,
  D23 smallint,
  D23H double precision,
  D24 smallint,
  D24H double precision,
  D25 smallint,
  D25H double precision,
  D26 smallint,
  D26H double precision,
  D27 smallint,
  D27H double precision,
  D28 smallint,
  D28H double precision,
  D29 smallint,
  D29H double precision,
  D30 smallint,
  D30H double precision,
  D31 smallint,
  D31H double precision,
  ISSUM smallint,
  CDVO integer,
  GRAPHIC integer,
  ISRECALCMN smallint,
  DAYS smallint,
  HOURS double precision,
  HANDDAYS smallint,
  HANDHOURS smallint,
  DT_EDIT timestamp,
  GRAPHICPLAN integer
);

-- A person's calculated and hand-entered records of kinds of pay by month (ZRPCALCVO: the calculation's scripts write
-- them through PayVBApplication.InsertVo, a saving calculation first removes the month's automatic ones, HAND = 0;
-- NEXTMONTH, CLASSVO, STATUSIMPORT and the group payment GROUPPAY as the documents register, IPayUni.GetDocExt, reads them).
CREATE TABLE ZRPCALCVO (
  CODE serial PRIMARY KEY,
  IDPERS bigint,
  VO_TYPE smallint,
  DT_RP timestamp,
  DT_UP timestamp,
  CDVO integer,
  DT_BEG timestamp,
  DT_END timestamp,
  DAYS smallint,
  HOURS double precision,
  RPERCENT double precision,
  RSUM double precision,
  HAND smallint,
  EXPLAN varchar(4000),
  RSUMCALC double precision,
  PRIVILAGE integer,
  RSUMPRIVILAGE double precision,
  RSUM1 double precision,
  RSUM2 double precision,
  STORNOREC integer,
  CODEPOSTVO bigint,
  CODEGROUP bigint,
  BOARD integer,
  PLANDAYS integer,
  PLANHOURS double precision,
  PLANREVENUE double precision,
  ASSOCIATED bigint,
  TMPDAYS integer,
  TMPHOURS double precision,
  NUMMEDCERTIF varchar(50),
  DT_BEGNEXT timestamp,
  DT_ENDNEXT timestamp,
  INTT integer,
  DT_PAY timestamp,
  CDMETHOD integer,
  DT_STORNO timestamp,
  RSUM20 double precision,
  NEXTMONTH smallint,
  CLASSVO smallint,
  STATUSIMPORT smallint,
  GROUPPAY bigint
);

-- The personal accounts as the server's PayLicSchets reads and writes them: a person's account fields (PHYSPERSONS), the books
-- its list joins by code (staff categories ZRPHBSPSOST with their type, posts ZRPHBPOST, ranks, titles, qualification, difference
-- and profession classes with their sums: ZRPHBRANK, ZRPHBTITLE, ZRPHBQUALIF, ZRPHBDIFF, ZRPHBPROFY), the addresses with their
-- text (ZRPPHYSPERSADR: 1 registration, 2 residence, 3 birth) and the bank accounts (ZRPLICACCOUNT).
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS NUM varchar(20);
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS NAME varchar(250);
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS SEX integer;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS DOCCODE bigint;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS SERDOC varchar(50);
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS NUMDOC varchar(50);
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS VYDDOC varchar(250);
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS DATEDOC timestamp;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS NUMTEL varchar(50);
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS ADDR varchar(250);
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS BIRTHDATE timestamp;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS "shared" integer;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS WOFEE integer;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS TAXINSPNUM varchar(20);
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS WORKBOOK integer;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS "dateadd" timestamp;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS DATEEND timestamp;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS SPFU integer;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS SPD integer;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS NRC integer;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS NEWRM integer;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS DRFO varchar(20);
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS EMAIL varchar(250);
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS MOBTEL varchar(50);
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS USEMOB integer;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS EDRPOU varchar(20);
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS DEPID bigint;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS LASTNAME varchar(100);
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS FIRSTNAME varchar(100);
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS MIDDLENAME varchar(100);
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS UKR_GROMAD smallint;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS TN integer;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS NAMER varchar(250);
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS NAMED varchar(250);
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS SALARY double precision;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS SPSOST integer;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS POST integer;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS GRAPHIC integer;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS NPENS varchar(50);
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS DT_PENS timestamp;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS STSTRAX integer;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS INVALID smallint;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS ACCEXPENSES integer;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS RISEMINZP smallint;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS CATPENS smallint;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS RANK integer;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS TITLE integer;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS QUALIF integer;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS DIFF integer;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS PROFY integer;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS PAYNPP integer;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS DT_RECALC timestamp;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS NOTINDEXING smallint;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS PRIVCHRN smallint;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS PRIVDOX smallint;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS RNSTRAX varchar(50);
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS CDVO integer;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS DT_EDIT timestamp;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS PROFNAME varchar(250);
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS PROFZKPP varchar(50);
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS PROFKP varchar(50);
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS NAKAZPR varchar(50);
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS DATEPR timestamp;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS NAKAZZV varchar(50);
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS DATEZV timestamp;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS REASONSZV varchar(250);
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS UNIQEDR varchar(50);
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS PHOTO bytea;

CREATE TABLE ZRPHBSPSOST (
  CODE serial PRIMARY KEY,
  FIRM bigint,
  NUM integer,
  NAME varchar(250),
  SS_TYPE integer
);

CREATE TABLE ZRPHBPOST (
  CODE serial PRIMARY KEY,
  FIRM bigint,
  NUM varchar(20),
  NAME varchar(250)
);

CREATE TABLE ZRPHBRANK (
  CODE serial PRIMARY KEY,
  FIRM bigint,
  NUM integer,
  NAME varchar(250),
  RSUM double precision
);

CREATE TABLE ZRPHBTITLE (
  CODE serial PRIMARY KEY,
  FIRM bigint,
  NUM integer,
  NAME varchar(250),
  RSUM double precision
);

CREATE TABLE ZRPHBQUALIF (
  CODE serial PRIMARY KEY,
  FIRM bigint,
  NUM integer,
  NAME varchar(250),
  RSUM double precision
);

CREATE TABLE ZRPHBDIFF (
  CODE serial PRIMARY KEY,
  FIRM bigint,
  NUM integer,
  NAME varchar(250),
  RSUM double precision
);

CREATE TABLE ZRPHBPROFY (
  CODE serial PRIMARY KEY,
  FIRM bigint,
  NUM integer,
  NAME varchar(250),
  RSUM double precision
);

CREATE TABLE ZRPPHYSPERSADR (
  CODE serial PRIMARY KEY,
  FIRM bigint,
  IDPERS bigint,
  ADDRTYPE smallint,
  COUNTRY integer,
  ZIP varchar(20),
  REGION integer,
  AREA integer,
  LOCALITY integer,
  DISTRICT integer,
  STREET integer,
  STREETCAT integer,
  BUILDNUM varchar(20),
  BUILDLETTER varchar(20),
  CORPSNUM varchar(20),
  APARTNUM varchar(20),
  ADDADDR varchar(250),
  APARTTYPE smallint,
  ADR_STR varchar(1000)
);

CREATE TABLE ZRPLICACCOUNT (
  CODE serial PRIMARY KEY,
  IDPERS bigint,
  DT_RP timestamp,
  BANK integer,
  ACCOUNT varchar(50),
  RSUM double precision,
  RPERCENT double precision
);

-- A person's posts by dates with the profession (PayLicSchets.GetLicPost/AddLicPost; the ESV report's table 5 joins it).
CREATE TABLE ZRPHBPOSTDT (
  CODE serial PRIMARY KEY,
  IDPERS bigint,
  DT_BEG timestamp,
  DT_END timestamp,
  POSTCODE integer,
  PROFNAME varchar(250),
  PROFKP varchar(50),
  PROFZKPP varchar(50)
);

-- The time sheet's symbols and colours of the kinds of pay by scheme of display (PayUni.GetBoardView/SetBoardView;
-- CDVO 1-4 the sheet's own symbols, with no kind of pay).
CREATE TABLE ZRPBOARDVIEW (
  CODE serial PRIMARY KEY,
  FIRM bigint,
  CDVO integer,
  SCHEME integer,
  SYMBOL varchar(10),
  COLOR integer
);

-- The fields of a scheme of display (PayUni.GetSchemeFld/AddSchemeFld): their order, names, source column, shown and
-- system flags, width, length, type, alignment, group and sort.
CREATE TABLE ZRPSCHEMEFLD (
  CODE serial PRIMARY KEY,
  SCHEME integer,
  NUM integer,
  NAME varchar(250),
  SHORTNAME varchar(100),
  COL_SRC varchar(100),
  COL_SHOW smallint,
  COL_SYS smallint,
  COL_WIDTH integer,
  COL_LEN integer,
  COL_TYPE smallint,
  COL_ALLIGN smallint,
  COL_GROUP smallint,
  COL_SORT smallint,
  PART_SORT integer
);

-- The personal accounts' history by month (PayLicSchets.AddLicHistory/GetLicHistory): an account's fields as they stood in
-- the month (DT_RP), the ones the month's list reads in place of the account's own.
CREATE TABLE ZRPLICHISTORY (
  CODE serial PRIMARY KEY,
  IDORG bigint,
  IDPERS bigint,
  DT_RP timestamp,
  DT_EDIT timestamp,
  NUM varchar(20),
  SEX integer,
  NUMTEL varchar(50),
  WOFEE integer,
  TAXINSPNUM varchar(20),
  WORKBOOK integer,
  DT_BEG timestamp,
  DT_END timestamp,
  SPFU integer,
  SPD integer,
  NRC integer,
  EMAIL varchar(250),
  MOBTEL varchar(50),
  EDRPOU varchar(20),
  DEPID bigint,
  LASTNAME varchar(100),
  FIRSTNAME varchar(100),
  MIDDLENAME varchar(100),
  UKR_GROMAD smallint,
  TN integer,
  SALARY double precision,
  SPSOST integer,
  POST integer,
  GRAPHIC integer,
  STSTRAX integer,
  INVALID smallint,
  ACCEXPENSES integer,
  RISEMINZP smallint,
  CATPENS smallint,
  RANK integer,
  TITLE integer,
  QUALIF integer,
  DIFF integer,
  PROFY integer,
  NOTINDEXING smallint,
  PRIVDOX smallint,
  PRIVCHRN smallint,
  RNSTRAX varchar(50),
  CDVO integer,
  PROFNAME varchar(250),
  PROFZKPP varchar(50),
  PROFKP varchar(50),
  NAKAZPR varchar(50),
  DATEPR timestamp,
  NAKAZZV varchar(50),
  DATEZV timestamp,
  REASONSZV varchar(250),
  UNIQEDR varchar(50)
);

-- The calculation's funds by month (PayVBApplication.InsertFund and the fund scripts' reads; HAND 1 a record set by hand, which a
-- saving calculation keeps).
CREATE TABLE ZRPCALCFUND (
  CODE serial PRIMARY KEY,
  IDPERS bigint,
  DT_RP timestamp,
  DT_UP timestamp,
  CDFD integer,
  RSUM double precision,
  RSUMCALC double precision,
  RSUM1 double precision,
  RPERCENT double precision,
  EXTSUM double precision,
  HAND smallint,
  RPERCENT1 double precision
);

-- The taxes of a calculation record (ZRPCALCVO's CODE as CDREC) by the tax's kind of pay (PayVBApplication's InsertTax/GetTax;
-- HAND 1 a sum set by hand).
CREATE TABLE ZRPCALCTAX (
  CDREC bigint,
  CDVO integer,
  RSUM double precision,
  HAND smallint
);

-- A time sheet's days (PayBoards' *BoardByDay): the day, its kind of time (DTYPE, RB_DAY) and hours, HANDVO 1 a day set by hand.
CREATE TABLE ZRPBOARDBYDAY (
  CODE serial PRIMARY KEY,
  IDBOARD bigint,
  DT_RP timestamp,
  DTYPE smallint,
  DHOUR double precision,
  HANDVO smallint
);

-- The payroll's reports (PayReports): the firm's (FIRM -1 the system's, FindLostReports gives a firm the ones it lacks by
-- CHARCODE), their flags and group (PART), and the report's template text (TMPL).
CREATE TABLE ZRPZVIT (
  CODE serial PRIMARY KEY,
  FIRM bigint,
  CHARCODE varchar(50),
  NAME varchar(250),
  PARAM1 smallint,
  PARAM2 smallint,
  REPTYPE smallint,
  ZVITZRP smallint,
  ZRPNOTDELETED smallint,
  NEEDCALCULATIONS smallint,
  NEEDFONDS smallint,
  NEEDPOSTINGS smallint,
  PART varchar(100),
  EXPANDED smallint,
  TMPL text
);

-- A person's rests by month and kind of pay (PayVBApplication.InsertRest, PayCalculate's GetSaldo/DelSaldo; HAND 1 a rest set
-- by hand, CDMETHOD the method that wrote it).
CREATE TABLE ZRPCALCREST (
  CODE serial PRIMARY KEY,
  IDPERS bigint,
  DT_RP timestamp,
  CDVO integer,
  RSUM double precision,
  HAND smallint,
  CDMETHOD integer
);

-- A calculation record's reversal links (PayVBApplication.InsertStorno/IsStornoRecord): the master record and kind of pay, the
-- detail record and kind of pay, the reversing record, its period, days, hours and sum.
CREATE TABLE ZRPCALCSTORNO (
  CODE serial PRIMARY KEY,
  CD_MASTER bigint,
  CDVOMASTER integer,
  CD_DETAIL bigint,
  CDVODETAIL integer,
  CD_STORNO bigint,
  DT_BEG timestamp,
  DT_END timestamp,
  DAYS integer,
  HOURS double precision,
  RSUM double precision
);

-- The payroll reports' configuration tree (PayReports' Fill*CfgTree): a form's nodes (FORM the form's code, NUM and
-- NUM_PARENT the tree, ITEM_TYPE and VO_TYPE what a node takes), and the firm's kinds of pay set to a node (ZRPREPCFG).
CREATE TABLE ZRPHBREPCFG (
  CODE serial PRIMARY KEY,
  FORM varchar(50),
  NUM integer,
  NUM_PARENT integer,
  NAME varchar(250),
  DESCRIPTION varchar(1000),
  ITEM_TYPE integer,
  VO_TYPE integer
);

-- The firm's kinds of pay set to a node of the reports' configuration tree (PayReports' *RepTool*; VO_TYPE the node's use).
CREATE TABLE ZRPREPCFG (
  HBREP integer,
  CDVO integer,
  FIRM bigint,
  VO_TYPE integer
);

-- The banks' book as the payroll's export schemes and accounts join it (HBBANK: the bank's number and name by code).
CREATE TABLE HBBANK (
  CODE serial PRIMARY KEY,
  NUM varchar(20),
  NAME varchar(250),
  IKOD varchar(20)
);

-- The payroll's export schemes (PayUni's *SchemeExp): a firm's scheme of a type with its folder, file, file type, kind of
-- pay and bank (HBBANK's code).
CREATE TABLE ZRPSCHEMEEXP (
  CODE serial PRIMARY KEY,
  FIRM bigint,
  SC_TYPE smallint,
  NAME varchar(250),
  EXP_FOLDER varchar(1000),
  EXP_FILE varchar(250),
  FILE_TYPE smallint,
  VO_NUM integer,
  BANK bigint
);

-- An export scheme's fields (PayUni's *SchemeExpFld): the source table and column, the exported name, type, length and
-- decimals, the group, order and a fixed value.
CREATE TABLE ZRPSCHEMEEXPFLD (
  CODE serial PRIMARY KEY,
  SCHEME_ID bigint,
  NUM integer,
  NAME varchar(250),
  TAB varchar(100),
  COL_SRC varchar(100),
  COL_SYS smallint,
  COL_GROUP integer,
  EXP_SRC varchar(100),
  EXP_TYPE smallint,
  EXP_LEN integer,
  EXP_DEC integer,
  PART_SORT smallint,
  VAL varchar(250)
);

-- The payroll registers' filters (PayUni's *Filter): a firm's filter of a scheme type by name.
CREATE TABLE ZRPFILTER (
  CODE serial PRIMARY KEY,
  FIRM bigint,
  NAME varchar(250),
  SC_TYPE smallint
);

-- A filter's conditions (PayUni's *FilterFld): the column, its type and group, the operation (a keyword's NUM), the value and
-- how it joins the one before (COND 0 and, else or).
CREATE TABLE ZRPFILTERFLD (
  CODE serial PRIMARY KEY,
  FILTER_ID bigint,
  NUM integer,
  NAME varchar(250),
  COL_SRC varchar(100),
  COL_TYPE smallint,
  COL_GROUP smallint,
  OPERATION integer,
  VAL varchar(250),
  COND smallint
);

-- A person's fixed indexing base by month (PayCalculate's *IndFix: one sum a person and month, set again in place).
CREATE TABLE ZRPINDFIX (
  IDPERS bigint,
  DT_RP timestamp,
  RSUM double precision
);

-- A person's salary raise coefficients by month (the personal account's leaves tab; its pack edit computes them from the
-- previous month's salary; IZrpInit.GetHB/InsertHB/DelRec; the calculation reads them).
CREATE TABLE ZRPMIDDLEZPCOEFF (
  CODE serial PRIMARY KEY,
  IDPERS bigint,
  DT_BEG timestamp,
  RSUM double precision,
  HAND integer
);

-- A person's minimum wages by period (IPersonSpr.GetPersonsMin/UpdatePersonsMin: the personal account's privileges tab;
-- the calculation's GetSumMinZpEx) over their book ZRPMINSLRUSER (the tab's picker reads CODE, NAME, RSUM).
CREATE SEQUENCE IF NOT EXISTS GEN_ZRPLICMINSLR_ID;
CREATE TABLE ZRPLICMINSLR (
  CODE bigint PRIMARY KEY,
  IDPERS bigint,
  MINSLR_CD bigint,
  DT_BEG timestamp,
  DT_END timestamp
);
CREATE TABLE ZRPMINSLRUSER (
  CODE serial PRIMARY KEY,
  FIRM bigint,
  NAME varchar(250),
  RSUM double precision
);

-- The categories of insured persons (book 448 of ZVITSPR.XML: the personal account's editor reads an account's STSTRAX
-- there; the environment's hot books load its rates RKOEFNAR/RKOEFUTR by firm; the ESV report reads RKOEFUTR).
CREATE TABLE ZRPHBCHEV (
  CODE serial PRIMARY KEY,
  FIRM bigint,
  DT_BEG timestamp,
  NUM integer,
  NAME varchar(250),
  RKOEFNAR double precision,
  RKOEFUTR double precision
);

-- The books behind a personal account's privileges and seniority tabs (IPayEnvr.GetUnits names the account's rows by
-- them): the working conditions' privileges for all firms ZRPHBFOPRIV (the environment's global books load its rates);
-- the firm's kinds of seniority ZRPHBSENIORITY are read by FIRM.
CREATE TABLE ZRPHBFOPRIV (
  CODE serial PRIMARY KEY,
  NUM integer,
  NAME varchar(250),
  DT_BEG timestamp,
  RKOEF double precision,
  TAXDECR double precision,
  ISCANCELSOCPRIV smallint
);
-- The decrease coefficients of the firm's contribution base by month (the calculation paper's funds tab and the ESV
-- report read VAL of YEARS/MONTHES; PayVBApplication.GetCorCoef).
CREATE TABLE HBDECRCOEF (
  CODE serial PRIMARY KEY,
  IDORG bigint,
  YEARS integer,
  MONTHES integer,
  VAL double precision
);

-- The firm's starts of use of the payroll (the set-up wizard's month, IPayUni.AddExpDate: when it was set).
CREATE TABLE ZRPHBEXPDATE (
  FIRM bigint,
  DT_BEG date,
  DT_CREATE timestamp
);

-- The rates of the contribution on a labour contract by date (the hand books' add asks whether the firm keeps its own
-- rows, IZrpInit.IsCustomSpr; the environment and the ESV report read RSUM from DT_BEG).
CREATE TABLE ZRPHBINCTAXRATE (
  CODE serial PRIMARY KEY,
  FIRM bigint,
  DT_BEG timestamp,
  RSUM double precision
);

-- A person's calculation paper of a month as a PDF, with the address it went to and when (PayLicSchets' *CalcPaperPDF).
CREATE TABLE ZRPCALCPAPER (
  CODE serial PRIMARY KEY,
  IDPERS bigint,
  DT_RP timestamp,
  DATESEND timestamp,
  PAPERPDF bytea,
  EMAIL varchar(250)
);

-- The calculation paper's recalculation of a person's deductions and funds from a date, by month (PayUni's *Recalc), its
-- returns of kinds of pay by sum or percent (*CalcReturn), and the firm's piecework operations in groups (*HBEntOper) with
-- a calculation record's jobs by them (*Jobs).
CREATE TABLE ZRPRECALC (
  IDPERS bigint,
  DT_RP timestamp,
  DT_DED timestamp,
  DT_FUND timestamp
);
CREATE TABLE ZRPCALCRETURN (
  CODE serial PRIMARY KEY,
  IDPERS bigint,
  CDVO integer,
  RSUM double precision,
  RPERCENT double precision
);
CREATE TABLE ZRPHBENTOP (
  CODE serial PRIMARY KEY,
  FIRM bigint,
  PARENT bigint,
  CD_OP varchar(50),
  NAME varchar(250),
  PRICE double precision,
  STTIME double precision,
  CATEGORY integer,
  RATE double precision,
  ISGROUP smallint
);
-- The holidays' book (IZrpInit.GetHB: the time sheet, graphics and calculation read a day's holiday): HOLIDAYCONST 0 the
-- date DT_BEG alone, else the same day and month each year from DT_BEG to DT_END (none: no end).
CREATE TABLE ZRPHBHOLIDAY (
  CODE serial PRIMARY KEY,
  DT_BEG date,
  DT_END date,
  NAME varchar(250),
  HOLIDAYCONST smallint
);
-- The firm's transfers of working days (a graphic with USETRANSDAYS: its calendar swaps the day DT_OLD with DT_NEW).
CREATE TABLE ZRPHBCHWRKDAY (
  CODE serial PRIMARY KEY,
  FIRM bigint,
  DT_OLD date,
  DT_NEW date
);
CREATE TABLE ZRPJOBS (
  CODE serial PRIMARY KEY,
  CD_MASTER bigint,
  CD_OP bigint,
  NUM_ORDER varchar(50),
  DT_ORDER timestamp,
  SCHET integer,
  QUANTITY double precision,
  PRICE double precision,
  STTIME double precision,
  RKOEF double precision,
  RSUM double precision,
  NORMTIME double precision
);

-- The reports' register of a period (IRepData.GetRepRst): a form's part and group (FORMPRT, GROUPS), the firm's marks of
-- its forms (FORMUS), the forms' classifiers (FORMCLS) and their calendar of periods and send terms (CALFORMS); FORM's
-- test and out-of-use marks and group code, PART's subsystem.
CREATE TABLE GROUPS (
  CODE integer PRIMARY KEY,
  NAME varchar
);
CREATE TABLE FORMPRT (
  FORM integer,
  PART integer,
  GRP integer
);
CREATE TABLE FORMUS (
  FORM integer,
  NOTUSED integer
);
-- An organisation's counters of a form's documents by period (IReps.GetFormCntTable, UpdateFormCnt: the form's properties).
CREATE TABLE FORMCNT (
  FORM integer,
  IDORG bigint,
  PERTYPE smallint,
  PERDATE timestamp,
  FROMCNT integer,
  TOCNT integer,
  ISCUSTOMCNT boolean
);
CREATE TABLE FORMCLS (
  IDFORM integer,
  CFGNMR integer,
  IDCLASSIF bigint
);
CREATE TABLE CALFORMS (
  FORM integer,
  PTYPE integer,
  PDATE timestamp,
  SDATE timestamp
);
ALTER TABLE FORM ADD COLUMN IF NOT EXISTS TEST integer;
ALTER TABLE FORM ADD COLUMN IF NOT EXISTS NOTUSED integer;
ALTER TABLE FORM ADD COLUMN IF NOT EXISTS GRPCODE varchar(20);
-- The name of the form's files in the server's templates' folder TMPL (<TXTFILE>.tmpl, its description; .bas/.ubs,
-- its scripts); CHARCODE where it is null.
ALTER TABLE FORM ADD COLUMN IF NOT EXISTS TXTFILE varchar(20);
-- The forms' adoption and cancellation dates and an organisation's own forms in its parts and groups (FORMPRTUSR), as
-- the templates' lists show them (IReps.GetFormPRT, GetTemplateByParam).
ALTER TABLE FORM ADD COLUMN IF NOT EXISTS DATEBEG timestamp;
ALTER TABLE FORM ADD COLUMN IF NOT EXISTS DATEEND timestamp;
CREATE TABLE IF NOT EXISTS FORMPRTUSR (
  CODE bigserial PRIMARY KEY,
  FORM integer,
  IDORG bigint,
  PART integer,
  GRP integer,
  CMPL integer
);
-- Whether the form's reports go by e-mail (1), as the report editor offers its sending.
ALTER TABLE FORM ADD COLUMN IF NOT EXISTS EMAILABLE integer;
ALTER TABLE PART ADD COLUMN IF NOT EXISTS SUBSYSTEM integer;
-- A role's closed group of forms is closed within a part.
ALTER TABLE ACCESSTOFORMS ADD COLUMN IF NOT EXISTS PART integer;

-- A document's document flow status (ZDocumentImplData.FDocFlowStt), and the errors and warnings its check found
-- (IReps.SaveDocErrorInfo/LoadDocErrorInfo), in their order.
ALTER TABLE CARD ADD COLUMN IF NOT EXISTS DOCFLOWSTT integer;
CREATE TABLE CARDERRINFO (
  CARDCODE bigint NOT NULL REFERENCES CARD (CODE) ON DELETE CASCADE,
  NUM integer,
  KIND integer,
  FIELDNAME varchar,
  MESSAGE varchar,
  LINE integer
);

-- A journal operation's file kind and body, note, the partner's code and address it went to, the way, the reason and the
-- station (IReps.AddCardJournalOper).
ALTER TABLE CARDJOURNALOPER ADD COLUMN IF NOT EXISTS FILETYPE integer;
ALTER TABLE CARDJOURNALOPER ADD COLUMN IF NOT EXISTS BODY bytea;
ALTER TABLE CARDJOURNALOPER ADD COLUMN IF NOT EXISTS NOTES varchar;
ALTER TABLE CARDJOURNALOPER ADD COLUMN IF NOT EXISTS PEDRPOU varchar;
ALTER TABLE CARDJOURNALOPER ADD COLUMN IF NOT EXISTS MAIL varchar;
ALTER TABLE CARDJOURNALOPER ADD COLUMN IF NOT EXISTS EXCHANGEWAY integer;
ALTER TABLE CARDJOURNALOPER ADD COLUMN IF NOT EXISTS REASON varchar;
ALTER TABLE CARDJOURNALOPER ADD COLUMN IF NOT EXISTS CLIENTIP varchar;

-- The register of queries to state bodies and their answers (GovQry): the organisation, the form's part, the
-- document's card and form, when sent, for which date, when the answer came, the file, the date of the tax
-- invoices' accounting, the form of document asked (FTYPE).
CREATE TABLE GOVQRY (
  CODE bigint PRIMARY KEY,
  IDORG bigint,
  IDPART bigint,
  CARDCODE bigint,
  FORMCODE bigint,
  FILENAME varchar(250),
  SNDDATE timestamp,
  TODATE timestamp,
  FORDATE timestamp,
  RCVDATE timestamp,
  NAKLACCDATE timestamp,
  IDQRYPARENT bigint,
  QRYNUM varchar(50),
  NOTATION varchar(250),
  FTYPE varchar(10)
);
CREATE SEQUENCE GEN_GOVQRY_ID;
-- The queries' documents read (their answers made at the first close of the editor: IGovQry.SaveGovQryReadDoc).
CREATE TABLE GOVQRYREADDOC (CARDCODE bigint PRIMARY KEY);

-- The corporate incoming register (ICorpGalsaRix): the subsystem a form's documents belong to (SIGNCMPL,
-- ZFormPartSubSys) and the folders of the organisations' tree (ABFOLDERS, under IDPARENT; ORG.IDFOLDER).
ALTER TABLE FORM ADD COLUMN IF NOT EXISTS SIGNCMPL integer;
CREATE TABLE IF NOT EXISTS ABFOLDERS (
  CODE bigint PRIMARY KEY,
  IDPARENT bigint,
  FOLDERNAME varchar
);

-- The documents' tags (IDFDocsV2.SetDocHBTag): a card's tag (HBTAG.CODE) and the history of the tags set and taken
-- off, with who did it and when.
ALTER TABLE CARD ADD COLUMN IF NOT EXISTS TAG integer;
CREATE TABLE IF NOT EXISTS TAGHISTORY (
  CARDCODE bigint,
  TAGTEXT varchar,
  USERLOGIN varchar,
  DATEADDED timestamp
);

-- The comparison with the register of tax invoices (IComparison, IGovQry.GetCurrentFormCodeForType): the date of a
-- tax invoice's registration (SEND_DPA_DATE, SEND_DPA 12 registered), the forms of the kinds of queries (QRYTYPE 1
-- the tax invoices' query; ISJUR 1 of organisations, 0 of persons, empty of both), and an organisation's counters by
-- day: the registered tax invoices (CNTREAL), those the answer counts (CNTREQ), when a query by date or by list was
-- last sent for the day (CHKBYDATE, CHKBYLIST), the department's route (ISFILL).
ALTER TABLE FJ1201002_MAIN ADD COLUMN IF NOT EXISTS SEND_DPA_DATE timestamp;
ALTER TABLE FJ1201202_MAIN ADD COLUMN IF NOT EXISTS SEND_DPA_DATE timestamp;
CREATE TABLE IF NOT EXISTS GOVQRYKIND (
  FORMCODE integer,
  QRYTYPE integer,
  ISJUR smallint
);
CREATE TABLE IF NOT EXISTS DOCREGCOUNTER (
  IDORG bigint,
  FORDATE timestamp,
  ISFILL integer,
  CNTREAL integer,
  CNTREQ integer,
  CHKBYDATE timestamp,
  CHKBYLIST timestamp
);

-- The universal import's templates (IUniImp): the form (FORMCODE) or primary document's template (CHARCODE, GUID,
-- ISUSERTMPL) a template fills, its file kind (IMPTYPE, FileExtExpSAPType), the files' columns of the EDRPOU and the
-- period's date and type, whether rows of a key seen before are left out; codes above 10000000 the system ones.
CREATE TABLE IF NOT EXISTS IUTEMPLATE (
  CODE bigint PRIMARY KEY,
  IDORG bigint,
  NAME varchar(250),
  IMPTYPE smallint,
  FORMCODE bigint,
  CHARCODE varchar(20),
  GUID varchar(50),
  ISUSERTMPL smallint,
  PKEDRPOU varchar(100),
  PKPERDATE varchar(100),
  PKPERTYPE varchar(100),
  NODOUBLE smallint
);
-- A template's files (tables): the file named when the table was made.
CREATE TABLE IF NOT EXISTS IUTMPLTST (
  CODE bigint PRIMARY KEY,
  TMPL bigint REFERENCES IUTEMPLATE (CODE) ON DELETE CASCADE,
  FILENAME varchar(500)
);
-- A file's column (FLDIMP, its type) and the document's field it fills (FLDDOC of the table FLDDOCTBNM, its type
-- and caption).
CREATE TABLE IF NOT EXISTS IUTMPLFLD (
  CODE bigint PRIMARY KEY,
  TMPLST bigint REFERENCES IUTMPLTST (CODE) ON DELETE CASCADE,
  FLDIMP varchar(100),
  FLDIMPTP varchar(50),
  FLDDOC varchar(100),
  FLDDOCTP varchar(50),
  FLDDOCCAP varchar(500),
  FLDDOCTBNM varchar(100)
);
-- The files' columns that tell a template's documents apart.
CREATE TABLE IF NOT EXISTS IUTMPLPKDC (
  CODE bigint PRIMARY KEY,
  TMPL bigint REFERENCES IUTEMPLATE (CODE) ON DELETE CASCADE,
  PKFLDNM varchar(100)
);
CREATE SEQUENCE IF NOT EXISTS GEN_IUTEMPLATE_ID;

-- The journal of events (IJournalEvents, LOGSEVENT as the registers' filter of the automatic processing names it): an
-- organisation's event (EVENTNUM, the LogEnum) by a user from a machine, when, its text and error, the document's card
-- and appendix it concerns and how many documents were sent.
CREATE TABLE IF NOT EXISTS LOGSEVENT (
  CODE bigserial PRIMARY KEY,
  IDORG bigint,
  IDUSER bigint,
  EVENTNUM integer,
  DATETIME timestamp,
  TEXT varchar,
  EREASON varchar,
  CARDCODE bigint,
  IDAPPENDIX bigint,
  DOCSSENT integer,
  MACHINENAME varchar(250)
);
-- The journal's settings (Налаштування журналу подій): the events it does not write (LOGNUM, the LogEnum's name: a
-- fresh journal writes every one) and how many days it keeps its records (one row).
CREATE TABLE IF NOT EXISTS LOGSOFF (
  LOGNUM varchar(100) PRIMARY KEY
);
CREATE TABLE IF NOT EXISTS LOGDAYS (
  DAYS integer
);

-- The firm's register of archive bases of primary documents (IArchive.ConnectArhive; the archive manager's columns):
-- the archive's identifier, when it was made and by which version, its documents' period, name, comment, file and
-- state (ArchStatuse: 1 connected, 2 disconnected); ARCHCARD: the archived cards and the archive that holds each.
CREATE SEQUENCE IF NOT EXISTS GEN_ARCHIVES_ID;
CREATE TABLE IF NOT EXISTS ARCHIVES (
  CODE bigint PRIMARY KEY,
  IDORG bigint,
  ARCH_IDENT varchar(100),
  CRT_DATE timestamp,
  PRG_VERSION varchar(50),
  DOC_DATE_BEG timestamp,
  DOC_DATE_END timestamp,
  ARCH_NAME varchar(250),
  ARCH_COMMENT varchar(1000),
  ARCH_PATH varchar(1000),
  ARCH_STATUS integer
);
CREATE TABLE IF NOT EXISTS ARCHCARD (
  CARDCODE bigint PRIMARY KEY,
  ARCH_IDENT varchar(100),
  DOCID varchar(40)
);

-- The support chat of the stand-in of the vendor's web support service (IWebSupport, ZvitPublishedObjects.Server.
-- WebSupport): a user's chat for an organisation, closed with the helpful question or a call-back request (phone,
-- text), and its messages (the user's own, ISMY 1; a file as base64 in ATTACH).
CREATE SEQUENCE IF NOT EXISTS GEN_WEBCHAT_ID;
CREATE TABLE IF NOT EXISTS WEBCHAT (
  CODE integer PRIMARY KEY DEFAULT nextval('GEN_WEBCHAT_ID'),
  USERID bigint,
  USERLOGIN varchar,
  EDRPOU varchar,
  DEPT varchar,
  FIRMNAME varchar,
  OPENDATE timestamp,
  CLOSEDATE timestamp,
  QUESTIONID integer,
  PHONE varchar,
  REQTEXT varchar
);
CREATE SEQUENCE IF NOT EXISTS GEN_WEBCHATMSG_ID;
CREATE TABLE IF NOT EXISTS WEBCHATMSG (
  CODE integer PRIMARY KEY DEFAULT nextval('GEN_WEBCHATMSG_ID'),
  IDCHAT integer,
  MSGDATE timestamp,
  DISPLAYNAME varchar,
  MESSAGE varchar,
  ISMY smallint,
  QUESTIONID integer,
  ATTACH text
);

-- The persons' books as IPersonSpr reads and writes them: the firm's founders (HBSHARERS) and other physical
-- persons (HBOTHERPHYS), each as FormShareholder edits it (a new row's CODE from GEN_<table>_ID, as ZvData's DB.Update
-- gives it); the persons' insurance periods (PHYSPERSONSEXP) with the pension fund's book of their grounds (HBPFU04)
-- that PersonEdit shows; the person's signature picture, as chosen and binarized (PHYSPERSONS.SIGNIMAGE, SIGNIMAGEBIN).
CREATE SEQUENCE IF NOT EXISTS GEN_HBSHARERS_ID;
CREATE TABLE IF NOT EXISTS HBSHARERS (
  CODE bigint PRIMARY KEY,
  IDORG bigint,
  NUM varchar(20),
  NAME varchar(250),
  LASTNAME varchar(100),
  FIRSTNAME varchar(100),
  MIDDLENAME varchar(100),
  SEX integer,
  BIRTHDATE timestamp,
  TAXINSPNUM varchar(20),
  TAXINSPNAME varchar(250),
  DATEADD timestamp,
  DATEEND timestamp,
  NOTUSED smallint,
  SPD smallint,
  TN integer,
  UKR_GROMAD smallint
);
CREATE SEQUENCE IF NOT EXISTS GEN_HBOTHERPHYS_ID;
CREATE TABLE IF NOT EXISTS HBOTHERPHYS (LIKE HBSHARERS);
ALTER TABLE HBOTHERPHYS ADD PRIMARY KEY (CODE);
CREATE TABLE IF NOT EXISTS HBPFU04 (
  CODE integer PRIMARY KEY,
  NUM varchar(20),
  NAME varchar(250)
);
CREATE TABLE IF NOT EXISTS PHYSPERSONSEXP (
  CODE bigserial PRIMARY KEY,
  PERSCODE integer,
  PFUEXPCODE integer,
  DATEBEG date,
  DATEEND date,
  NUM_NAK varchar(50),
  DT_NAK date
);
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS SIGNIMAGE bytea;
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS SIGNIMAGEBIN bytea;
-- The person's card (PersonEdit): whether the person's e-mail is used, and the kinds of identity documents it names (HBDOCS).
ALTER TABLE PHYSPERSONS ADD COLUMN IF NOT EXISTS USEEMAIL integer;
CREATE TABLE IF NOT EXISTS HBDOCS (
  CODE bigint PRIMARY KEY,
  NAME varchar
);

-- The medical institution's card (IRefBook.GetMedicalInstitutionsCard/SaveMedicalInstitutionsCard, UCMedicalInstitutionsCard):
-- the firm's departments, each department's bed profiles and its staff with their specialty (CODE from GEN_<table>_ID, as
-- ZvData's DB.UpdateDataSet gives it).
CREATE SEQUENCE IF NOT EXISTS GEN_LPU_SECT_ID;
CREATE TABLE IF NOT EXISTS LPU_SECT (
  CODE bigint PRIMARY KEY,
  IDORG bigint,
  NAME varchar(250),
  TYPE_NUM varchar(20),
  TYPE_NAME varchar(250)
);
CREATE SEQUENCE IF NOT EXISTS GEN_LPU_SECT_BED_ID;
CREATE TABLE IF NOT EXISTS LPU_SECT_BED (
  CODE bigint PRIMARY KEY,
  IDLPU_SECT bigint,
  NUM varchar(20),
  NAME varchar(250)
);
CREATE SEQUENCE IF NOT EXISTS GEN_LPU_SECT_PERSONS_ID;
CREATE TABLE IF NOT EXISTS LPU_SECT_PERSONS (
  CODE bigint PRIMARY KEY,
  IDORG bigint,
  IDLPU_SECT bigint,
  NUM varchar(20),
  NAME varchar(250),
  NUM_SPECIALTY varchar(20),
  NAME_SPECIALTY varchar(250)
);

-- The SIUR readings' books of config/ZVITSPR.XML (UCSIURSpr's two lists, filtered by IDORG): the tank gauges'
-- (HBTANKSTATE) and the flow meters' (HBPUMPSTATE) readings with the columns of ZvitData's SIURDS.
CREATE TABLE IF NOT EXISTS HBTANKSTATE (
  CODE bigserial PRIMARY KEY,
  IDORG bigint,
  DTCLIENT timestamp,
  TANKUID varchar(50),
  PRBSERIAL varchar(50),
  PRODUIDNTS varchar(20),
  PRODNMNTS varchar(250),
  PDUIDCH varchar(50),
  FUELVBP varchar(50),
  FUELVBM varchar(50),
  ISBROKEN boolean
);
CREATE TABLE IF NOT EXISTS HBPUMPSTATE (
  CODE bigserial PRIMARY KEY,
  IDORG bigint,
  DTCLIENT timestamp,
  PUMPSERIAL varchar(50),
  PDUIDNTS varchar(20),
  PRNMNTS varchar(250),
  FUELVBP varchar(50),
  FUELVBM varchar(50),
  ISBROKEN boolean
);

-- The personification rows a person's card renames (IPFU.UpdatePersonification through IPFUData): the individual data
-- (FINDANI, with the dates of entry N15-N17 and leaving N18-N20) and the persons' lines of the PFU forms 6 and 5
-- (FFPEN6_TAB1, FFPEN5_TAB1), each of a card (CARDCODE), as db/fb/schema.sql has them.
CREATE TABLE IF NOT EXISTS FINDANI (
  CODE bigserial PRIMARY KEY,
  CARDCODE BIGINT,
  RECNO INTEGER,
  FIRM_EDRPOU VARCHAR(100),
  FIRM_NAME VARCHAR(250),
  REP_NYEAR INTEGER,
  KPU_INN VARCHAR(100),
  KPU_FAM VARCHAR(100),
  KPU_IMJ VARCHAR(100),
  KPU_OTC VARCHAR(100),
  N5 VARCHAR(100),
  N6 VARCHAR(100),
  N7 VARCHAR(100),
  N8 VARCHAR(100),
  N9 VARCHAR(100),
  N10 INTEGER,
  N11 VARCHAR(100),
  N12 VARCHAR(100),
  N13 DOUBLE PRECISION,
  N14 DOUBLE PRECISION,
  N15 VARCHAR(100),
  N16 VARCHAR(100),
  N17 VARCHAR(100),
  N18 VARCHAR(100),
  N19 VARCHAR(100),
  N20 VARCHAR(100),
  N21 VARCHAR(100),
  N22 VARCHAR(100),
  PN INTEGER,
  A1 DOUBLE PRECISION,
  B1 DOUBLE PRECISION,
  C1 DOUBLE PRECISION,
  D1 DOUBLE PRECISION,
  E1 INTEGER,
  A2 DOUBLE PRECISION,
  B2 DOUBLE PRECISION,
  C2 DOUBLE PRECISION,
  D2 DOUBLE PRECISION,
  E2 INTEGER,
  A3 DOUBLE PRECISION,
  B3 DOUBLE PRECISION,
  C3 DOUBLE PRECISION,
  D3 DOUBLE PRECISION,
  E3 INTEGER,
  A4 DOUBLE PRECISION,
  B4 DOUBLE PRECISION,
  C4 DOUBLE PRECISION,
  D4 DOUBLE PRECISION,
  E4 INTEGER,
  A5 DOUBLE PRECISION,
  B5 DOUBLE PRECISION,
  C5 DOUBLE PRECISION,
  D5 DOUBLE PRECISION,
  E5 INTEGER,
  A6 DOUBLE PRECISION,
  B6 DOUBLE PRECISION,
  C6 DOUBLE PRECISION,
  D6 DOUBLE PRECISION,
  E6 INTEGER,
  A7 DOUBLE PRECISION,
  B7 DOUBLE PRECISION,
  C7 DOUBLE PRECISION,
  D7 DOUBLE PRECISION,
  E7 INTEGER,
  A8 DOUBLE PRECISION,
  B8 DOUBLE PRECISION,
  C8 DOUBLE PRECISION,
  D8 DOUBLE PRECISION,
  E8 INTEGER,
  A9 DOUBLE PRECISION,
  B9 DOUBLE PRECISION,
  C9 DOUBLE PRECISION,
  D9 DOUBLE PRECISION,
  E9 INTEGER,
  A10 DOUBLE PRECISION,
  B10 DOUBLE PRECISION,
  C10 DOUBLE PRECISION,
  D10 DOUBLE PRECISION,
  E10 INTEGER,
  A11 DOUBLE PRECISION,
  B11 DOUBLE PRECISION,
  C11 DOUBLE PRECISION,
  D11 DOUBLE PRECISION,
  E11 INTEGER,
  A12 DOUBLE PRECISION,
  B12 DOUBLE PRECISION,
  C12 DOUBLE PRECISION,
  D12 DOUBLE PRECISION,
  E12 INTEGER,
  A13 DOUBLE PRECISION,
  B13 DOUBLE PRECISION,
  C13 DOUBLE PRECISION,
  D13 DOUBLE PRECISION,
  E13 INTEGER,
  A14 VARCHAR(100),
  B14 INTEGER,
  C14 INTEGER,
  D14 INTEGER,
  F14 INTEGER,
  E14 INTEGER,
  J14 INTEGER,
  K14 INTEGER,
  L14 DOUBLE PRECISION,
  M14 VARCHAR(100),
  A15 VARCHAR(100),
  B15 INTEGER,
  C15 INTEGER,
  D15 INTEGER,
  F15 INTEGER,
  E15 INTEGER,
  J15 INTEGER,
  K15 INTEGER,
  L15 DOUBLE PRECISION,
  M15 VARCHAR(100),
  A16 VARCHAR(100),
  B16 INTEGER,
  C16 INTEGER,
  D16 INTEGER,
  F16 INTEGER,
  E16 INTEGER,
  J16 INTEGER,
  K16 INTEGER,
  L16 DOUBLE PRECISION,
  M16 VARCHAR(100),
  A17 VARCHAR(100),
  B17 INTEGER,
  C17 INTEGER,
  D17 INTEGER,
  F17 INTEGER,
  E17 INTEGER,
  J17 INTEGER,
  K17 VARCHAR(100),
  L17 DOUBLE PRECISION,
  M17 VARCHAR(100),
  REP_DATE TIMESTAMP,
  FIRM_RUK VARCHAR(250),
  FIRM_BUH VARCHAR(250),
  REP_KS VARCHAR(100),
  VD VARCHAR(100),
  REP_NAZV VARCHAR(250),
  REP_PERDAT TIMESTAMP,
  REP_PERTYP INTEGER,
  KOD1 VARCHAR(100),
  KOD2 VARCHAR(100),
  ST1 VARCHAR(100),
  ST2 VARCHAR(100),
  RS1 INTEGER,
  RS2 INTEGER,
  FIRM_NM VARCHAR(100),
  NA1 INTEGER,
  DATEADD TIMESTAMP,
  DATEEND TIMESTAMP,
  FIRM_PLTYPE INTEGER,
  PR_ZP DOUBLE PRECISION,
  N23 DOUBLE PRECISION,
  WOFEE INTEGER
);
CREATE TABLE IF NOT EXISTS FFPEN6_TAB1 (
  CODE bigserial PRIMARY KEY,
  CARDCODE BIGINT,
  RECNO INTEGER,
  TAB1_A1 INTEGER,
  KPU_INN VARCHAR(100),
  KPU_FAM VARCHAR(100),
  KPU_IMJ VARCHAR(100),
  KPU_OTC VARCHAR(100),
  TAB1_A6 VARCHAR(100),
  TAB1_A7 VARCHAR(100),
  TAB1_A8 VARCHAR(100),
  TAB1_A9 VARCHAR(100),
  TAB1_A10 VARCHAR(100),
  TAB1_A11 VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS FFPEN5_TAB1 (
  CODE bigserial PRIMARY KEY,
  CARDCODE BIGINT,
  RECNO INTEGER,
  TAB1_A1 INTEGER,
  KPU_INN VARCHAR(100),
  KPU_FAM VARCHAR(100),
  KPU_IMJ VARCHAR(100),
  KPU_OTC VARCHAR(100),
  STAT VARCHAR(100),
  DAT_ROD TIMESTAMP,
  PN INTEGER
);

-- The annual personification (UCPersonification over IPFU and IPFUData): the PFU forms' headers (FFPEN5_MAIN, FFPEN6_MAIN,
-- FSPP_MAIN), the savings part's lines (FSPP_TAB1) and their sources of the year (FSPP_SRC), and the packets' register
-- (FYR_ROZ_MAIN), as db/fb/schema.sql has them.
-- a header's CODE from GEN_FFPEN5_MAIN_ID, which the layer draws it from (UpdateFFPEN5_MAIN's UpdatePrepare)
CREATE SEQUENCE GEN_FFPEN5_MAIN_ID;
CREATE TABLE IF NOT EXISTS FFPEN5_MAIN (
  CODE bigint PRIMARY KEY DEFAULT nextval('GEN_FFPEN5_MAIN_ID'),
  CARDCODE BIGINT,
  RECNO INTEGER,
  FIRM_EDRPOU VARCHAR(100),
  FIRM_NAME VARCHAR(250),
  TABLINES INTEGER,
  REPPAGES INTEGER,
  PN INTEGER,
  REP_DATE TIMESTAMP,
  FIRM_RUK VARCHAR(250),
  REP_KS VARCHAR(100),
  REP_PERDAT TIMESTAMP,
  REP_NAZV VARCHAR(250),
  REP_PERTYP INTEGER,
  A7_9 INTEGER
);
CREATE TABLE IF NOT EXISTS FFPEN6_MAIN (
  CODE bigserial PRIMARY KEY,
  CARDCODE BIGINT,
  RECNO INTEGER,
  FIRM_EDRPOU VARCHAR(100),
  FIRM_NAME VARCHAR(250),
  K1 VARCHAR(100),
  K2 VARCHAR(100),
  K3 VARCHAR(100),
  K4 VARCHAR(100),
  TABLINES INTEGER,
  REPPAGES INTEGER,
  PN INTEGER,
  REP_NYEAR INTEGER,
  REP_DATE TIMESTAMP,
  FIRM_RUK VARCHAR(250),
  REP_KS VARCHAR(100),
  FIRM_ZIP VARCHAR(100),
  REP_NAZV VARCHAR(250),
  REP_PERDAT TIMESTAMP,
  REP_PERTYP INTEGER
);
CREATE TABLE IF NOT EXISTS FSPP_MAIN (
  CODE bigserial PRIMARY KEY,
  CARDCODE BIGINT,
  RECNO INTEGER,
  FIRM_NAME VARCHAR(250),
  TABLINES INTEGER,
  REPPAGES INTEGER,
  PN INTEGER,
  FIRM_RUK VARCHAR(250),
  REP_DATE TIMESTAMP,
  FIRM_EDRPOU VARCHAR(100),
  REP_KS VARCHAR(100),
  REP_NAZV VARCHAR(250),
  REP_PERDAT TIMESTAMP,
  REP_PERTYP INTEGER
);
-- a line's CODE from GEN_FSPP_TAB1_ID, which the layer draws it from (UpdateFSPP_TAB1's UpdatePrepare)
CREATE SEQUENCE GEN_FSPP_TAB1_ID;
CREATE TABLE IF NOT EXISTS FSPP_TAB1 (
  CODE bigint PRIMARY KEY DEFAULT nextval('GEN_FSPP_TAB1_ID'),
  CARDCODE BIGINT,
  RECNO INTEGER,
  TAB1_A1 VARCHAR(100),
  TAB1_A2 VARCHAR(100),
  TAB1_A3 VARCHAR(100),
  TAB1_A4 VARCHAR(100),
  TAB1_A5 VARCHAR(100),
  TAB1_A6 TIMESTAMP,
  TAB1_A7 TIMESTAMP,
  TAB1_A8 VARCHAR(100),
  TAB1_SPRTYPE INTEGER
);
-- a packet's label's CODE from GEN_FYR_ROZ_MAIN_ID, which the layer draws it from (UpdateFyr_Roz_Main's UpdatePrepare)
CREATE SEQUENCE GEN_FYR_ROZ_MAIN_ID;
CREATE TABLE IF NOT EXISTS FYR_ROZ_MAIN (
  CODE bigint PRIMARY KEY DEFAULT nextval('GEN_FYR_ROZ_MAIN_ID'),
  CARDCODE BIGINT,
  RECNO BIGINT,
  NUM_REG VARCHAR(100),
  NAME_DOC VARCHAR(250),
  FIRM_EDRPOU VARCHAR(100),
  FIRM_NAME VARCHAR(250),
  N2 VARCHAR(100),
  N3 VARCHAR(100),
  N4 VARCHAR(100),
  N5 VARCHAR(100),
  N6 VARCHAR(100),
  KPU_INN VARCHAR(100),
  KPU_FAM VARCHAR(100),
  N01 VARCHAR(100),
  N02 VARCHAR(100),
  N03 VARCHAR(100),
  INSP_NAME VARCHAR(250),
  REP_DATE_PR TIMESTAMP,
  N05 VARCHAR(100),
  REP_KS VARCHAR(100),
  REP_PERDAT TIMESTAMP,
  REP_PERTYP BIGINT,
  VD VARCHAR(100),
  FIRM_PLTYPE BIGINT,
  FIRM_PFUNUM VARCHAR(100),
  REP_DATE TIMESTAMP,
  FIRM_PFUNAME VARCHAR(250),
  FIRM_RUK VARCHAR(250),
  FIRM_RUKINN VARCHAR(250),
  FIRM_PFUOTV BIGINT,
  FIRM_BUH VARCHAR(250),
  FIRM_BUHINN VARCHAR(250),
  FIRM_PFUDEPT VARCHAR(100),
  FORMDATE VARCHAR(100),
  IDFORM BIGINT,
  FILENAME VARCHAR(250)
);
CREATE TABLE IF NOT EXISTS FSPP_SRC (
  CODE bigserial PRIMARY KEY,
  REPYEAR INTEGER,
  IDORG BIGINT,
  PN INTEGER,
  TAB1_A2 VARCHAR(100),
  TAB1_A3 VARCHAR(100),
  TAB1_A4 VARCHAR(100),
  TAB1_A5 VARCHAR(100),
  TAB1_A6 TIMESTAMP,
  TAB1_A7 TIMESTAMP,
  TAB1_A8 VARCHAR(100),
  TAB1_SPRTYPE INTEGER
);
-- The one-row table the PostgreSQL layer's GetResultByYear selects its quarters' rows from (FROM DUAL, as Oracle has it).
CREATE OR REPLACE VIEW DUAL AS SELECT 'X'::varchar AS DUMMY;

-- The end of a partner's licence (IPartner.GetPartnerLicStates): null unknown, the least date none ever issued.
ALTER TABLE HBPARTNER ADD COLUMN IF NOT EXISTS LASTLICDATE timestamp;

-- When a user's password was last changed (IUser.SetPassDateChange), and the person of an organisation's staff book
-- (PHYSPERSONS.NUM, the DRFO) a user is there (IUser.GetUserPhysPerson/UpdateUserPhysPerson, the user's card).
ALTER TABLE IUSER ADD COLUMN IF NOT EXISTS PASSDATE timestamp;
-- The user's print settings: pages numbered, and the first page too (IUser.GetPrintPageNumsSettings/UpdatePrintPageNumsSettings).
ALTER TABLE IUSER ADD COLUMN IF NOT EXISTS PRINTPAGENUMS smallint;
ALTER TABLE IUSER ADD COLUMN IF NOT EXISTS PRINTFIRSTPAGENUM smallint;
CREATE TABLE USERPHYSPERSON (
  IDUSER bigint NOT NULL,
  IDORG bigint NOT NULL,
  DRFO varchar(20),
  PRIMARY KEY (IDUSER, IDORG)
);

-- The register's certificate itself, its kind (CertType) and whether its key is a cloud one (the certificate manager
-- reads them for its list and a certificate's details).
ALTER TABLE CERTIF ADD COLUMN IF NOT EXISTS CERTTYPE integer;
ALTER TABLE CERTIF ADD COLUMN IF NOT EXISTS ISSMARTID smallint;
ALTER TABLE CERTIF ADD COLUMN IF NOT EXISTS CERTDATA bytea;
-- When the password of the certificate's secret key was last changed (ICert.GetPassDateChange/RefreshPassDateChange).
ALTER TABLE CERTIF ADD COLUMN IF NOT EXISTS PASSDATE timestamp;

-- The system schemes of display of the payroll registers' groups (FIRM -1), one a group EnvIni.InitIni registers
-- (LICSCHET 2, CALCPAPER 3, DOC 4, BOARD 5, CONTRACT 14, INV 16, ACT 17, TITUL 18), their fields in the block of the payroll schemes' fields:
-- EnvIni takes them for a firm without its own, and without them each payroll window says the database lacks its system schemes.
INSERT INTO ZRPSCHEME (FIRM, SC_TYPE, NAME, COL_DELETE, COL_FROZEN, AUTOVO) VALUES
  (-1, 2, 'Системна', 0, 0, 0),
  (-1, 3, 'Системна', 0, 0, 0),
  (-1, 4, 'Системна', 0, 0, 0),
  (-1, 5, 'Системна', 0, 0, 0),
  (-1, 14, 'Системна', 0, 0, 0),
  (-1, 16, 'Системна', 0, 0, 0),
  (-1, 17, 'Системна', 0, 0, 0),
  (-1, 18, 'Системна', 0, 0, 0);

-- A tax invoice or its correction entered as a register's line (INaklData2.AddNakl, then UpdateNakl's fill of the line
-- from the invoice of a period from December 2014): the invoice's register type and line (RSTTYPE, RSTCODE) and the columns the fill
-- reads; who sent them (SENDER, the editor's stamps); the partner's residence (HBPARTNER.NREZ) and the branch's
-- columns of the line. Sums are numeric: the fill rounds them (PostgreSQL's ROUND(x, 2) takes numeric).
ALTER TABLE FJ1201002_MAIN
  ADD COLUMN IF NOT EXISTS RSTTYPE integer, ADD COLUMN IF NOT EXISTS RSTCODE bigint, ADD COLUMN IF NOT EXISTS PZOB integer,
  ADD COLUMN IF NOT EXISTS N14 integer, ADD COLUMN IF NOT EXISTS N2_1 varchar, ADD COLUMN IF NOT EXISTS N2_1I bigint,
  ADD COLUMN IF NOT EXISTS N2_12 integer, ADD COLUMN IF NOT EXISTS N3 varchar, ADD COLUMN IF NOT EXISTS N4 varchar,
  ADD COLUMN IF NOT EXISTS N19 integer, ADD COLUMN IF NOT EXISTS N27 integer, ADD COLUMN IF NOT EXISTS SENDER integer,
  ADD COLUMN IF NOT EXISTS A5_7 numeric, ADD COLUMN IF NOT EXISTS A5_71 numeric, ADD COLUMN IF NOT EXISTS A5_72 numeric,
  ADD COLUMN IF NOT EXISTS A5_8 numeric, ADD COLUMN IF NOT EXISTS A5_9 numeric, ADD COLUMN IF NOT EXISTS A5_10 numeric,
  ADD COLUMN IF NOT EXISTS A6_7 numeric, ADD COLUMN IF NOT EXISTS A6_71 numeric, ADD COLUMN IF NOT EXISTS A6_72 numeric,
  ADD COLUMN IF NOT EXISTS A6_8 numeric;
CREATE TABLE IF NOT EXISTS FJ1201002_TAB1 (
  CARDCODE bigint,
  RECNO integer,
  TAB1_A9 varchar
);
ALTER TABLE FJ1201202_MAIN
  ADD COLUMN IF NOT EXISTS RSTTYPE integer, ADD COLUMN IF NOT EXISTS RSTCODE bigint, ADD COLUMN IF NOT EXISTS SENDER integer,
  ADD COLUMN IF NOT EXISTS PZOB integer, ADD COLUMN IF NOT EXISTS N1 varchar, ADD COLUMN IF NOT EXISTS N1I bigint,
  ADD COLUMN IF NOT EXISTS N1_12 integer, ADD COLUMN IF NOT EXISTS N2 timestamp, ADD COLUMN IF NOT EXISTS N2_1 varchar,
  ADD COLUMN IF NOT EXISTS N3 varchar, ADD COLUMN IF NOT EXISTS N4 varchar, ADD COLUMN IF NOT EXISTS N13 timestamp,
  ADD COLUMN IF NOT EXISTS N14 integer, ADD COLUMN IF NOT EXISTS N18 integer, ADD COLUMN IF NOT EXISTS N30 integer,
  ADD COLUMN IF NOT EXISTS A1_9 numeric, ADD COLUMN IF NOT EXISTS A1_91 numeric, ADD COLUMN IF NOT EXISTS A1_93 numeric,
  ADD COLUMN IF NOT EXISTS A1_10 numeric, ADD COLUMN IF NOT EXISTS A1_101 numeric, ADD COLUMN IF NOT EXISTS A1_11 numeric,
  ADD COLUMN IF NOT EXISTS A2_9 numeric, ADD COLUMN IF NOT EXISTS A2_91 numeric, ADD COLUMN IF NOT EXISTS A2_93 numeric;
CREATE TABLE IF NOT EXISTS FJ1201202_TAB1 (
  CARDCODE bigint,
  RECNO integer,
  TAB1_A2 varchar, TAB1_A21 varchar, TAB1_A012 varchar,
  TAB1_A11 numeric, TAB1_A12 numeric, TAB1_A14 numeric, TAB1_A91 numeric
);
ALTER TABLE HBPARTNER ADD COLUMN IF NOT EXISTS NREZ integer;
ALTER TABLE FJ1201501_TAB2 ADD COLUMN IF NOT EXISTS TAB2_ABLDEPT varchar, ADD COLUMN IF NOT EXISTS TAB2_ABLEDRPOU varchar;
-- A received tax invoice (NAKL_TYPE 0) entered as the register's incoming line (FJ1201501_TAB1) and filled from it
-- (UpdateNakl): the line's registration date and state, the branch's columns; the invoice's sums' code (PKRED), shares
-- (N17, N18, numeric: the fill divides them by 100), KM (N24) and asset mark (NASSET).
ALTER TABLE FJ1201501_TAB1 ADD COLUMN IF NOT EXISTS TAB1_DTVN date, ADD COLUMN IF NOT EXISTS TAB1_ZAGSTT integer,
  ADD COLUMN IF NOT EXISTS TAB1_ABLDEPT varchar, ADD COLUMN IF NOT EXISTS TAB1_ABLEDRPOU varchar;
ALTER TABLE FJ1201002_MAIN ADD COLUMN IF NOT EXISTS PKRED integer, ADD COLUMN IF NOT EXISTS N17 numeric,
  ADD COLUMN IF NOT EXISTS N18 numeric, ADD COLUMN IF NOT EXISTS N24 integer, ADD COLUMN IF NOT EXISTS NASSET integer;
-- A received correction (Appendix 2, NAKL_TYPE 0) entered as the register's incoming line and filled from it: its
-- sums' code (PKRED), shares (N19, N20, numeric: the fill divides them by 100), asset mark (NASSET) and its lines' sums.
ALTER TABLE FJ1201202_MAIN ADD COLUMN IF NOT EXISTS PKRED integer, ADD COLUMN IF NOT EXISTS N19 numeric,
  ADD COLUMN IF NOT EXISTS N20 numeric, ADD COLUMN IF NOT EXISTS NASSET integer;
ALTER TABLE FJ1201202_TAB1 ADD COLUMN IF NOT EXISTS TAB1_A9 numeric, ADD COLUMN IF NOT EXISTS TAB1_A10 numeric,
  ADD COLUMN IF NOT EXISTS TAB1_A13 numeric, ADD COLUMN IF NOT EXISTS TAB1_A15 numeric;

-- The primary documents' books of contract types (HBPCTTYP) and operation types (HBOPTYP), config/ZVITSPR.XML's
-- dicts 6 and 7 with the columns of ZvitData's PctDS: the templates' preview and designer list them.
CREATE TABLE IF NOT EXISTS HBPCTTYP (
  CODE serial PRIMARY KEY,
  NAME varchar(250),
  ISACTIVE smallint
);
CREATE TABLE IF NOT EXISTS HBOPTYP (
  CODE serial PRIMARY KEY,
  NAME varchar(250),
  ISACTIVE smallint
);

-- The fuel excise register's spoiler (IDFDocsV2.GetExciseRegLimitSum/GetExciseRegLimitVolume, as DFDocsMgrV2 reads
-- them): the tax office's extracts of the tax sum limit (FJ1405501: its date N4 and A1, which the spoiler shows as the
-- sum) and of the remaining volume (FJ1405301: its date N4) with the volume's lines (FJ1402701_TAB1,
-- GetExciseRegLimitVolumeDetail: TAB1_A2, TAB1_A3 of the extract's card), answers of the queries to state bodies (GOVQRY,
-- whose bin mark INTRASH the queries read).
CREATE TABLE IF NOT EXISTS FJ1405501_MAIN (
  CARDCODE bigint PRIMARY KEY,
  N4 timestamp,
  A1 numeric(18,2)
);
CREATE TABLE IF NOT EXISTS FJ1405301_MAIN (
  CARDCODE bigint PRIMARY KEY,
  N4 timestamp
);
CREATE TABLE IF NOT EXISTS FJ1402701_TAB1 (
  CARDCODE bigint,
  TAB1_A2 varchar(250),
  TAB1_A3 numeric(18,2)
);
ALTER TABLE GOVQRY ADD COLUMN IF NOT EXISTS INTRASH smallint;

-- The classifications' book (UCClassif, IReps.GetCLASSIFTable: CODE, NAME and the book type IDHBTYPE its codes are
-- picked from) and a classification's codes (IReps.GetRepCode: REPCODE rows of the classification, IDCLASSIF, with
-- their name), which the forms' classifiers (FORMCLS.IDCLASSIF) and the cards (CARD.IDREPCODE) name.
CREATE TABLE IF NOT EXISTS CLASSIF (
  CODE integer PRIMARY KEY,
  NAME varchar(250),
  IDHBTYPE integer
);
ALTER TABLE REPCODE ADD COLUMN IF NOT EXISTS IDCLASSIF bigint, ADD COLUMN IF NOT EXISTS NAME varchar(250);

-- The tags' book of an organisation (IRefBook.GetHbTag/AddHbTag/UpdateHbTag/DeleteHbTag, FormHbTag): a tag is the firm's
-- (IDORG); a new tag's CODE from GEN_HBTAG_ID.
CREATE SEQUENCE IF NOT EXISTS GEN_HBTAG_ID;
ALTER TABLE HBTAG ADD COLUMN IF NOT EXISTS IDORG bigint, ALTER COLUMN CODE SET DEFAULT nextval('GEN_HBTAG_ID');
-- An organisation's mail servers (IZMail.SaveMailSettings/GetMailSettings: the organisation wizard's e-mail page), the columns
-- of MailAddrBookDS.MAILSERVERS.
CREATE TABLE IF NOT EXISTS MAILSERVERS (
  CODE serial PRIMARY KEY,
  APPLICATION_ID varchar(250),
  CLEARMBOX smallint,
  CLIENT_ID varchar(250),
  CLIENT_SECRET varchar(250),
  CRYPTMAIL smallint,
  EMAIL varchar(250),
  GATEADDR varchar(250),
  GATENUM varchar(50),
  IDORG bigint,
  IS_ENCODE integer,
  OAUTH smallint,
  OWN_APPLICATION smallint,
  OWN_GOOGLE_APPLICATION smallint,
  POP3_AUTH smallint,
  POP3_LOGIN varchar(250),
  POP3_PASS varchar(250),
  POP3_PORT integer,
  POP3_SERVER varchar(250),
  POP3_SSL integer,
  PROTO integer,
  SMTP_AUTH smallint,
  SMTP_LOGIN varchar(250),
  SMTP_PASS varchar(250),
  SMTP_PORT integer,
  SMTP_SERVER varchar(250),
  SMTP_SSL integer,
  TENANT_ID varchar(250),
  USEFOLDERS smallint,
  USEGATE integer
);

-- The automatic processing of the certification centre's documents (IReps.GetTableAutoProcessDocVALREREL): the tax
-- invoices' and corrections' partner code (EDR_POK) and the corrections' date (N12).
ALTER TABLE FJ1201002_MAIN ADD COLUMN IF NOT EXISTS EDR_POK varchar(20);
ALTER TABLE FJ1201202_MAIN ADD COLUMN IF NOT EXISTS EDR_POK varchar(20), ADD COLUMN IF NOT EXISTS N12 timestamp;

-- The documents' search (ISearch, SearchDocMrg) over tax invoices and corrections: the invoice's sum (A7_11) and the
-- correction's (A1_12, A1_14), the firm's code and name where the firm is the partner (FIRM_INN, FIRM_NAME), the DPA's
-- registration number (SEND_DPA_RN), and the names of the invoices' DPA states (NAKLSTATUS, by FJ*.SEND_DPA).
ALTER TABLE FJ1201002_MAIN ADD COLUMN IF NOT EXISTS A7_11 numeric, ADD COLUMN IF NOT EXISTS FIRM_INN varchar,
  ADD COLUMN IF NOT EXISTS FIRM_NAME varchar, ADD COLUMN IF NOT EXISTS SEND_DPA_RN varchar;
ALTER TABLE FJ1201202_MAIN ADD COLUMN IF NOT EXISTS A1_12 numeric, ADD COLUMN IF NOT EXISTS A1_14 numeric,
  ADD COLUMN IF NOT EXISTS FIRM_INN varchar, ADD COLUMN IF NOT EXISTS FIRM_NAME varchar;
CREATE TABLE IF NOT EXISTS NAKLSTATUS (
  CODE integer PRIMARY KEY,
  STATUSNAME varchar
);
-- The partners of the documents in the exchange (IDFDocs.GetPartnersInDFPriority, the document status monitor's partners):
-- the firm's code where the firm is the partner of a tax invoice or correction (FIRM_EDRPOU).
ALTER TABLE FJ1201002_MAIN ADD COLUMN IF NOT EXISTS FIRM_EDRPOU varchar;
ALTER TABLE FJ1201202_MAIN ADD COLUMN IF NOT EXISTS FIRM_EDRPOU varchar;

-- The organisation's export of documents to PDF by part of the program (the settings window's PDF page, its grid's
-- parts 1 to 6); the columns of OrgDS.PDFEXPORTPARAMS.
CREATE TABLE IF NOT EXISTS PDFEXPORTPARAMS (
  IDORG bigint NOT NULL,
  SUBSYS smallint NOT NULL,
  ENABLED smallint DEFAULT 0,
  ADDPARTNID smallint DEFAULT 0,
  ADDSELLERINN smallint DEFAULT 0,
  SPLITPARTNFOLDERS smallint DEFAULT 0,
  PRIMARY KEY (IDORG, SUBSYS)
);

-- The 1ДФ report of 2014 on (J0500104), as the DBF import of the tax office's 1DF files fills it (IDBFImport.
-- Import1DFDocumentList, the columns DocManager.AddRows1DFDocument fills): its card's header and a row a person.
CREATE TABLE IF NOT EXISTS FJ0500104_MAIN (
  CARDCODE bigint PRIMARY KEY REFERENCES CARD (CODE) ON DELETE CASCADE
);
CREATE TABLE IF NOT EXISTS FJ0500104_TAB1 (
  CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE,
  RECNO integer,
  TAB1_A1 integer, TAB1_A2 varchar, TAB1_A3 numeric, TAB1_A31 numeric, TAB1_A4 numeric, TAB1_A41 numeric,
  TAB1_A5 integer, TAB1_A51 varchar, TAB1_A6 date, TAB1_A7 date, TAB1_A8 integer, TAB1_A81 varchar, TAB1_OZNAKA integer
);

-- The history of the program's updates (IManageUsersData.GetUpdHistoryWithoutBlob/GetUpdHistoryBlob: a version's
-- description as RTF in COMM) and of the forms' updates from the API (GetUpdTmplHistoryWithoutBlob/Blob: RELEASEFORM),
-- with the columns of their grids' bands.
CREATE TABLE IF NOT EXISTS UPDHISTORY (
  CODE bigserial PRIMARY KEY,
  INSDATE timestamp,
  COMM bytea,
  STARTVER varchar,
  ENDVER varchar
);
CREATE TABLE IF NOT EXISTS FORMRELEASE (
  CODE bigserial PRIMARY KEY,
  UPDDATE timestamp,
  RELEASEFORM bytea,
  VER varchar
);
-- The administrator's console (IAdmConsole, the columns of ZvitData's AdmConsoleDS): the sending of the log files (one
-- row: its check interval in minutes, the files' earliest date, on or off) and each log's sending on or off by its name.
CREATE TABLE IF NOT EXISTS SYSLOG_SETTINGS (
  CHECK_INTERVAL integer,
  DATEBEG timestamp,
  ENABLE_LOG integer
);
CREATE TABLE IF NOT EXISTS ADMCONSLOGSETTING (
  LOGNAME varchar(50) PRIMARY KEY,
  ENABLE integer
);

-- The periods a form is given for (FORM's period columns, 1 where it is: IReps.GetFormPerFieldByType names them, the
-- departments' reporting terms (ICorpDept.GetDeptsTerm) read them).
ALTER TABLE FORM ADD COLUMN IF NOT EXISTS JAN smallint, ADD COLUMN IF NOT EXISTS FEB smallint, ADD COLUMN IF NOT EXISTS MAR smallint,
  ADD COLUMN IF NOT EXISTS QUART1 smallint, ADD COLUMN IF NOT EXISTS APR smallint, ADD COLUMN IF NOT EXISTS MAY smallint,
  ADD COLUMN IF NOT EXISTS JUN smallint, ADD COLUMN IF NOT EXISTS QUART2 smallint, ADD COLUMN IF NOT EXISTS HALF1 smallint,
  ADD COLUMN IF NOT EXISTS JUL smallint, ADD COLUMN IF NOT EXISTS AUG smallint, ADD COLUMN IF NOT EXISTS SEP smallint,
  ADD COLUMN IF NOT EXISTS QUART3 smallint, ADD COLUMN IF NOT EXISTS MONTH9 smallint, ADD COLUMN IF NOT EXISTS OKT smallint,
  ADD COLUMN IF NOT EXISTS NOV smallint, ADD COLUMN IF NOT EXISTS DECEMB smallint, ADD COLUMN IF NOT EXISTS QUART4 smallint,
  ADD COLUMN IF NOT EXISTS HALF2 smallint, ADD COLUMN IF NOT EXISTS ISYEAR smallint;
-- The partner's card (UCPartner, its HBPARTNERONE): the columns its general page binds (Код нерезидента, Номер у реєстрі
-- дорогоцінних металів, Керівник, Відповідальна особа and their posts, Дата еталона, Текстовий ідентифікатор, Код КБ, the
-- checks Контроль розрахунків and Надсилати посилання), which IPartner.DataSetUpdate writes as the table has them.
ALTER TABLE HBPARTNER ADD COLUMN IF NOT EXISTS NUM_NREZ varchar, ADD COLUMN IF NOT EXISTS DRAGMET varchar,
  ADD COLUMN IF NOT EXISTS LEADFIO varchar, ADD COLUMN IF NOT EXISTS LEADPOS varchar, ADD COLUMN IF NOT EXISTS RESPPERS varchar,
  ADD COLUMN IF NOT EXISTS RESPPERSPOS varchar, ADD COLUMN IF NOT EXISTS ETALONDATE timestamp, ADD COLUMN IF NOT EXISTS PARTNERTXTID varchar,
  ADD COLUMN IF NOT EXISTS KB varchar, ADD COLUMN IF NOT EXISTS CALCCONTROL integer, ADD COLUMN IF NOT EXISTS SENDDOCURL integer;

-- report forms
-- The forms the code makes documents of by their codes (FORM, their templates CHARCODE.tmpl in the server's TMPL
-- folder, their values in F<CHARCODE>_MAIN): the agreement on the recognition of electronic documents (7224 of a
-- legal person, 7225) and the notice of the electronic signature's registration (7120, 7223) that Майстер створення
-- договорів makes (DogsWizard; the code names no character code, so the form's code stands for it), and the collection
-- orders' notices that Документи на основі встановленого періоду → Додати offers (FormSelectReportEx) and the bank's
-- register adds (UCBankIncRst). Each in FORMPRT's plain-report part 0 (GetFormPart), group 0, which the wizard's blanks
-- page and Звітність list. GRPCODE, which the editor reads, is the character code less its two-digit version (the form's
-- code where it stands for it); EMAILABLE 0: not sent by e-mail; NOTUSED 0: in use. MAIN holds the fields the code
-- writes, or the form's title where it names none.
INSERT INTO FORM (CODE, CHARCODE, GRPCODE, EMAILABLE, NOTUSED, NAME) VALUES
  (7224, '7224', '7224', 0, 0, 'Договір про визнання електронних документів'),
  (7225, '7225', '7225', 0, 0, 'Договір про визнання електронних документів'),
  (7120, '7120', '7120', 0, 0, 'Повідомлення про реєстрацію електронного підпису'),
  (7223, '7223', '7223', 0, 0, 'Повідомлення про реєстрацію електронного підпису'),
  (18968, 'J1620101', 'J16201', 0, 0, 'Повідомлення з інформацією про стан виконання інкасового доручення(розпорядження)'),
  (18969, 'J1620201', 'J16202', 0, 0, 'Повідомлення з інформацією про результат розгляду листа про відкликання інкасового доручення(розпорядження)'),
  (18978, 'J1620301', 'J16203', 0, 0, 'Квитанція про отримання інкасового доручення(розпорядження)/ листа про відкликання інкасового доручення(розпорядження)');
INSERT INTO FORMPRT (FORM, PART, GRP) VALUES (7224, 0, 0), (7225, 0, 0), (7120, 0, 0), (7223, 0, 0), (18968, 0, 0), (18969, 0, 0), (18978, 0, 0);
-- the notices are given for a month (FormSelectReportEx offers only months): the report's picker of a period lists them
INSERT INTO CALFORMS (FORM, PTYPE) VALUES (18968, 0), (18969, 0), (18978, 0);
CREATE TABLE F7224_MAIN (CARDCODE bigint PRIMARY KEY REFERENCES CARD (CODE) ON DELETE CASCADE, NAME varchar);
CREATE TABLE F7225_MAIN (CARDCODE bigint PRIMARY KEY REFERENCES CARD (CODE) ON DELETE CASCADE, NAME varchar);
CREATE TABLE F7120_MAIN (CARDCODE bigint PRIMARY KEY REFERENCES CARD (CODE) ON DELETE CASCADE, NAME varchar);
CREATE TABLE F7223_MAIN (CARDCODE bigint PRIMARY KEY REFERENCES CARD (CODE) ON DELETE CASCADE, NAME varchar);
CREATE TABLE FJ1620101_MAIN (CARDCODE bigint PRIMARY KEY REFERENCES CARD (CODE) ON DELETE CASCADE,
  N1 varchar, N2 timestamp, N3 varchar, N9 varchar, N10 varchar, C_DOC_FNAME varchar);
CREATE TABLE FJ1620201_MAIN (CARDCODE bigint PRIMARY KEY REFERENCES CARD (CODE) ON DELETE CASCADE,
  N1 varchar, N2 timestamp, N6 varchar, N7 varchar, C_DOC_FNAME varchar);
CREATE TABLE FJ1620301_MAIN (CARDCODE bigint PRIMARY KEY REFERENCES CARD (CODE) ON DELETE CASCADE,
  N1 varchar, N2 varchar, N3 varchar, N6 timestamp, N7 varchar, C_DOC_FNAME varchar);
-- payroll template firm
-- The rows of the template firm -1 that a fresh firm's payroll needs and no screen adds. Read beside the firm's own: the
-- method type 51 (ZRPHBKEYWORD part 5) and its method of number 0, a new kind of pay's and a new fund's (Vos.AddVo,
-- Funds.AddFund; its program empty), and the group 1 of the permanent accruals (ZRPVOGROUP). Copied to the firm by
-- ZRP_CREATEFIRM: a new person's card's defaults (LicSchet.LoadAltValue), the state of the account number 0 (ZRPHBSPSOST,
-- "Постійний рахунок" as the code names it) and the pay system, the kind of pay number 5 ОКЛ Оклад, a receipt kind in
-- every month (VO_TYPE.VOC_RECEIPT, PARAM1 1: PersonUnit.GetPersonCharge) with its parameters 330 (VO_PARAM.vpNO_CDVO:
-- offered as a pay system), 300 (the pay system's kind, whose board the calculation builds), 108 (listed in the time
-- sheet) and 204 (offered on a person's card: VoEdit.GetTabVo); and the kind of pay number 492 (VO_NUM.VOZ) by which a
-- person's calculation orders the accruals (PersonUnit.SortCharge).
INSERT INTO ZRPHBKEYWORD (PART, NUM, NAME) VALUES (5, 51, 'Нарахування');
INSERT INTO ZRPCALCMETHOD (FIRM, NUM, NAME, CM_TYPE, CM_SYS, PRG, EXPLAN, POSTPRG) VALUES (-1, 0, 'Ручне введення', 51, 1, '', '', '');
INSERT INTO ZRPVOGROUP (FIRM, NUM, NAME, VO_TYPE) VALUES (-1, 1, 'Постійні нарахування', 51);
INSERT INTO ZRPHBSPSOST (FIRM, NUM, NAME, SS_TYPE) VALUES (-1, 0, 'Постійний рахунок', 0);
INSERT INTO ZRPVO (FIRM, CHARCODE, NAME, NUM, METHOD, CM_SYS, VO_TYPE, CD_GROUP, SORTCODE, PARAM1, PARAM2, PARAM3, PARAM4,
    MAKEFUTURE, TYPEPOSTING, USECLASS8, EXPLAIN)
  SELECT -1, 'ОКЛ', 'Оклад', 5, M.CODE, 0, 55, G.CODE, 5, 1, 0, 0, 0, 0, 0, 0, ''
  FROM ZRPCALCMETHOD M, ZRPVOGROUP G WHERE M.FIRM = -1 AND M.NUM = 0 AND G.FIRM = -1 AND G.NUM = 1;
INSERT INTO ZRPVO (FIRM, CHARCODE, NAME, NUM, METHOD, CM_SYS, VO_TYPE, CD_GROUP, SORTCODE, PARAM1, PARAM2, PARAM3, PARAM4,
    MAKEFUTURE, TYPEPOSTING, USECLASS8, EXPLAIN)
  SELECT -1, 'VOZ', 'VOZ', 492, M.CODE, 0, 51, G.CODE, 492, 0, 0, 0, 0, 0, 0, 0, ''
  FROM ZRPCALCMETHOD M, ZRPVOGROUP G WHERE M.FIRM = -1 AND M.NUM = 0 AND G.FIRM = -1 AND G.NUM = 1;
INSERT INTO ZRPVOPARAMS (FIRM, CDVO, CD_PARAM, VAL_PARAM) SELECT -1, CODE, 330, 1 FROM ZRPVO WHERE FIRM = -1 AND NUM = 5;
INSERT INTO ZRPVOPARAMS (FIRM, CDVO, CD_PARAM, VAL_PARAM) SELECT -1, CODE, 300, 1 FROM ZRPVO WHERE FIRM = -1 AND NUM = 5;
INSERT INTO ZRPVOPARAMS (FIRM, CDVO, CD_PARAM, VAL_PARAM) SELECT -1, CODE, 108, 1 FROM ZRPVO WHERE FIRM = -1 AND NUM = 5;
INSERT INTO ZRPVOPARAMS (FIRM, CDVO, CD_PARAM, VAL_PARAM) SELECT -1, CODE, 204, 1 FROM ZRPVO WHERE FIRM = -1 AND NUM = 5;
-- primary documents
-- The common group 100 of the templates (RDTMPLGRP, no firm's), the one the new-template dialog always offers (its
-- DEFAULT_GROUP_CODE) and an imported template goes to; named as the data layers name their common group of partners.
INSERT INTO RDTMPLGRP (CODE, NAME) VALUES (100, 'Загальна група');
-- registers' forms
-- The forms the registers' adds make documents of (FORM, their templates CHARCODE.tmpl in the server's TMPL folder):
-- the register of tax invoices of a legal person from December 2014 (11249: RNN1q2015_TaxG1, J1201508 as the 2015
-- registers' forms of GetRstByVatKind and ZDI's list go), whose card the register makes at its first save; the tax
-- invoice and its correction (11530 ПН, 11518 РК, the codes AddNakl22 names and the editors let date after 2014) that
-- Додати накладну 1 and 2 and Реєстр первинних документів' Додати накладну make as the newest of the groups J12010 and
-- J12012 (GRPCODE and EMAILABLE 0, not sent by e-mail, as the editors read them), their values in FJ1201002_MAIN and
-- FJ1201202_MAIN, which the data layers read for any version. Each in FORMPRT's part 0, group 0.
INSERT INTO FORM (CODE, CHARCODE, GRPCODE, EMAILABLE, NAME) VALUES
  (11249, 'J1201508', 'J12015', 0, 'Реєстр виданих та отриманих податкових накладних'),
  (11530, 'J1201002', 'J12010', 0, 'Податкова накладна'),
  (11518, 'J1201202', 'J12012', 0, 'Розрахунок коригування (додаток 2)');
INSERT INTO FORMPRT (FORM, PART, GRP) VALUES (11249, 0, 0), (11530, 0, 0), (11518, 0, 0);
-- The register of a natural person from December 2014 (11250: RNN1q2015_NotJ, F1201508), the one a firm
-- that is not a legal person (ORG.JUR) makes at its register's first save; it takes the register's template (TXTFILE).
INSERT INTO FORM (CODE, CHARCODE, GRPCODE, EMAILABLE, TXTFILE, NAME)
  VALUES (11250, 'F1201508', 'F12015', 0, 'J1201508', 'Реєстр виданих та отриманих податкових накладних');
INSERT INTO FORMPRT (FORM, PART, GRP) VALUES (11250, 0, 0);
-- Річна персоніфікація's adds: Додати новий звіт and Додати реєстр make the individual data (946, its code standing
-- for the character code the code does not name; the values in F946_MAIN, the fields Додати реєстр writes), Додати
-- запис of the insurance record's tab the PFU form 6 (948, FPEN6: the code writes its header and lines to FFPEN6_MAIN
-- and FFPEN6_TAB1); Сформувати пакет the packet's label (968, its header in FYR_ROZ_MAIN).
INSERT INTO FORM (CODE, CHARCODE, GRPCODE, EMAILABLE, NAME) VALUES (946, '946', '946', 0, 'Індивідуальні відомості (ІНДАНІ)'),
  (948, 'FPEN6', 'FPEN6', 0, 'Додаток 6'), (968, 'FYR_ROZ', 'FYR_ROZ', 0, 'Опис пачки');
INSERT INTO FORMPRT (FORM, PART, GRP) VALUES (946, 0, 0), (948, 0, 0);
CREATE TABLE F946_MAIN (CARDCODE bigint PRIMARY KEY REFERENCES CARD (CODE) ON DELETE CASCADE,
  KPU_INN varchar(100), KPU_FAM varchar(100), KPU_IMJ varchar(100), KPU_OTC varchar(100), FIRM_NAME varchar(250), REP_NYEAR integer,
  N5 varchar(100), N10 integer, N11 varchar(100), N15 varchar(100), N16 varchar(100), N17 varchar(100), N18 varchar(100),
  N19 varchar(100), N20 varchar(100), DATEADD timestamp, DATEEND timestamp, VD varchar(250), REP_DATE timestamp,
  FIRM_RUK varchar(250), FIRM_BUH varchar(250), REP_KS varchar(100), REP_PERDAT timestamp, REP_PERTYP integer);
-- Reference books: the tables of the books that ZVITSPR.XML describes for the organisation's card and wizard,
-- the persons' cards and the addresses (their keys and the columns their pickers read); HBDOCS, HBCOUNTRY and HBPFU04
-- number a new row themselves, and HBPFU04 keeps the kind (TYPE) that the data layers prefix its NAME with.
CREATE TABLE HBPFUOGU (
  NUM varchar(20) PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBORGFINTYPE (
  NUM smallint PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBPROPERTY (
  NUM integer PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBACTIVITY (
  NUM integer PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBFINANC (
  NUM integer PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBGOVREG (
  NUM integer PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBADMIN (
  NUM varchar(20) PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBISSUES (
  NUM integer PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBBUDGET1 (
  NUM varchar(20) PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBKVKMB (
  NUM varchar(20) PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBSTAT (
  NUM varchar(20) PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBDCZ (
  NUM varchar(20) PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBPFU23 (
  NUM bigint PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HB_CITYTYPE (
  NUM varchar(20) PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBDMAINO_KVTYPE (
  NUM integer PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBPROFRISK (
  NUM varchar(20) PRIMARY KEY,
  PROF_RISK_PCT double precision
);
CREATE TABLE HBORGLEGAL (
  CODE serial PRIMARY KEY,
  NUM integer,
  NAME varchar
);
CREATE TABLE HBREGION (
  CODE serial PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBAREA (
  CODE serial PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBDISTRICT (
  CODE serial PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBLOCALITY (
  CODE serial PRIMARY KEY,
  NAME varchar,
  C_KOATU varchar(20),
  REGION integer
);
CREATE TABLE HBSTREET (
  CODE serial PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBSTREETCAT (
  CODE serial PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBKATOTTG (
  CODE serial PRIMARY KEY,
  NUM varchar(20),
  NAME varchar
);
CREATE SEQUENCE GEN_HBDOCS_ID;
ALTER TABLE HBDOCS ALTER COLUMN CODE SET DEFAULT nextval('GEN_HBDOCS_ID');
CREATE SEQUENCE GEN_HBCOUNTRY_ID;
ALTER TABLE HBCOUNTRY ALTER COLUMN CODE SET DEFAULT nextval('GEN_HBCOUNTRY_ID');
CREATE SEQUENCE GEN_HBPFU04_ID;
ALTER TABLE HBPFU04 ALTER COLUMN CODE SET DEFAULT nextval('GEN_HBPFU04_ID');
ALTER TABLE HBPFU04 ADD COLUMN TYPE smallint;
-- Reference books: the tables of the other subsystems' books that ZVITSPR.XML describes (the tax invoices',
-- the pension fund's and ESV reports', the documents', the goods', the economic units' and the medical institution's), each
-- with its key and the columns its pickers read; the documents' executants (HBVO) as the Firebird schema has them.
CREATE TABLE HBNALNAKL3 (
  NUM varchar(20) PRIMARY KEY
);
CREATE TABLE HBLGOT (
  NUM varchar(20) PRIMARY KEY
);
CREATE TABLE HBAGRICULTURIAL (
  NUM varchar(20) PRIMARY KEY
);
CREATE TABLE HBSERVICECODE (
  NUM varchar(20) PRIMARY KEY
);
CREATE TABLE HBUKTUKTZED (
  NUM varchar(20) PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBINVOICETAG (
  NUM varchar(20) PRIMARY KEY
);
CREATE TABLE HBCODREASONED (
  NUM varchar(20) PRIMARY KEY
);
CREATE TABLE HBOPERATION_NAME (
  NUM varchar(20) PRIMARY KEY
);
CREATE TABLE HBPFU01 (
  NUM varchar(20) PRIMARY KEY
);
CREATE TABLE HBPFU02 (
  NUM varchar(20) PRIMARY KEY
);
CREATE TABLE HBPFU06 (
  NUM varchar(20) PRIMARY KEY
);
CREATE TABLE HBDOHOD (
  NUM varchar(20) PRIMARY KEY
);
CREATE TABLE HBSOCLGOT (
  NUM varchar(20) PRIMARY KEY
);
CREATE TABLE HBZVITTYPE (
  NUM varchar(20) PRIMARY KEY
);
CREATE TABLE HBPERIODCODE (
  NUM varchar(20) PRIMARY KEY
);
CREATE TABLE HBORGHISTKS (
  NUM varchar(20) PRIMARY KEY
);
CREATE TABLE HBFSSU (
  NUM varchar(20) PRIMARY KEY
);
CREATE TABLE HBBANKVIDPOVERR (
  NUM varchar(20) PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBACCOUNT_ERRORS (
  NUM varchar(20) PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBACRES (
  NUM varchar(20) PRIMARY KEY
);
CREATE TABLE HBREGIONID (
  NUM varchar(20) PRIMARY KEY
);
CREATE TABLE HBLAWTYPE (
  NUM varchar(20) PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBEXCTYPE (
  NUM varchar(20) PRIMARY KEY
);
CREATE TABLE HBTAXATION_OBJECT (
  NUM varchar(20) PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBLPUSECTTYPE (
  NUM varchar(20) PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBLPUBEDPROFILE (
  NUM varchar(20) PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBSPECIALTY (
  NUM varchar(20) PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBUMEASURE2 (
  NUM varchar(10) PRIMARY KEY,
  NAME varchar,
  CHARCODE varchar(20)
);
CREATE TABLE HBREASONS_DISMISSAL (
  REASONS varchar(20) PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBPURPDOC (
  CODE varchar(20) PRIMARY KEY,
  NAME varchar,
  PURPTYPE integer,
  REFPURPTYPECODE varchar(20)
);
CREATE TABLE HBWMDTYPEOUT (
  CODE serial PRIMARY KEY,
  NUM varchar(20),
  CHARCODE varchar(20)
);
CREATE TABLE HBWMDTYPEIN (
  CODE serial PRIMARY KEY,
  NUM varchar(20),
  CHARCODE varchar(20)
);
CREATE TABLE HBMILITARY_RANK (
  CODE serial PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBPOSITIONS (
  CODE serial PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBPROFESSIONS (
  CODE serial PRIMARY KEY,
  CODEKP varchar(20),
  NAME varchar,
  ZKPP varchar(20)
);
CREATE TABLE HBNOTATION (
  CODE serial PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBRATEEXCISE (
  CODE serial PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBRATEVAT (
  CODE serial PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBCARPACK (
  CODE serial PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBLANDTYPE (
  CODE serial PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBVO (
  CODE serial PRIMARY KEY,
  IDORG bigint,
  NUM varchar(20),
  LASTNAME varchar(100),
  FIRSTNAME varchar(100),
  MIDDLENAME varchar(100),
  POSTNAME varchar(250),
  TELNUM varchar(50),
  EMAIL varchar(250),
  NAME varchar(250),
  PIB varchar(250)
);
CREATE TABLE KLPROF (
  NUM varchar(20) PRIMARY KEY,
  NAME varchar
);
CREATE TABLE KLSSKR (
  NUM varchar(20) PRIMARY KEY,
  NAME varchar
);
-- The tables of the books opened through a variable: the possible answers and comments (2047, 2050, 2066), UKT ZED (2021).
CREATE TABLE HBREASON (
  NUM varchar(20) PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBREASONARM (
  CODE serial PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBCOMMENTARM (
  CODE serial PRIMARY KEY,
  NAME varchar
);
CREATE TABLE HBUKTZED (
  CODE serial PRIMARY KEY,
  NUM varchar(20),
  NAME varchar
);
-- query forms
-- The query to the state body that Запити до державних органів' budget statement offers to make when the statement is
-- not had: Запит про отримання витягу щодо розрахунків з бюджетом, J1300203 of a legal person, F1300203 of a person
-- (UCGovQryAccounting; FORM.CODE 13002 and 13003 are the rows' keys only, no code names them), in FORMPRT's part 0,
-- group 0, GRPCODE the character code less its version, as the editors read it, its title in MAIN; its query kind for the
-- register's add (GOVQRYKIND: QRYTYPE 59, GovQryType.RequestToDPI, the query to the tax inspection of the add's kinds that
-- make a document; ISJUR by the J/F of its character code).
INSERT INTO FORM (CODE, CHARCODE, GRPCODE, EMAILABLE, NOTUSED, NAME) VALUES
  (13002, 'J1300203', 'J13002', 0, 0, 'Запит про отримання витягу щодо розрахунків з бюджетом'),
  (13003, 'F1300203', 'F13002', 0, 0, 'Запит про отримання витягу щодо розрахунків з бюджетом');
INSERT INTO FORMPRT (FORM, PART, GRP) VALUES (13002, 0, 0), (13003, 0, 0);
CREATE TABLE FJ1300203_MAIN (CARDCODE bigint PRIMARY KEY REFERENCES CARD (CODE) ON DELETE CASCADE, NAME varchar);
CREATE TABLE FF1300203_MAIN (CARDCODE bigint PRIMARY KEY REFERENCES CARD (CODE) ON DELETE CASCADE, NAME varchar);
INSERT INTO GOVQRYKIND (FORMCODE, QRYTYPE, ISJUR) VALUES (13002, 59, 1), (13003, 59, 0);

-- the shipped forms' part and group (FORMPRT 0, 0), which the period's journal (GetRepRst) joins
INSERT INTO PART (CODE) VALUES (0);
INSERT INTO GROUPS (CODE) VALUES (0);

-- Річна персоніфікація's Додати запис of form 6 (948): the sequence the layer draws the header's CODE from
-- (UpdateFFPEN6_MAIN's UpdatePrepare), and a line's CODE, which its insert leaves empty, as db/fb/schema.sql gives them
CREATE SEQUENCE GEN_FFPEN6_MAIN_ID;
CREATE FUNCTION FFPEN6_TAB1_CODE() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN
  IF NEW.CODE IS NULL THEN
    NEW.CODE = nextval('ffpen6_tab1_code_seq');
  END IF;
  RETURN NEW;
END $$;
CREATE TRIGGER FFPEN6_TAB1_BI BEFORE INSERT ON FFPEN6_TAB1 FOR EACH ROW EXECUTE FUNCTION FFPEN6_TAB1_CODE();
-- and the payments' reasons' legislation (HBPFU04.POSZAK), which those pickers offer (IPFUData.GetFSPP_SRCByType)
ALTER TABLE HBPFU04 ADD COLUMN POSZAK varchar(250);

-- Щомісячна персоніфікація
-- The forms the register (UCMonthPers) makes documents of by their codes: the packet 5858 (P0400B01, its header
-- FP0400B01_MAIN with the fields FormatYrl writes) and its tables 5 to 10 (5859 P0405B01 ... 5864 P0410B01, the character
-- codes the document editor knows them by), whose MAIN and TAB1 hold the fields of the data set ZvitData.MonthPers that
-- the register, its forms' grids and the data layers read and write; each row's CODE from GEN_<table>_ID, as an update
-- numbers it. Each in FORMPRT's part 0, group 0, GRPCODE the character code less its version. The register offers only
-- the periods of 2010 (its own rule), so the forms carry no dates. The forms 5844, 5849, 5850 and 5845 that the packet's
-- list also names are left out: no file names their character codes or fields.
INSERT INTO FORM (CODE, CHARCODE, GRPCODE, EMAILABLE, NOTUSED, NAME) VALUES
  (5858, 'P0400B01', 'P0400', 0, 0, 'Щомісячна персоніфікація'),
  (5859, 'P0405B01', 'P0405', 0, 0, 'Таблиця 5 додатку 4'),
  (5860, 'P0406B01', 'P0406', 0, 0, 'Таблиця 6 додатку 4'),
  (5861, 'P0407B01', 'P0407', 0, 0, 'Таблиця 7 додатку 4'),
  (5862, 'P0408B01', 'P0408', 0, 0, 'Таблиця 8 додатку 4'),
  (5863, 'P0409B01', 'P0409', 0, 0, 'Таблиця 9 додатку 4'),
  (5864, 'P0410B01', 'P0410', 0, 0, 'Таблиця 10 додатку 4');
INSERT INTO FORMPRT (FORM, PART, GRP) VALUES (5858, 0, 0), (5859, 0, 0), (5860, 0, 0), (5861, 0, 0), (5862, 0, 0), (5863, 0, 0), (5864, 0, 0);
CREATE SEQUENCE GEN_FP0400B01_MAIN_ID;
CREATE TABLE FP0400B01_MAIN (CODE bigint PRIMARY KEY DEFAULT nextval('GEN_FP0400B01_MAIN_ID'),
  CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, REP_NYEAR integer, FIRM_NAME varchar,
  FIRM_EDRPOU varchar, FIRM_RUK varchar, FIRM_RUKINN varchar, FIRM_BUH varchar, FIRM_BUHINN varchar,
  REP_NMONTH integer, REP_DATE timestamp, FIRM_PFUDEPT varchar, REP_NAZV varchar, REP_PERDAT timestamp,
  REP_PERTYP integer);
CREATE SEQUENCE GEN_FP0405B01_MAIN_ID;
CREATE TABLE FP0405B01_MAIN (CODE bigint PRIMARY KEY DEFAULT nextval('GEN_FP0405B01_MAIN_ID'),
  CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, RECNO bigint, ID_OUT varchar, PAGE_NUM integer,
  REP_NYEAR integer, FORM_TYPE integer, FIRM_NAME varchar, FIRM_EDRPOU varchar, ROWS integer, FIRM_RUK varchar,
  FIRM_RUKINN varchar, FIRM_BUH varchar, FIRM_BUHINN varchar, REP_NMONTH integer, REP_DATE timestamp,
  FIRM_PFUDEPT varchar, REP_NAZV varchar, REP_PERDAT timestamp, REP_PERTYP integer, PK varchar, SK varchar,
  KR varchar);
CREATE SEQUENCE GEN_FP0405B01_TAB1_ID;
CREATE TABLE FP0405B01_TAB1 (CODE bigint PRIMARY KEY DEFAULT nextval('GEN_FP0405B01_TAB1_ID'),
  CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, RECNO bigint, TAB1_A1 integer, TAB1_A2 varchar,
  TAB1_A3 integer, TAB1_A4 integer, TAB1_A5 varchar, TAB1_A6 varchar, TAB1_A7 varchar);
CREATE SEQUENCE GEN_FP0406B01_MAIN_ID;
CREATE TABLE FP0406B01_MAIN (CODE bigint PRIMARY KEY DEFAULT nextval('GEN_FP0406B01_MAIN_ID'),
  CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, RECNO bigint, ID_OUT varchar, PAGE_NUM integer,
  REP_NYEAR integer, FORM_TYPE integer, FIRM_NAME varchar, FIRM_EDRPOU varchar, PAGE_SUM_TOTAL numeric(15,2),
  PAGE_SUM_INS numeric(15,2), ROWS integer, FIRM_RUK varchar, FIRM_RUKINN varchar, FIRM_BUH varchar,
  FIRM_BUHINN varchar, REP_NMONTH integer, REP_DATE timestamp, PAGE_SUM_MAX numeric(15,2), FIRM_PFUDEPT varchar,
  REP_NAZV varchar, REP_PERDAT timestamp, REP_PERTYP integer, PK varchar, SK varchar);
CREATE SEQUENCE GEN_FP0406B01_TAB1_ID;
CREATE TABLE FP0406B01_TAB1 (CODE bigint PRIMARY KEY DEFAULT nextval('GEN_FP0406B01_TAB1_ID'),
  CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, RECNO bigint, TAB1_ROWNUM integer, TAB1_ZO integer,
  TAB1_ZIC integer, TAB1_SUM_TOTAL numeric(15,2), TAB1_SUM_INS numeric(15,2), TAB1_SUM_MAX numeric(15,2),
  TAB1_OTK integer, TAB1_EXP integer, TAB1_NUMIDENT varchar, TAB1_LN varchar, TAB1_NM varchar, TAB1_FTN varchar);
CREATE SEQUENCE GEN_FP0407B01_MAIN_ID;
CREATE TABLE FP0407B01_MAIN (CODE bigint PRIMARY KEY DEFAULT nextval('GEN_FP0407B01_MAIN_ID'),
  CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, RECNO bigint, ID_OUT varchar, PAGE_NUM integer,
  REP_NYEAR integer, FORM_TYPE integer, FIRM_NAME varchar, FIRM_EDRPOU varchar, PAGE_SUM_TOTAL numeric(15,2),
  PAGE_SUM_INS numeric(15,2), ROWS integer, FIRM_RUK varchar, FIRM_RUKINN varchar, FIRM_BUH varchar,
  FIRM_BUHINN varchar, REP_NMONTH integer, REP_DATE timestamp, PAGE_SUM_MAX numeric(15,2), FIRM_PFUDEPT varchar,
  REP_NAZV varchar, REP_PERDAT timestamp, REP_PERTYP integer, PK varchar, SK varchar);
CREATE SEQUENCE GEN_FP0407B01_TAB1_ID;
CREATE TABLE FP0407B01_TAB1 (CODE bigint PRIMARY KEY DEFAULT nextval('GEN_FP0407B01_TAB1_ID'),
  CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, RECNO bigint, TAB1_ROWNUM integer, TAB1_NUMIDENT varchar,
  TAB1_ZO integer, TAB1_ZIC integer, TAB1_SUM_TOTAL numeric(15,2), TAB1_SUM_INS numeric(15,2), TAB1_OTK integer,
  TAB1_EXP integer, TAB1_SUM_MAX numeric(15,2), TAB1_LN varchar, TAB1_NM varchar, TAB1_FTN varchar,
  TAB1_PAY_MNTH integer, TAB1_PAY_YEAR integer, TAB1_PAY_TP integer);
CREATE SEQUENCE GEN_FP0408B01_MAIN_ID;
CREATE TABLE FP0408B01_MAIN (CODE bigint PRIMARY KEY DEFAULT nextval('GEN_FP0408B01_MAIN_ID'),
  CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, RECNO bigint, ID_OUT varchar, REP_NYEAR integer,
  FIRM_NAME varchar, FIRM_EDRPOU varchar, FIRM_RUK varchar, FIRM_RUKINN varchar, FIRM_BUH varchar,
  FIRM_BUHINN varchar, REP_NMONTH integer, REP_DATE timestamp, PAGE_NUM integer, ROWS integer, FORM_TYPE integer,
  FIRM_PFUDEPT varchar, REP_NAZV varchar, REP_PERDAT timestamp, REP_PERTYP integer, PK varchar, SK varchar);
CREATE SEQUENCE GEN_FP0408B01_TAB1_ID;
CREATE TABLE FP0408B01_TAB1 (CODE bigint PRIMARY KEY DEFAULT nextval('GEN_FP0408B01_TAB1_ID'),
  CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, RECNO bigint, TAB1_A1 integer, TAB1_A2 varchar,
  TAB1_A3 varchar, TAB1_A4 varchar, TAB1_A5 integer, TAB1_A6 integer, TAB1_A9 varchar, TAB1_LN varchar,
  TAB1_NM varchar, TAB1_FTN varchar, TAB1_A10 varchar, TAB1_NORMZ integer, TAB1_HH integer, TAB1_MM integer,
  TAB1_DAYS integer);
CREATE SEQUENCE GEN_FP0409B01_MAIN_ID;
CREATE TABLE FP0409B01_MAIN (CODE bigint PRIMARY KEY DEFAULT nextval('GEN_FP0409B01_MAIN_ID'),
  CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, RECNO bigint, ID_OUT varchar, PAGE_NUM integer,
  REP_NYEAR integer, FORM_TYPE integer, FIRM_NAME varchar, FIRM_EDRPOU varchar, PAGE_SUM_MAX numeric(15,2),
  PAGE_SUM_INS numeric(15,2), ROWS integer, FIRM_RUK varchar, FIRM_RUKINN varchar, FIRM_BUH varchar,
  FIRM_BUHINN varchar, REP_NMONTH integer, REP_DATE timestamp, PAGE_SUM numeric(15,2), FIRM_PFUDEPT varchar,
  REP_NAZV varchar, REP_PERDAT timestamp, REP_PERTYP integer, PK varchar, SK varchar);
CREATE SEQUENCE GEN_FP0409B01_TAB1_ID;
CREATE TABLE FP0409B01_TAB1 (CODE bigint PRIMARY KEY DEFAULT nextval('GEN_FP0409B01_TAB1_ID'),
  CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, RECNO bigint, TAB1_ROWNUM integer, TAB1_NUMIDENT varchar,
  TAB1_ZO integer, TAB1_ZIC integer, TAB1_SUM numeric(15,2), TAB1_SUM_MAX numeric(15,2), TAB1_LN varchar,
  TAB1_NM varchar, TAB1_FTN varchar, TAB1_START_DT integer, TAB1_STOP_DT integer);
CREATE SEQUENCE GEN_FP0410B01_MAIN_ID;
CREATE TABLE FP0410B01_MAIN (CODE bigint PRIMARY KEY DEFAULT nextval('GEN_FP0410B01_MAIN_ID'),
  CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, RECNO bigint, ID_OUT varchar, PAGE_NUM integer,
  REP_NYEAR integer, FORM_TYPE integer, FIRM_NAME varchar, FIRM_EDRPOU varchar, PAGE_SUM numeric(15,2),
  PAGE_SUM_INS numeric(15,2), ROWS integer, FIRM_RUK varchar, FIRM_RUKINN varchar, FIRM_BUH varchar,
  FIRM_BUHINN varchar, REP_NMONTH integer, REP_DATE timestamp, FIRM_PFUDEPT varchar, REP_NAZV varchar,
  REP_PERDAT timestamp, REP_PERTYP integer, PK varchar, SK varchar);
CREATE SEQUENCE GEN_FP0410B01_TAB1_ID;
CREATE TABLE FP0410B01_TAB1 (CODE bigint PRIMARY KEY DEFAULT nextval('GEN_FP0410B01_TAB1_ID'),
  CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, RECNO bigint, TAB1_ROWNUM integer, TAB1_NUMIDENT varchar,
  TAB1_ZO integer, TAB1_ZIC integer, TAB1_SUM numeric(15,2), TAB1_LN varchar, TAB1_NM varchar, TAB1_FTN varchar,
  TAB1_START_DT integer, TAB1_STOP_DT integer);

-- Об'єднана звітність ПДФО та ЄСВ
-- The joint report's main part that the register's Додати makes (UCEsv1DfRst.CreateYr: the form of group J05001 in
-- force this month, Esv1DfFunctions.GetActualYrFomCode, of a legal person), J0500106, the version of the appendixes'
-- tables the code names (Esv1DfConstData: FJ0510106_TAB1 ...); its code 20110, the form whose read-only mark Додати
-- checks. In force at any date (no DATEBEG, DATEEND); its values in FJ0500106_MAIN, the fields the add writes (PNUM,
-- the report's number, and HZD, set on a reference report); its template J0500106.tmpl. The appendixes (J05101 ...
-- J05106), which Додати does not make, and the forms of a natural person (F05001), whose fields no file names, are
-- not shipped.
INSERT INTO FORM (CODE, CHARCODE, GRPCODE, EMAILABLE, NOTUSED, NAME) VALUES (20110, 'J0500106', 'J05001', 0, 0, 'Об''єднана звітність ПДФО та ЄСВ');
CREATE TABLE FJ0500106_MAIN (CARDCODE bigint PRIMARY KEY REFERENCES CARD (CODE) ON DELETE CASCADE, PNUM bigint, HZD integer);

-- Додаток 5 and Додаток 8: their forms
-- Додаток 5 (UCAppTELDANEX5): its report, the form its Додати makes (CreateYrlAndDoc): 11816, the code's own report form,
-- which the data layers list as the report's head for the reports from 2016 (FormatingDocTreeNodesApp5), and from 01.2016
-- the newest version of its tab 00 in force for the period (ContibutionFunc.GetYrl5ByPeriod): E0500I01, the newest the
-- code names (FormSelectCopyPeriod), so DATEBEG 01.2016. Its MAIN holds what MonthPersMain.FillMainTable writes; the
-- tables of its tabs that the forms' tree joins for their FORM_TYPE (FE0501D_MAIN, FE0502D_MAIN, FE0503D_MAIN,
-- FE0506D_MAIN), whichever forms are held. Its tabs' forms are not shipped: no file names their fields.
-- Додаток 8 (UCAppendix8Rst): the packet 8062 (P0800B01; the code writes none of its fields: its title in MAIN) and its
-- table 8063 (P0801B01), whose header MonthPersMain.FillSysFields fills and whose rows its e-form UCTab1 edits
-- (FP0801B01_MAIN, FP0801B01_TAB1; a new row numbered from GEN_<table>_ID, which the server's update draws from).
-- Each in FORMPRT's part 0, group 0; GRPCODE the character code less its version; EMAILABLE 0, NOTUSED 0.
INSERT INTO FORM (CODE, CHARCODE, GRPCODE, EMAILABLE, NOTUSED, DATEBEG, NAME) VALUES
  (11816, 'E0500I01', 'E0500', 0, 0, '2016-01-01', 'Додаток 5 Звіт про суми нарахованого доходу застрахованих осіб та суми нарахованого єдиного внеску');
INSERT INTO FORM (CODE, CHARCODE, GRPCODE, EMAILABLE, NOTUSED, NAME) VALUES
  (8062, 'P0800B01', 'P0800', 0, 0, 'Пачка додатка 8'),
  (8063, 'P0801B01', 'P0801', 0, 0, 'Додаток 8');
INSERT INTO FORMPRT (FORM, PART, GRP) VALUES (11816, 0, 0), (8062, 0, 0), (8063, 0, 0);
CREATE TABLE FE0500I01_MAIN (CARDCODE bigint PRIMARY KEY REFERENCES CARD (CODE) ON DELETE CASCADE,
  FORM_TYPE integer, REP_PERDAT date, REP_NYEAR integer, REP_NMONTH integer);
CREATE TABLE FE0501D_MAIN (CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, FORM_TYPE integer);
CREATE TABLE FE0502D_MAIN (CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, FORM_TYPE integer);
CREATE TABLE FE0503D_MAIN (CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, FORM_TYPE integer);
CREATE TABLE FE0506D_MAIN (CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, FORM_TYPE integer);
CREATE TABLE FP0800B01_MAIN (CARDCODE bigint PRIMARY KEY REFERENCES CARD (CODE) ON DELETE CASCADE, NAME varchar);
CREATE SEQUENCE GEN_FP0801B01_MAIN_ID;
CREATE TABLE FP0801B01_MAIN (CODE bigint PRIMARY KEY DEFAULT nextval('GEN_FP0801B01_MAIN_ID'),
  CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, FORM_TYPE integer, FIRM_EDRPOU varchar, FIRM_NAME varchar,
  FIRM_RUK varchar, FIRM_BUH varchar, FIRM_RUKINN varchar, FIRM_BUHINN varchar, FIRM_PFUDEPT varchar, REP_PERDAT date,
  REP_NYEAR integer, REP_NMONTH integer, REP_PERTYP integer, REP_DATE timestamp);
CREATE SEQUENCE GEN_FP0801B01_TAB1_ID;
CREATE TABLE FP0801B01_TAB1 (CODE bigint PRIMARY KEY DEFAULT nextval('GEN_FP0801B01_TAB1_ID'),
  CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, RECNO bigint, ROWNUM integer, NUMIDENT varchar, LN varchar,
  NM varchar, FTN varchar, CD integer, START_DT varchar, END_DT varchar);
-- a row the document's save writes gives no CODE (as db/fb/schema.sql's triggers do)
CREATE FUNCTION FP0801B01_CODE() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN
  IF NEW.CODE IS NULL THEN
    NEW.CODE = nextval(TG_ARGV[0]);
  END IF;
  RETURN NEW;
END $$;
CREATE TRIGGER FP0801B01_MAIN_BI BEFORE INSERT ON FP0801B01_MAIN FOR EACH ROW EXECUTE FUNCTION FP0801B01_CODE('GEN_FP0801B01_MAIN_ID');
CREATE TRIGGER FP0801B01_TAB1_BI BEFORE INSERT ON FP0801B01_TAB1 FOR EACH ROW EXECUTE FUNCTION FP0801B01_CODE('GEN_FP0801B01_TAB1_ID');

-- payroll schemes' fields
-- The fields of the template firm's system schemes of display (ZRPSCHEMEFLD), which ZRP_CREATEFIRM copies to a new firm with
-- the schemes: each list shows the columns its scheme names (Units.ToolLSView hides the others, ToolReestrView adds them), and
-- Вигляд offers the fields of the template firm's schemes (ViewEdit.GetSysFields), each under its part (PART_SORT, the
-- SchemeParts number: 71 the personal account's data, 72 the working time's indicators). Кадрові дані (LICSCHET 2) shows the
-- personnel number and the name; Розрахункові листи (CALCPAPER 3) these, the position and the planned and worked days and
-- hours that ToolReestrView reads by name; the time sheet (BOARD 5) the number, the name and the days and hours.
INSERT INTO ZRPSCHEMEFLD (SCHEME, NUM, NAME, SHORTNAME, COL_SRC, COL_SHOW, COL_SYS, COL_WIDTH, COL_LEN, COL_TYPE, COL_ALLIGN, COL_GROUP, COL_SORT, PART_SORT)
  SELECT CODE, 1, 'Табельний номер', 'Тн', 'TN', 1, 0, 40, 0, 0, 0, 1, 0, 71 FROM ZRPSCHEME WHERE FIRM = -1 AND SC_TYPE IN (2, 3, 5);
INSERT INTO ZRPSCHEMEFLD (SCHEME, NUM, NAME, SHORTNAME, COL_SRC, COL_SHOW, COL_SYS, COL_WIDTH, COL_LEN, COL_TYPE, COL_ALLIGN, COL_GROUP, COL_SORT, PART_SORT)
  SELECT CODE, 2, 'Прізвище, ім''я, по батькові', 'ПІБ', 'NAME', 1, 0, 200, 0, 0, 0, 2, 0, 71 FROM ZRPSCHEME WHERE FIRM = -1 AND SC_TYPE IN (2, 3, 5);
INSERT INTO ZRPSCHEMEFLD (SCHEME, NUM, NAME, SHORTNAME, COL_SRC, COL_SHOW, COL_SYS, COL_WIDTH, COL_LEN, COL_TYPE, COL_ALLIGN, COL_GROUP, COL_SORT, PART_SORT)
  SELECT CODE, 3, 'Посада', 'Посада', 'POSTNAME', 1, 0, 120, 0, 0, 0, 3, 0, 71 FROM ZRPSCHEME WHERE FIRM = -1 AND SC_TYPE = 3;
INSERT INTO ZRPSCHEMEFLD (SCHEME, NUM, NAME, SHORTNAME, COL_SRC, COL_SHOW, COL_SYS, COL_WIDTH, COL_LEN, COL_TYPE, COL_ALLIGN, COL_GROUP, COL_SORT, PART_SORT)
  SELECT CODE, 4, 'Дні за планом', 'Дні план', 'PLANDAYS', 1, 0, 50, 0, 0, 0, 4, 0, 72 FROM ZRPSCHEME WHERE FIRM = -1 AND SC_TYPE IN (3, 5);
INSERT INTO ZRPSCHEMEFLD (SCHEME, NUM, NAME, SHORTNAME, COL_SRC, COL_SHOW, COL_SYS, COL_WIDTH, COL_LEN, COL_TYPE, COL_ALLIGN, COL_GROUP, COL_SORT, PART_SORT)
  SELECT CODE, 5, 'Години за планом', 'Години план', 'PLANHOURS', 1, 0, 50, 0, 2, 0, 5, 0, 72 FROM ZRPSCHEME WHERE FIRM = -1 AND SC_TYPE IN (3, 5);
INSERT INTO ZRPSCHEMEFLD (SCHEME, NUM, NAME, SHORTNAME, COL_SRC, COL_SHOW, COL_SYS, COL_WIDTH, COL_LEN, COL_TYPE, COL_ALLIGN, COL_GROUP, COL_SORT, PART_SORT)
  SELECT CODE, 6, 'Відпрацьовані дні', 'Дні факт', 'FACTDAYS', 1, 0, 50, 0, 0, 0, 6, 0, 72 FROM ZRPSCHEME WHERE FIRM = -1 AND SC_TYPE IN (3, 5);
INSERT INTO ZRPSCHEMEFLD (SCHEME, NUM, NAME, SHORTNAME, COL_SRC, COL_SHOW, COL_SYS, COL_WIDTH, COL_LEN, COL_TYPE, COL_ALLIGN, COL_GROUP, COL_SORT, PART_SORT)
  SELECT CODE, 7, 'Відпрацьовані години', 'Години факт', 'FACTHOURS', 1, 0, 50, 0, 2, 0, 7, 0, 72 FROM ZRPSCHEME WHERE FIRM = -1 AND SC_TYPE IN (3, 5);

-- Додаток 4 (the contribution report, UCContribution)
-- Its forms as the code names them for a period from 2016 (ContibutionFunc.GetYrl4ByPeriod: the report's main form
-- E0400?01 in force for the period, FORM.DATEBEG from ZMonthPersValidate.Date01_2016; then, its code not 11766, the
-- report's tables of the set the forms' tree lists with it, IContributionData.FormatingDocTreeNodes' oldForms): the
-- main form 9715 and tables 5 to 9 (9744, 9719, 9720, 9721, 9722), of version C, whose tables F<CHARCODE>_MAIN/_TAB1
-- are the FE04..C01 tables the data layers read and write (the tree's FORM_TYPE, the rows' updates, AddCards), each
-- CODE from its GEN_<table>_ID. GRPCODE the character code less its version; FORMPRT part 0, group 0. MAIN: FORM_TYPE
-- (the register's edit and the additional report's FillMainTable set it), the period's fields FillMainTable writes on
-- the main form, table 6's DECRCOEF; TAB1: the fields the register's add of rows from DBF writes (UCContribution.6, the
-- newest layouts) and those the table's grid (UCSPGrid, UCIndaniGrid, UCBSVGrid, UCIndaniSovbesGrid,
-- UCIndaniSoldierGrid) reads without asking, RECNO the rows' order (SortTAB6); table 5 without the flag DOG_CPH, which
-- its grid sets as it opens and then counts as data (a table left blank would stay). Tables 1 to 4 (9709, 9716, 9717,
-- 9718) are not shipped: no file names their fields.
INSERT INTO FORM (CODE, CHARCODE, GRPCODE, EMAILABLE, NOTUSED, DATEBEG, NAME) VALUES
  (9715, 'E0400C01', 'E0400C', 0, 0, '2016-01-01', 'Додаток 4. Звіт щодо сум нарахованого єдиного внеску'),
  (9744, 'E0405C01', 'E0405C', 0, 0, '2016-01-01', 'Таблиця 5'),
  (9719, 'E0406C01', 'E0406C', 0, 0, '2016-01-01', 'Таблиця 6'),
  (9720, 'E0407C01', 'E0407C', 0, 0, '2016-01-01', 'Таблиця 7'),
  (9721, 'E0408C01', 'E0408C', 0, 0, '2016-01-01', 'Таблиця 8'),
  (9722, 'E0409C01', 'E0409C', 0, 0, '2016-01-01', 'Таблиця 9');
INSERT INTO FORMPRT (FORM, PART, GRP) VALUES (9715, 0, 0), (9744, 0, 0), (9719, 0, 0), (9720, 0, 0), (9721, 0, 0), (9722,
  0, 0);
CREATE SEQUENCE GEN_FE0400C01_MAIN_ID;
CREATE TABLE FE0400C01_MAIN (CODE bigint PRIMARY KEY DEFAULT nextval('GEN_FE0400C01_MAIN_ID'),
  CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, FORM_TYPE integer, REP_PERDAT timestamp, REP_NYEAR integer,
  REP_NMONTH integer);
CREATE SEQUENCE GEN_FE0405C01_MAIN_ID;
CREATE TABLE FE0405C01_MAIN (CODE bigint PRIMARY KEY DEFAULT nextval('GEN_FE0405C01_MAIN_ID'),
  CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, FORM_TYPE integer);
CREATE SEQUENCE GEN_FE0405C01_TAB1_ID;
CREATE TABLE FE0405C01_TAB1 (CODE bigint PRIMARY KEY DEFAULT nextval('GEN_FE0405C01_TAB1_ID'),
  CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, RECNO integer, ROWNUM integer, UKR_GROMAD integer,
  NUMIDENT varchar(10), LN varchar(100), NM varchar(100), FTN varchar(100), START_DT integer, END_DT integer, ZO integer,
  NRM_DT integer, PID_ZV varchar(250));
CREATE SEQUENCE GEN_FE0406C01_MAIN_ID;
CREATE TABLE FE0406C01_MAIN (CODE bigint PRIMARY KEY DEFAULT nextval('GEN_FE0406C01_MAIN_ID'),
  CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, FORM_TYPE integer, DECRCOEF numeric);
CREATE SEQUENCE GEN_FE0406C01_TAB1_ID;
CREATE TABLE FE0406C01_TAB1 (CODE bigint PRIMARY KEY DEFAULT nextval('GEN_FE0406C01_TAB1_ID'),
  CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, RECNO integer, ROWNUM integer, UKR_GROMAD integer, ST integer,
  STNAME varchar(250), NUMIDENT varchar(10), LN varchar(100), NM varchar(100), FTN varchar(100), ZO integer, PAY_TP integer,
  PAY_MNTH integer, PAY_YEAR integer, KD_PTV integer, SUM_TOTAL numeric, SUM_MAX numeric, SUM_INS numeric, OTK integer,
  EXP integer, KD_NP integer, KD_NZP integer, NRM integer, KD_VP integer, SUM_DIFF numeric, SUM_NARAH numeric, NRC integer);
CREATE SEQUENCE GEN_FE0407C01_MAIN_ID;
CREATE TABLE FE0407C01_MAIN (CODE bigint PRIMARY KEY DEFAULT nextval('GEN_FE0407C01_MAIN_ID'),
  CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, FORM_TYPE integer);
CREATE SEQUENCE GEN_FE0407C01_TAB1_ID;
CREATE TABLE FE0407C01_TAB1 (CODE bigint PRIMARY KEY DEFAULT nextval('GEN_FE0407C01_TAB1_ID'),
  CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, RECNO integer, ROWNUM integer, UKR_GROMAD integer,
  NUMIDENT varchar(10), LN varchar(100), NM varchar(100), FTN varchar(100), C_PID varchar(20), START_DT integer,
  STOP_DT integer,
  DAYS integer, NORMZ varchar(20), HH integer, MM integer, NORMA integer, NORMA_1 integer, NORMA_2 integer, NORMA_3 integer,
  NUM_NAK varchar(50), DT_NAK timestamp, SEAZON integer);
CREATE SEQUENCE GEN_FE0408C01_MAIN_ID;
CREATE TABLE FE0408C01_MAIN (CODE bigint PRIMARY KEY DEFAULT nextval('GEN_FE0408C01_MAIN_ID'),
  CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, FORM_TYPE integer);
CREATE SEQUENCE GEN_FE0408C01_TAB1_ID;
CREATE TABLE FE0408C01_TAB1 (CODE bigint PRIMARY KEY DEFAULT nextval('GEN_FE0408C01_TAB1_ID'),
  CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, RECNO integer, ROWNUM integer, UKR_GROMAD integer,
  NUMIDENT varchar(10), LN varchar(100), NM varchar(100), FTN varchar(100), ZO integer, START_DT integer, STOP_DT integer,
  PAY_TP integer, PAY_MNTH integer, PAY_YEAR integer, SUM_TOTAL numeric, SUM_MAX numeric, SUM_INS numeric);
CREATE SEQUENCE GEN_FE0409C01_MAIN_ID;
CREATE TABLE FE0409C01_MAIN (CODE bigint PRIMARY KEY DEFAULT nextval('GEN_FE0409C01_MAIN_ID'),
  CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, FORM_TYPE integer);
CREATE SEQUENCE GEN_FE0409C01_TAB1_ID;
CREATE TABLE FE0409C01_TAB1 (CODE bigint PRIMARY KEY DEFAULT nextval('GEN_FE0409C01_TAB1_ID'),
  CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, RECNO integer, ROWNUM integer, NUMIDENT varchar(10),
  LN varchar(100), NM varchar(100), FTN varchar(100), ZO integer, START_DT integer, STOP_DT integer, PAY_MNTH integer,
  PAY_YEAR integer, SUM_MIN numeric, SUM_VN numeric);
