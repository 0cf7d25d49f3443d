/*
 * Tracks which report templates one role may not read, and turns per-group counts into checkbox
 * states for a role-editing screen. The constructor loads the role's restriction rows through
 * IManageRolesData. Init turns them into RDTmplProps entries keyed by char code, form kind and
 * SDoc, builds banned counts per group, and loads the current firm's template totals per group.
 * The Check methods then change the entries and banned counts one item at a time and return the
 * group's new CheckState. SaveData writes the entries back, and SetAllTmplBanned rebuilds
 * everything from the server's reply.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZvitInterface;

namespace EvreTix.Adm.UserAcc
{
    class RDAccess
    {
        IManageRolesData _RoleDataMgm = null;
        /// <summary>
        /// Resolved from the MELVILIA environment on first use and then cached, so every data call
        /// after the first reuses the same instance.
        /// </summary>
        IManageRolesData RoleDataMgm
        {
            get
            {
                if ( _RoleDataMgm == null )
                {
                    _RoleDataMgm = MELVILIA.Config.MELVILIAEnvironment.GetObject< IManageRolesData >();
                }

                return _RoleDataMgm;
            }
        }

        /// <summary>
        /// Sums the per-group banned counts; for example, groups {1: 3, 2: 2} give 5.
        /// </summary>
        public int RtfBannedTemplatesCount
        {
            get
            {
                int total = 0;
                foreach ( KeyValuePair<short, int> pair in _CntBannedTmplGroups )
                {
                    total += pair.Value;
                }
                return total;
            }
        }

        long _RoleId = 0;        

        /// <summary>
        /// Total templates per group code, filled by Init from the "grp" and "cnt" columns returned
        /// by GetRDGroups.
        /// </summary>
        Dictionary<short, int> _CntTmplGroups = new Dictionary<short, int>();
        /// <summary>
        /// Banned template count per group, updated by Init, the Check methods and the bulk Set
        /// methods together with _RestrictedAccessTemplates.
        /// </summary>
        Dictionary<short, int> _CntBannedTmplGroups = new Dictionary<short, int>();

        BannedTemplatesSet _RestrictedAccessTemplates = new BannedTemplatesSet();

        ZvitData.ManageRolesDS.FormDataTable _DtRtfTemplatesInGrp;
        DataTable _DtRtfGroups;

        /// <summary>
        /// SDoc whose templates are held in _DtRtfTemplatesInGrp; -1 means nothing is cached yet.
        /// </summary>
        short _SDoc = -1;
        /// <summary>
        /// Cached result of RtfGroupsAllCnt; -1 means it still has to be computed.
        /// </summary>
        int groupsAllCnt = -1;

        public RDAccess(long roleId)
        {
            _RoleId = roleId;

            ZvitData.ManageRolesDS.RDAccessDataTable dtBannedRtfTemplates = RoleDataMgm.GetRDBannedTemplates( _RoleId );
            Init( dtBannedRtfTemplates );
        }

        /// <summary>
        /// Expects _CntTmplGroups to be empty, because the Add calls at the end throw on a group
        /// code that is already present.
        /// </summary>
        void Init( ZvitData.ManageRolesDS.RDAccessDataTable dtBannedRtfTemplates )
        {
            short curGroup = -1;

            foreach ( ZvitData.ManageRolesDS.RDAccessRow row in dtBannedRtfTemplates )
            {
                RDFormKind isSystForm = ( RDFormKind ) row.ISSYSTMPL;

                RDTmplProps itemProps = _RestrictedAccessTemplates.GetTmplProps(
                    row.CHARCODE, isSystForm, row.SDOC );

                // An entry that already exists keeps its restriction kind, but its SDoc and
                // FormCnt are overwritten by the current row.
                if ( itemProps == null )
                {
                    itemProps = new RDTmplProps();
                    itemProps.RestrictedFormKind = ( RDFormKind ) row.ISSYSTMPL;
                    // A row with a null RESTRICTKIND is treated as ReadDenied.
                    itemProps.RestrictionKind = row.IsRESTRICTKINDNull() ? RDRestrictionKind.ReadDenied : ( RDRestrictionKind ) row.RESTRICTKIND;
                    itemProps.GrpCode = row.CHARCODE;
                    itemProps.SDocType = row.SDOC;
                    _RestrictedAccessTemplates.AddTmplProps( itemProps );
                }

                itemProps.SDocType = row.SDOC;
                // A TMPLGRPCNT of 1 or less, including 0, is stored as 1, so each row counts as at
                // least one template.
                if ( row.TMPLGRPCNT > 1 )
                {
                    itemProps.FormCnt = row.TMPLGRPCNT;
                }
                else
                {
                    itemProps.FormCnt = 1;
                }

                // Any kind other than ReadPermit counts as banned. Consecutive rows with the same
                // SDoc add up; for example, SDoc 5 with counts 1 then 3 gives 4.
                if ( itemProps.RestrictionKind != RDRestrictionKind.ReadPermit )
                {
                    if ( row.SDOC != curGroup )
                    {
                        curGroup = row.SDOC;
                        int cnt = 0;
                        if ( !_CntBannedTmplGroups.TryGetValue( curGroup, out cnt ) )
                        {
                            _CntBannedTmplGroups.Add( curGroup, itemProps.FormCnt );
                        }
                    }
                    else
                    {
                        _CntBannedTmplGroups[ curGroup ] += itemProps.FormCnt;
                    }
                }
            }

            // Group totals always come from the current firm, whatever firm the banned rows were
            // loaded for.
            _DtRtfGroups = RoleDataMgm.GetRDGroups( 
                ZvitClientInterface.Client.Globals.CurrentFirm );

            foreach ( DataRow row in _DtRtfGroups.Rows )
            {
                _CntTmplGroups.Add( Convert.ToInt16( row[ "grp" ] ),
                    Convert.ToInt32( row[ "cnt" ] ));
            }
        }

        public DataTable RtfGroups
        {
            get
            {
                return _DtRtfGroups;
            }
        }

        public int RtfGroupsAllCnt
        {
            get
            {
                // Only a real sum is cached. When there are no rows, 0 is returned without
                // caching, so the next call runs Compute again.
                if ( groupsAllCnt > -1 )
                {
                    return groupsAllCnt;
                }
                else
                {
                    // DataTable.Compute sums the cnt column over all rows with no filter and
                    // returns DBNull when the table is empty.
                    object result = RtfGroups.Compute( "sum(cnt)", string.Empty );
                    if ( result == DBNull.Value || result == null )
                    {
                        return 0;
                    }
                    groupsAllCnt = Convert.ToInt32( result );
                    return groupsAllCnt;
                }
            }
        }

        public ZvitData.ManageRolesDS.FormDataTable GetTemplatesInGrp( short sDoc )
        {
            // The table is fetched again only for a new SDoc or for -1. The flags below are
            // recomputed on every call, so a cached table still shows the current restriction set.
            if ( _SDoc != sDoc 
                || sDoc == -1 )
            {
                _DtRtfTemplatesInGrp = RoleDataMgm.GetRDTemplates(
                    ZvitClientInterface.Client.Globals.CurrentFirm, sDoc );

                _SDoc = sDoc;
            }

            foreach ( ZvitData.ManageRolesDS.FormRow row in _DtRtfTemplatesInGrp )
            {
                RDFormKind itemKind = RDAccessHelper.GetFormKind( row.Code );

                RDTmplProps itemProps = _RestrictedAccessTemplates.GetTmplProps(
                    row.GrpCode, itemKind, ( short ) row.Grp );

                row.BeginEdit();

                // A ReadDenied entry clears both flags, any other entry sets both, and a template
                // with no entry gets BanForm set and ReadForm cleared.
                if ( itemProps != null )
                {
                    if ( itemProps.RestrictionKind == RDRestrictionKind.ReadDenied )
                    {
                        row.BanForm = false;
                        row.ReadForm = false;
                    }
                    else
                    {
                        row.BanForm = true;
                        row.ReadForm = true;
                    }
                }
                else
                {
                    row.BanForm = true;
                    row.ReadForm = false;
                }
                row.EndEdit();
            }

            return _DtRtfTemplatesInGrp;
        }

        /// <summary>
        /// A group with no known templates, or with none banned, is Checked. When banned reaches
        /// the total it is Unchecked, otherwise Indeterminate; for example, a total of 4 with 2
        /// banned gives Indeterminate and with 4 banned gives Unchecked.
        /// </summary>
        public System.Windows.Forms.CheckState GetGroupCheckState( short sDoc )
        {
            int cntTmpl = 0, bannedCnt = 0;

            _CntTmplGroups.TryGetValue( sDoc, out cntTmpl );

            if ( cntTmpl == 0 )
            {
                return System.Windows.Forms.CheckState.Checked;
            }

            _CntBannedTmplGroups.TryGetValue( sDoc, out bannedCnt );

            if ( bannedCnt == 0 )
            {
                return System.Windows.Forms.CheckState.Checked;
            }

            if ( bannedCnt >= cntTmpl )
            {
                return System.Windows.Forms.CheckState.Unchecked;
            }

            return System.Windows.Forms.CheckState.Indeterminate;
        }

        /// <summary>
        /// set chooses between adding the restriction and removing it; both paths return the
        /// group's resulting check state.
        /// </summary>
        public System.Windows.Forms.CheckState CheckSetRestictionState( 
            bool set,
            long fakeForm, string charCode, short sDocType, RDRestrictionKind restrictKind )
        {
            if ( set )
            {
                return CheckAddBannedForm( fakeForm, charCode, sDocType, restrictKind );
            }
            else
            {
                return CheckRemoveBannedForm( fakeForm, charCode, sDocType, restrictKind );
            }
        }

        System.Windows.Forms.CheckState CheckAddBannedForm( long fakeForm,
            string charCode, short sDoc, RDRestrictionKind restrictKind )
        {
            int bannedCnt = 0;

            RDFormKind itemKind = RDAccessHelper.GetFormKind( fakeForm );

            System.Windows.Forms.CheckState itemRestictState = 
                System.Windows.Forms.CheckState.Indeterminate;

            // First removes any entry for the same key under the other kind, so the key is free
            // before the new entry is added. Only a removal passed ReadDenied lowers the banned
            // count. For a ReadPermit request, the state from that removal is what gets returned.
            if ( restrictKind == RDRestrictionKind.ReadPermit )
            {
                itemRestictState = CheckRemoveBannedForm( fakeForm,
                    charCode, sDoc, RDRestrictionKind.ReadDenied );
            }
            else
            {
                CheckRemoveBannedForm( fakeForm, charCode, sDoc, RDRestrictionKind.ReadPermit );
            }

            RDTmplProps itemProps = _RestrictedAccessTemplates.GetTmplProps( charCode, itemKind, sDoc );

            // The removal above should have left the key absent, so an entry found here means the
            // set and the counts no longer agree.
            if ( itemProps != null )
            {
                throw new Exception( "Wrong internal state" );
            }

            itemProps = new RDTmplProps();
            itemProps.FormCnt = 1;
            itemProps.RestrictedFormKind = itemKind;
            itemProps.RestrictionKind = restrictKind; 
            itemProps.SDocType = sDoc;
            itemProps.GrpCode = charCode;
            _RestrictedAccessTemplates.AddTmplProps( itemProps );

            if ( restrictKind == RDRestrictionKind.ReadDenied )
            {
                // When the form kind converts to -1, FormCnt is the template count for the whole
                // char code instead of 1.
                if ( (int) itemKind == -1 )
                {
                    itemProps.FormCnt = RoleDataMgm.GetTmplCntForGrpCode( charCode );
                }

                if( !_CntBannedTmplGroups.TryGetValue( sDoc, out bannedCnt ) )
                {
                    bannedCnt = itemProps.FormCnt;
                    _CntBannedTmplGroups.Add( sDoc, itemProps.FormCnt );
                }
                else
                {
                    bannedCnt += itemProps.FormCnt;
                    _CntBannedTmplGroups[ sDoc ] = bannedCnt;
                }
            }

            if ( restrictKind == RDRestrictionKind.ReadPermit )
            {
                return itemRestictState;
            }

            int cntTmpl = 0;
            _CntTmplGroups.TryGetValue( sDoc, out cntTmpl );

            // A group missing from _CntTmplGroups has a total of 0, so any ban makes it Unchecked.
            // Otherwise, for example, a total of 3 with bans going from 2 to 3 also gives
            // Unchecked.
            if ( cntTmpl <= bannedCnt )
            {
                return System.Windows.Forms.CheckState.Unchecked;
            }

            return System.Windows.Forms.CheckState.Indeterminate;
        }

        /// <summary>
        /// Removes the entry for the key and, for ReadDenied, subtracts its FormCnt from the
        /// group's banned count. It returns Indeterminate while any bans remain in the group,
        /// otherwise Checked; for example, 3 banned minus FormCnt 1 leaves 2, giving Indeterminate.
        /// </summary>
        System.Windows.Forms.CheckState CheckRemoveBannedForm( long fakeForm,
            string charCode, short sDoc, RDRestrictionKind restrictKind )
        {
            RDFormKind itemKind = RDAccessHelper.GetFormKind( fakeForm );
           
            int bannedCnt = 0;

            RDTmplProps itemProps = _RestrictedAccessTemplates.GetTmplProps( charCode, itemKind, sDoc );
            if ( itemProps != null )
            {
                _RestrictedAccessTemplates.Remove( new RDRestrictedItemKey( charCode, itemKind, sDoc ) );

                if ( restrictKind == RDRestrictionKind.ReadDenied )
                {
                    if ( !_CntBannedTmplGroups.TryGetValue( sDoc, out bannedCnt ) )
                    {
                        _CntBannedTmplGroups.Add( sDoc, 0 );
                    }
                    else
                    {
                        bannedCnt -= itemProps.FormCnt;
                        _CntBannedTmplGroups[ sDoc ] = bannedCnt;
                    }
                }
            }
            else
            {
                // With no entry to remove, the state is judged from the group's current banned
                // count, which is left unchanged.
                _CntBannedTmplGroups.TryGetValue( sDoc, out bannedCnt );
            }

            if ( bannedCnt != 0 )
            {
                return System.Windows.Forms.CheckState.Indeterminate;
            }

            return System.Windows.Forms.CheckState.Checked;
        }

        /// <summary>
        /// Builds one row per entry, tagged with the role id. FindByCHARCODESDOCISSYSTMPL skips any
        /// second entry with the same char code, SDoc and form kind, so the table passed to
        /// SaveBannedTemplates has unique keys.
        /// </summary>
        public void SaveData()
        {
            ZvitData.ManageRolesDS.RDAccessDataTable data =
                new ZvitData.ManageRolesDS.RDAccessDataTable();

            foreach ( RDTmplProps props in _RestrictedAccessTemplates.Values )
            {
                ZvitData.ManageRolesDS.RDAccessRow row = data.NewRDAccessRow();
                row.IDROLE = _RoleId;
                row.CHARCODE = props.GrpCode;
                row.SDOC = props.SDocType;
                row.RESTRICTKIND = ( short ) props.RestrictionKind;
                row.ISSYSTMPL = ( short ) props.RestrictedFormKind;

                ZvitData.ManageRolesDS.RDAccessRow existRow =
                    data.FindByCHARCODESDOCISSYSTMPL( row.CHARCODE, row.SDOC, row.ISSYSTMPL );

                if ( existRow == null )
                {
                    data.AddRDAccessRow( row );
                }
            }

            RoleDataMgm.SaveBannedTemplates( data, _RoleId );
        }

        /// <summary>
        /// Removes only the ReadDenied entries and resets every banned count; ReadPermit entries
        /// and group totals stay as they are.
        /// </summary>
        public void SetAllTmplUnBanned()
        {
            RemoveAllDeniedTmpls();
            
            _CntBannedTmplGroups.Clear();
        }

        /// <summary>
        /// Resets both caches and clears both dictionaries before Init, which reloads the group
        /// totals and would otherwise hit duplicate keys. The rows come from SetAllTemplatesBanned
        /// on the server.
        /// </summary>
        public void SetAllTmplBanned()
        {
            groupsAllCnt = -1;
            _SDoc = -1;
            RemoveAllDeniedTmpls();

            _CntTmplGroups.Clear();
            _CntBannedTmplGroups.Clear();

            Init( RoleDataMgm.SetAllTemplatesBanned( _RoleId, 
                ZvitClientInterface.Client.Globals.CurrentFirm ) );
        }

        void RemoveAllDeniedTmpls()
        {            
            // The keys are gathered first and removed in a second pass, so the set is never
            // changed while its Keys are being enumerated.
            List<RDRestrictedItemKey> deniedKeys = 
                new List<RDRestrictedItemKey>();

            foreach ( RDRestrictedItemKey key in _RestrictedAccessTemplates.Keys )
            {
                if ( _RestrictedAccessTemplates[ key ].RestrictionKind == RDRestrictionKind.ReadDenied )
                {
                    deniedKeys.Add( key );
                }
            }

            foreach ( RDRestrictedItemKey key in deniedKeys )
            {
                _RestrictedAccessTemplates.Remove( key );
            }
        }
    }
}
