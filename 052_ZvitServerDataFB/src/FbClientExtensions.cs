using FirebirdSql.Data.FirebirdClient;

namespace ZvitServerDataFB
{
    /// <summary>
    /// Settings of a modified Firebird client that the layer's commands set, on the served client. The
    /// served client takes parameter names as written and keeps no schema cache of its readers, so those
    /// settings have nothing to change. It marks parameters by '@' alone (ParamPrefixOnlyAt true); a
    /// statement that marks them by ':' as well is mended to '@' where it runs.
    /// </summary>
    public static class FbClientExtensions
    {
        extension(FbCommand command)
        {
            public bool ParamPrefixOnlyAt
            {
                set { }
            }

            public bool CheckForRightNameParams
            {
                set { }
            }
        }

        extension(FbDataReader)
        {
            public static void ClearSchemaCache()
            {
            }
        }
    }
}
