/*
 * Small mutable value type bundling two strings and an integer; the constructor assigns all three
 * unchanged.
 */
namespace EvreTix.TELDANEX.Import;

internal struct FldsNew
{
    public string ID;
    public string Num;
    public int TextFieldNum;

    public FldsNew(string id, string nm, int txtFieldNum)
    {
        ID = id;
        Num = nm;
        TextFieldNum = txtFieldNum;
    }
};
