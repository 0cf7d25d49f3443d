using FirebirdSql.Data.FirebirdClient;

namespace ZvitServerDataFB
{
    /// <summary>
    /// Settings of a modified Firebird client that the layer's commands set, on the served client.
    /// The served client marks parameters by '@' alone, takes their names as written and keeps no
    /// schema cache of its readers, which is what the layer asks of it everywhere, so the settings
    /// have nothing left to change.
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
