using System.Collections.Generic;

/// <summary>
/// The crop collection: fragments the player has of each crop.
/// </summary>
public class CollectModel : Singleton<CollectModel>
{
    // Crop id → fragments.
    public Dictionary<int, int> CollectDic = new Dictionary<int, int>();

    // From the player's crop states.
    public void InitCollectDic()
    {
        CollectDic.Clear();
        foreach (ItemCropState state in Singleton<LandDataModel>.Instance.OwnerBuildDataDic.Values)
        {
            CollectDic[state.crop_id] = state.crop_fragment_num;
        }
    }

    // A fragment got: counted here and in the crop's state.
    public void AddCollectFragment(int cropId, int num)
    {
        LandDataModel land = Singleton<LandDataModel>.Instance;
        ItemCropState state = land.GetBuildFragmentData(cropId);
        state.crop_fragment_num += num;
        land.OwnerBuildDataDic[cropId] = state;
        CollectDic[cropId] = state.crop_fragment_num;
    }

    public void ExitLogin()
    {
        CollectDic.Clear();
    }
}
