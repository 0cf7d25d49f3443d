/*
 * Declares TmplDataMgr, implementing IZTemplateData with no members of its own.
 */
namespace ZvitServerDataOra
{
    public class TmplDataMgr : ZvitServerData.IZTemplateData
    {

    }
}
