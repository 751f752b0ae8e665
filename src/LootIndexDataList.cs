using System;

/// <summary>
/// A map or level row of the seed-loot settings.
/// </summary>
[Serializable]
public class LootIndexDataList : ItemBase
{
}
