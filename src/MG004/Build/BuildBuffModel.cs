using System.Collections.Generic;

/// <summary>
/// Buffs on the lands: investments, rain and sun.
/// </summary>
public class BuildBuffModel : Singleton<BuildBuffModel>
{
    public bool IsIngSunBuff;
    // Gold earned while the sun shines.
    public BigVal IngSunGetGoldNum = BigVal.Zero;
    public InvestInfoData investInfoData;
    public List<InvestDataItem> investDataItems;
    // Land id → its investments.
    public Dictionary<int, InvestBuff> InvestBuffDic = new Dictionary<int, InvestBuff>();
    // Crop id → its invest table.
    public Dictionary<int, CropInvestConfig> CropInvestCoinfigDic = new Dictionary<int, CropInvestConfig>();
    // Unix seconds when the rain ends; output multipliers of rain and sun.
    public long RainBuffEndTimeStamp;
    public float RainBeiShu;
    public float SunBeiShu;
}

public class InvestBuff
{
    public int Times;
}
