/*
 * Names two matching modes numbered from one, leaving default zero unnamed.
 */
namespace EvreTix.Spr.Department
{
    enum NodeFilterCondition
    {
        Contains=1,
        StartsWith=2
    }
}
