namespace MG004.Lib
{
    /// <summary>
    /// Where a resource lives; the name is its folder, e.g. "data/Lobby/".
    /// </summary>
    public enum DataLocation
    {
        Lobby = 0,
        Stages,
    }
}
