using System;

public static class TimeUtil
{
    /// <summary>
    /// Unix seconds to local time in the given format, e.g. "yyyy年MM月dd日HH时mm分ss秒".
    /// </summary>
    public static string LongDateTimeToDateTimeString(long unixSeconds, string format)
    {
        return DateTimeOffset.FromUnixTimeSeconds(unixSeconds).LocalDateTime.ToString(format);
    }

    /// <summary>Milliseconds since the Unix epoch.</summary>
    public static long GetTimestamp()
    {
        return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    }
}
