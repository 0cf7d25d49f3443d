/*
 * Three selection modes; None is minus one, so default zero means All.
 */
namespace EvreTix.Spr.Persons
{
    public enum CheckSelectedType
    {
       None=-1,
       All=0, 
       OnlySelected=1
    }
}
