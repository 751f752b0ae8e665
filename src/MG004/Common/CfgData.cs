/*
 * Turns one LitJson configuration document into typed lists and then indexes those lists by id.
 * CfgModel.InitCfg passes the JSON to the CfgData singleton first, which rebuilds four lists from
 * the arrays under "Items". CfgModel then rebuilds its land, build and level-cost dictionaries
 * from those fresh lists. The picture-book list is kept only as a list, and the two singletons
 * share the parsed data, so the dictionaries match the lists only right after CfgModel.InitCfg
 * runs.
 */
using System.Collections.Generic;
using UnityEngine;
using Newtonsoft.Json;
using System;
using System.Collections;
using LitJson;

namespace MG004.Common
{
    public class CfgData : Singleton<CfgData>
    {
        public string Ver = "20220713105702";
        //这是基础建筑表的
        public List<Cfg_BuildData> Cfg_BuildDatas;
        //这是土地的
        public List<Cfg_LandData> Cfg_LandDatas;
        //这是课程绘本的
        public List<Cfg_LessonPictureBook> Cfg_LessonPictureBooks;
        //这是新投资升级的
        public List<Cfg_LeveUpCostBase> Cfg_LeveUpCostBases;
        /// <summary>
        /// Each section assigns a new list before filling it, so a parse replaces earlier data
        /// section by section. If a field fails to convert partway through, the sections already
        /// parsed hold new data while the later ones keep their previous lists.
        /// </summary>
        public void InitCfg(string json)
        {
            JsonData datas = JsonMapper.ToObject(json);

            //这是基础建筑表的
            Cfg_BuildDatas = new List<Cfg_BuildData>();
            foreach (JsonData t in datas["Items"]["Cfg_BuildData"])
            {
                Cfg_BuildData data = new Cfg_BuildData();
                // Integer fields are read through ToString and then Convert.ToInt32, so either a
                // JSON number 5 or a quoted "5" gives 5. Text such as "5.0" or "" makes
                // Convert.ToInt32 throw and stops the parse.
                data.BuildID = Convert.ToInt32(t["BuildID"].ToString());
                data.Name = t["Name"].ToString();
                data.Quality = Convert.ToInt32(t["Quality"].ToString());
                data.LandType = t["LandType"].ToString();
                data.BaseProductTime = Convert.ToInt32(t["BaseProductTime"].ToString());
                // Fields like BaseProduct, MinProductTime and InvestCostBase are stored as raw
                // strings, and no parsing happens here.
                data.BaseProduct = t["BaseProduct"].ToString();
                data.LeveUp = Convert.ToInt32(t["LeveUp"].ToString());
                data.InvestBuff = Convert.ToInt32(t["InvestBuff"].ToString());
                data.MinProductTime = t["MinProductTime"].ToString();
                data.InvestCostBase = t["InvestCostBase"].ToString();
                Cfg_BuildDatas.Add(data);
            }
            //这是土地的
            Cfg_LandDatas = new List<Cfg_LandData>();
            foreach (JsonData t in datas["Items"]["Cfg_LandData"])
            {
                Cfg_LandData data = new Cfg_LandData();
                data.LandID = Convert.ToInt32(t["LandID"].ToString());
                data.LandPrice = t["LandPrice"].ToString();
                data.CanBuildID = t["CanBuildID"].ToString();
                data.GoldLandUp = t["GoldLandUp"].ToString();
                data.GoldLandNeedUp = t["GoldLandNeedUp"].ToString();
                Cfg_LandDatas.Add(data);
            }
            //这是课程绘本的
            Cfg_LessonPictureBooks = new List<Cfg_LessonPictureBook>();
            foreach (JsonData t in datas["Items"]["Cfg_LessonPictureBook"])
            {
                Cfg_LessonPictureBook data = new Cfg_LessonPictureBook();
                data.PicBooksID = Convert.ToInt32(t["PicBooksID"].ToString());
                data.BookTitle = t["BookTitle"].ToString();
                data.CataLog = t["CataLog"].ToString();
                data.PageQiPaoPos = t["PageQiPaoPos"].ToString();
                data.PageContent = t["PageContent"].ToString();
                data.PageQiPaoPos1 = t["PageQiPaoPos1"].ToString();
                data.PageContent1 = t["PageContent1"].ToString();
                Cfg_LessonPictureBooks.Add(data);
            }
            //这是新投资升级的
            Cfg_LeveUpCostBases = new List<Cfg_LeveUpCostBase>();
            foreach (JsonData t in datas["Items"]["Cfg_LeveUpCostBase"])
            {
                Cfg_LeveUpCostBase data = new Cfg_LeveUpCostBase();
                data.Leve = Convert.ToInt32(t["Leve"].ToString());
                data.CostGold = t["CostGold"].ToString();
                data.AddUpCost = t["AddUpCost"].ToString();
                Cfg_LeveUpCostBases.Add(data);
            }
        }
    }

    public class CfgModel : Singleton<CfgModel>
    {
        /// <summary>
        /// ReqAliRiskCheck in LoginNet reads mInfoGameParams.data.is_td_risk, so data must be
        /// filled before a risk-check reply arrives.
        /// </summary>
        public InfoGameParams mInfoGameParams = new InfoGameParams();
        public InfoGameIndex mInfoGameIndex = new InfoGameIndex();
        //土地表
        public Dictionary<int, Cfg_LandData> LandDataDic = new Dictionary<int, Cfg_LandData>();
        //建设表
        public Dictionary<int, Cfg_BuildData> BuildDataDic = new Dictionary<int, Cfg_BuildData>();
        //升级消耗
        public IDictionary<int, Cfg_LeveUpCostBase> LeveUpCostBaseDic = new Dictionary<int, Cfg_LeveUpCostBase>();
        public void InitCfg(string json)
        {
            // This call must come first: the dictionaries below read the lists CfgData has just
            // rebuilt.
            Singleton<CfgData>.Instance.InitCfg(json);
            LandDataDic.Clear();
            foreach (Cfg_LandData t in Singleton<CfgData>.Instance.Cfg_LandDatas)
            {
                // The indexer assignment lets a duplicate id overwrite instead of throwing as Add
                // would. If two land entries both have LandID 3, the later one in the JSON is
                // kept.
                LandDataDic[t.LandID] = t;
            }
            BuildDataDic.Clear();
            foreach (Cfg_BuildData t in Singleton<CfgData>.Instance.Cfg_BuildDatas)
            {
                BuildDataDic[t.BuildID] = t;
            }
            LeveUpCostBaseDic.Clear();
            foreach (Cfg_LeveUpCostBase t in Singleton<CfgData>.Instance.Cfg_LeveUpCostBases)
            {
                LeveUpCostBaseDic[t.Leve] = t;
            }
        }
        /// <summary>
        /// 获取错误信息
        /// </summary>
        /// <param name="replace">A|b|C</param>
        public string GetErrMsg(int id, string[] replace)
        {
            string good_name = "";
            return good_name;
        }
        /// <summary>
        /// A null replace stays null. "A|b|C" is split on '|' into three elements before the array
        /// overload is called.
        /// </summary>
        public string GetErrMsg(int id, string replace)
        {
            string[] array = null;
            if (replace != null)
            {
                array = replace.Split('|');
            }
            return GetErrMsg(id, array);
        }
        public string GetErrMsg(int id)
        {
            string[] array = null;
            return GetErrMsg(id, array);
        }
    }


}
