/*
 * Declares an event-style handler taking a sender and GoverningBodyEventArgs.
 */
namespace EvreTix.Org.UserControls
{
    public delegate void GoverningBodySelectChange(object sender, GoverningBodyEventArgs e);
}
