/*
 * Declares the class behind ISpecOpDataMgr; it adds no members of its own.
 */
using ZvitData;
using Devart.Data.Oracle;
using System.Windows.Forms;
using ZvitServerData;

namespace ZvitServerDataOra
{
    public class SpecOpDataMgr : ZvitServerData.ISpecOpDataMgr
    {
    }
}
