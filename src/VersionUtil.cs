/// <summary>
/// Dotted version numbers compared part by part as numbers, a missing part counting as 0:
/// "1.10" is newer than "1.9", and "1.2" equals "1.2.0".
/// </summary>
public static class VersionUtil
{
    /// <summary>True when newVersion is newer than curVersion (a newer app is on the market).</summary>
    public static bool IsNewVer(string newVersion, string curVersion)
    {
        return Compare(newVersion, curVersion) > 0;
    }

    /// <summary>True when serverVersion is newer than curVersion, i.e. the app must be updated.</summary>
    public static bool CompareVersion(string curVersion, string serverVersion)
    {
        return Compare(serverVersion, curVersion) > 0;
    }

    private static int Compare(string a, string b)
    {
        string[] partsA = (a ?? "").Split('.');
        string[] partsB = (b ?? "").Split('.');
        for (int i = 0; i < partsA.Length || i < partsB.Length; i++)
        {
            int x = 0, y = 0;
            if (i < partsA.Length) int.TryParse(partsA[i], out x);
            if (i < partsB.Length) int.TryParse(partsB[i], out y);
            if (x != y)
            {
                return x.CompareTo(y);
            }
        }
        return 0;
    }
}
