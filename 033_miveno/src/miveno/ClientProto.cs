/*
 * Forwards protocol-writing calls to the one IClientProto given to Init; until a non-null object
 * is set, every call does nothing.
 */
using MELVILIA.Client;

namespace miveno
{
    class ClientProto
    {
        static IClientProto _Proto = null;

        public static void AddProtoString(string text, int impRes)
        {
            if (_Proto != null)
                _Proto.AddProtoString(text, impRes);
        }

        public static void StartWriteProto(string text)
        {
            if (_Proto != null)
                _Proto.StartWriteProto(text);
        }

        public static void EndWriteProto(string text)
        {
            if (_Proto != null)
                _Proto.EndWriteProto(text);
        }

	    /// <summary>
	    /// Replaces the target for all later calls; passing null turns forwarding off again.
	    /// </summary>
	    public static void Init(IClientProto p)
	    {
		    _Proto = p;
	    }
    }
}
