using System;

/// <summary>
/// The explore bird: how many explores are left and the seconds before it comes.
/// </summary>
[Serializable]
public class BirdExporeIndexData
{
    public int explore_num;
    public float space_time;
}

[Serializable]
public class ExporeCardRewardPos
{
}
