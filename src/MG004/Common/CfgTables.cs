using System;

namespace MG004.Common
{
    /// <summary>
    /// Crop (building) row: from the config bundle's Cfg_BuildData table, then from the server's crop_list.
    /// </summary>
    [Serializable]
    public class Cfg_BuildData
    {
        public int BuildID;
        public string Name;
        public int Quality;
        public string LandType;
        // Seconds of one product cycle.
        public int BaseProductTime;
        public string BaseProduct;
        public int LeveUp;
        public int InvestBuff;
        // The cycle never gets shorter than this many seconds.
        public string MinProductTime;
        public string InvestCostBase;
    }

    /// <summary>
    /// Land row: price, the crop ids it can grow ("1,2,3"), its output bonus per land level and the fertilizer an upgrade needs.
    /// </summary>
    [Serializable]
    public class Cfg_LandData
    {
        public int LandID;
        public string LandPrice;
        public string CanBuildID;
        public string GoldLandUp;
        public string GoldLandNeedUp;
    }

    [Serializable]
    public class Cfg_LessonPictureBook
    {
        public int PicBooksID;
        public string BookTitle;
        public string CataLog;
        public string PageQiPaoPos;
        public string PageContent;
        public string PageQiPaoPos1;
        public string PageContent1;
    }

    [Serializable]
    public class Cfg_LeveUpCostBase
    {
        public int Leve;
        public string CostGold;
        public string AddUpCost;
    }
}
