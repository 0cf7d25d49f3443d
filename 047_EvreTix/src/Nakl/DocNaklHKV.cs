/*
 * Declares a parameterless void event handler signature.
 */
namespace EvreTix.Nakl
{
    public delegate void DocNaklHKVEventHandler();
}
