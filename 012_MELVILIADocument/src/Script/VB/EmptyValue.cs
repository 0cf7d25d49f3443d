/*
 * Declares a class that implements IEmptyValue and adds no members.
 */
using System.Windows.Forms;
using ElreNor;

namespace MELVILIA.Document.Script.VB
{
    public class EmptyValue : IEmptyValue
    {
    }
}
