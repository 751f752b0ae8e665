using System.Collections.Generic;

/// <summary>
/// The shop: free and bought boxes, treasure hunts.
/// </summary>
public class ShopModel : Singleton<ShopModel>
{
    // Free wood boxes, gold boxes and treasure hunts the player has.
    public int FreeWoodBoxNum;
    public int FreeGoldBoxNum;
    public int FreeTreasureNum;
    // Scene whose fragment a "map" reward gives.
    public int SceneID;
    public float GoldSeedCostNum;
    public int GoldBoxSurplusNum;
    public int BuyWoodBoxTimes;
    public List<string> CoinCostList;
    public float TreasureCostSeedNum;
    public int TreasureSurplusNum;

    public void GetBoxFreeNum(int cBox, int rBox, int treasureNum)
    {
        FreeWoodBoxNum = cBox;
        FreeGoldBoxNum = rBox;
        FreeTreasureNum = treasureNum;
    }
}

public class ShopNet : Singleton<ShopNet>
{
    // Count of the last reward.
    public string num = "1";
}
