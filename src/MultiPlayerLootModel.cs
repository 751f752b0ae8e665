/*
 * Serializable data shapes for the seed loot feature's server responses, plus one singleton that
 * holds the current state. Each response wrapper derives from InfoBase and carries one data
 * payload. Paged payloads pair an item list with allpage, the total page count, and their rows
 * derive from ItemBase. MultiplayerLootModel keeps the latest entry, check, prize and winner data
 * and the config maps, in fields that start as empty instances.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class EnterLootDataItem
{   
    /// <summary>
    /// The period identifier is kept as text, while periods_num holds the numeric period.
    /// </summary>
    public string periods_id;
    public int periods_num;
    public float need_seed;
    public int need_num;
    public int finish_num;
    public int reward_num;
    public int lower_num;
    public int max_num;
}



#region 种子记录 - 收入记录 获取 - 请求参数：{"type":1,"page":1,"pageSize":40,"stype":3}
[Serializable]
public class LootOrderDataInfo : InfoBase
{
    public LootOrderData data;
}
[Serializable]
public class LootOrderData
{
    public List<LootOrderDataItem> list;
    public int allpage;
}
[Serializable]
public class LootOrderDataItem : ItemBase
{
    public int id;
    public int type;
    public int relation_id;
    public int is_prize;
    /// <summary>
    /// The prize amount is a string, unlike the float reward_num, so callers must parse it before
    /// doing arithmetic.
    /// </summary>
    public string prize_num;
    /// <summary>
    /// periods_num is a string here but an int in EnterLootDataItem and LootPrizeListItem, so
    /// comparisons across them need a conversion.
    /// </summary>
    public string periods_num;
    public long create_time;
    public bool is_recive;
    public float reward_num;
}
#endregion

#region 领取种子利润奖励

[Serializable]
public class LootLogRewardInfo : InfoBase
{
    public LootLogRewardData data;
}
[Serializable]
public class LootLogRewardData
{
    public int type;
    public int relation_id;
    public float current_seed;
    /// <summary>
    /// add_num is text while current_seed is numeric, so the two cannot be summed without parsing.
    /// </summary>
    public string add_num;
}
#endregion

#region 种子之星 - 排行榜 获取 - 请求参数:{"type":2,"page":1,"pageSize":15,"stype":2}
[Serializable]
public class UserLootListData
{
    public int type;
    public int relation_id;
    public float reward_num;
    public string user_nickname;
    public string head_img;
}

#endregion




#region 种子大奖 - 获取- 请求参数:{"page":1,"pageSize":10}


[Serializable]
public class LootPrizeListInfo : InfoBase
{
    public LootPrizeListData data;
}

[Serializable]
public class LootPrizeListData
{
    public List<LootPrizeListItem> list;
    public int allpage;
    public string prize_desc;
}

[Serializable]
public class LootPrizeListItem : ItemBase
{   
    public int type;
    public int relation_id;
    public int periods_num;
    public string head_img;
    public string user_nickname;
    public float reward_num;
    public string lastid;
    public string invite_code;
    public string qq_account;
    public string wx_account;
}


#endregion





#region 下级代理 - 种子记录 - data参数: {"page":1,"pageSize":20,"type":1,"stype":2}
[Serializable]
public class LootSeedLogInfo : InfoBase
{
    public LootSeedLogData data;
}
[Serializable]
public class LootSeedLogData
{
    public List<LootSeedLogDataItem> list;
    public int allpage;
    /// <summary>
    /// These are totals for seeds sent out and received across the log. They are separate from the
    /// per-row change_num strings.
    /// </summary>
    public float out_seed;
    public float in_seed;
}

[Serializable]
public class LootSeedLogDataItem : ItemBase
{   
    public string change_num;
    public string remark;
    public long create_time;
}
#endregion

#region 查询 - 玩法参与数据,奖池分配，参与用户 - {}
[Serializable]
public class CheckLootDataInfo : InfoBase
{
    public CheckLootDataData data;
}
//查询玩法参与数据,奖池分配，参与用户
[Serializable]
public class CheckLootDataData
{
    /// <summary>
    /// Participation counts arrive as strings, one per array entry, in payload order.
    /// </summary>
    public string[] buy_num;
    public string prize_num;
    public int periods_num;
    /// <summary>
    /// prize_user is initialized so it is non-null before any response fills it. Display code can
    /// then read head_img and user_nickname without a null check.
    /// </summary>
    public CheckLootPrizeUser prize_user = new CheckLootPrizeUser();
}

[Serializable]
public class CheckLootPrizeUser
{   
    public string head_img;
    public string user_nickname;
}


[Serializable]
public class CheckLootDataItem : ItemBase
{
    public string id;
}


#endregion







/// <summary>
/// 收集种子
///  </summary>
public class MultiplayerLootModel : Singleton<MultiplayerLootModel>
{
    public string LootDes;              //"参与说明",
    public string SeedLootDes;              //"参与说明",
    public string prize_desc;           //"种子领取说明"

    
    public List<UserLootListData> WinerPlayerDataList = new List<UserLootListData>();          //赢家玩家列表
    /// <summary>
    /// This map is keyed by string, whereas SeedConfigDataDic uses int keys, so lookups must use
    /// the matching key type.
    /// </summary>
    public Dictionary<string, LootIndexDataList> MapConfigDataDic = new Dictionary<string, LootIndexDataList>();            //奖励地图配置

    public Dictionary<int, LootIndexDataList> SeedConfigDataDic = new Dictionary<int, LootIndexDataList>();            //种子通关配置

    public EnterLootDataItem enterLootData = new EnterLootDataItem();


    /// <summary>
    /// This starts as an empty instance, so its nested prize_user is already allocated.
    /// </summary>
    public CheckLootDataData checkLootDataInfo = new CheckLootDataData();      //查询玩法参与数据,奖池分配，参与用户
    public List<CheckLootDataItem> lootDataItems = new List<CheckLootDataItem>();
    public LootPrizeListItem winerPlayerData = new LootPrizeListItem();

}
