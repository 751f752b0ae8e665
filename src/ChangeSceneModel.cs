using System.Collections.Generic;

/// <summary>
/// The farm's scenes: the scene table, the player's scenes and fragments, the scene in use.
/// </summary>
public class ChangeSceneModel : Singleton<ChangeSceneModel>
{
    // Ads the scene in use lets the player skip today.
    public int FreeAdsTimes;
    public Dictionary<int, SceneListConfig> SceneDataConfigDic = new Dictionary<int, SceneListConfig>();
    public List<int> SceneIDList = new List<int>();
    public List<SceneListConfig> sceneListConfigList = new List<SceneListConfig>();
    public int CurIngUseID;
    // Scene id → the player's scene.
    public Dictionary<int, UserSceneListItem> SceneDataDic = new Dictionary<int, UserSceneListItem>();
    public GiveSeedOpenData giveSeedData;

    // Name of the scene in use, which gives the free ads.
    public string GetFreeAdsSceneName()
    {
        SceneListConfig scene;
        return SceneDataConfigDic.TryGetValue(CurIngUseID, out scene) ? scene.scene_name : "";
    }

    public void AddSceneFragement(int sceneId)
    {
        UserSceneListItem scene;
        if (!SceneDataDic.TryGetValue(sceneId, out scene))
        {
            SceneDataDic[sceneId] = scene = new UserSceneListItem { scene_id = sceneId };
        }
        scene.fragment_num++;
    }
}
