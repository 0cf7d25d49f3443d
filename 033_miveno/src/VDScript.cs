/*
 * Holds an organisation number and a user number behind IVDScript, reached through one lazily
 * created instance from GetInstance.
 */
using MELVILIA.Document;
using MELVILIA.Document.Script.VB;

internal class VDScript : IVDScript
{
    public VDScript()
    {
    }

    /// <summary>
    /// Both properties use static fields, so every VDScript instance reads and writes the same two
    /// values.
    /// </summary>
    private static long _IDOrg = 0;
    public virtual long IDOrg
    {
        get
        {
            return _IDOrg;
        }
        set
        {
            _IDOrg = value;
        }
    }

    private static int _IDUser = 0; 
    public virtual int IDUser
    {
        get
        {
            return _IDUser;
        }
        set
        {
            _IDUser = value;
        }
    }

    private static VDScript _Instance = null;
    public static VDScript GetInstance()
    {
        if (_Instance == null)
            _Instance = new VDScript();
        return _Instance;
    }
}
