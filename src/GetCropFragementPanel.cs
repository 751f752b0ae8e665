/*
 * Plays a box reward reveal. A DragonBones box animation runs first, then GuangXiao, the title,
 * the reward text and the close button scale in from zero one after another, while GuangXiao1 and
 * GuangXiao2 spin in opposite directions. Coin, seed and fertilizer rewards show one icon with a
 * count. A crop fragment instead shows a 2x2 or 3x3 fragment board, places the new piece on its
 * slot and adds it to CollectModel. Open drives all of it, and BoxType picks the animation and
 * every reveal delay.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class GetCropFragementPanel : BasePanel
{
    public DragonBones.UnityArmatureComponent DragenBoneNode;
    public XHImage IconUpgrade;
    public XHImage IconCommon;
    public XHImage FrageIcon;
    public XHImage FrageIconDK;
    /// <summary>
    /// One lock per slot of the 2x2 board: index i covers slot i + 1 and stays visible while that
    /// slot has no fragment.
    /// </summary>
    public GameObject[] SuoArr;
    public GameObject ShiZi;
    /// <summary>
    /// One marker per slot of the 3x3 board: index i is active once slot i + 1 holds a fragment.
    /// </summary>
    public GameObject[] UpperArr;

    public GameObject JingZi;
    public GameObject Btn;
    public XHText Tips;
    public XHImage State0;
    public GameObject ImgFrameUpgrade;
    public Transform Title;
    public Transform GuangXiao;
    public Transform GuangXiao1;
    public Transform GuangXiao2;

    public GameObject SuiPian;
    public GameObject MuKuang;

    public XHImage Icon;

    public XHImage RareState;
    /// <summary>
    /// Rotation speed in degrees per second used by Update; at 15, GuangXiao1 and GuangXiao2 each
    /// turn once every 24 seconds.
    /// </summary>
    public float speed = 15f;

    /// <summary>
    /// Box kind passed to Open. Values 0, 1 and 2 select the box animation. Type 0 also shortens
    /// every reveal delay, plays the reward sound on the 2x2 board and makes ExitPanel call
    /// HappyLandControl.CloseAni.
    /// </summary>
    private int BoxType;
    void Awake()
    {
        Tips.transform.localScale = Vector2.zero;
        Title.localScale = Vector2.zero;
        Btn.transform.localScale = Vector2.zero;
        GuangXiao.transform.localScale = Vector2.zero;
        Icon.transform.localScale = Vector2.zero;
       
    }

    void Start()
    {
        EventTriggerListener.Get(Btn).onClick = ExitPanel;
    }

    void ExitPanel(GameObject go)
    {
        // DOScale ends at exactly 1, so clicks are ignored until the button's 0.8 s pop-in tween
        // has finished.
        if (Btn.transform.localScale.x != 1)
        {
            return;
        }
        Tips.transform.localScale = Vector2.zero;
        Title.localScale = Vector2.zero;
        Btn.transform.localScale = Vector2.zero;
        GuangXiao.transform.localScale = Vector2.zero;
        Icon.transform.localScale = Vector2.zero;
        MG004.UIManager.GetInstance.CloseWin(this);
        if (BoxType == 0)
        {
            Singleton<HappyLandControl>.Instance.CloseAni();
        }
    }

    public void Open(int CropID, string type,int BoxType)
    {
        this.BoxType = BoxType;
        if (type == "crop_fragment")
        {
            // crop_fragment_num is treated as the count held before this fragment, since the new
            // piece goes to slot progress + 1. crop_up_type picks the board: below 1 gives 2x2, 1
            // gives 3x3 and 2 gives the centre slot with ImgFrameUpgrade.
            int progress = Singleton<LandDataModel>.Instance.GetBuildFragmentData(CropID).crop_fragment_num;
            int leve = Singleton<LandDataModel>.Instance.GetBuildFragmentData(CropID).crop_up_type;
            FrageIconDK.gameObject.SetActive(true);
            //设置图标
            string uniqueName = "p_" + Singleton<LandDataModel>.Instance.CropUniqueDic[CropID];
            int rareState = Singleton<MG004.Common.CfgModel>.Instance.BuildDataDic[CropID].Quality;

            StartCoroutine(Singleton<AtlasManager>.Instance.GetSprite("TraddingCenter", "Q" + rareState,
                (Sprite icon) =>
                {
                    RareState.sprite = icon;
                }));

            StartCoroutine(Singleton<AtlasManager>.Instance.GetSprite("CropBigIcon", uniqueName,
                (Sprite icon) =>
                {
                    IconUpgrade.sprite = icon;
                    IconCommon.sprite = icon;
                    FrageIcon.sprite = icon;
                    IconUpgrade.SetNativeSize();
                    IconCommon.SetNativeSize();
                    FrageIcon.SetNativeSize();
                }));

            // On the 2x2 board both the piece and its backdrop move to slot progress + 1; with 2
            // fragments held, the new one lands in slot 3, the bottom-left cell.
            if (leve < 1)
            {
                GetFragemPos(leve, progress + 1);
                GetFragemDKPos(leve, progress + 1);
                ShiZi.transform.parent.gameObject.SetActive(true);
                JingZi.transform.parent.gameObject.SetActive(false);
                // The cross overlay hides once the new fragment fills the last of the 4 slots.
                ShiZi.gameObject.SetActive(!(progress + 1 == 4));
                for (int i = 0; i < SuoArr.Length; i++)
                {
                    // Locks stay on only for unfilled slots. With progress 2, SuoArr[0] and
                    // SuoArr[1] hide while SuoArr[2] and SuoArr[3] show, and SuoXiaoshi later
                    // removes SuoArr[2] for the new piece.
                    SuoArr[i].SetActive(i + 1 > progress);
                }
                StartCoroutine(Singleton<AtlasManager>.Instance.GetSprite("Collection", "area_common",
                (Sprite icon) =>
                {
                    FrageIconDK.sprite = icon;
                    State0.sprite = icon;
                }));

                StartCoroutine(SuoXiaoshi(progress));
            }
            else if (leve == 1)
            {
                // On the 3x3 board the new piece goes to slot progress + 1 of nine, so progress 4
                // puts it in slot 5, the centre.
                GetFragemPos(leve, progress + 1);
                GetFragemDKPos(leve, progress + 1);
                ShiZi.transform.parent.gameObject.SetActive(false);
                JingZi.transform.parent.gameObject.SetActive(true);
                // The mirror overlay hides once the new fragment fills the last of the 9 slots.
                JingZi.gameObject.SetActive(!(progress + 1 == 9));
                for (int i = 0; i < UpperArr.Length; i++)
                {
                    // Markers show only for filled slots, the reverse of the lock rule. With
                    // progress 4, UpperArr[0] to UpperArr[3] show, and SuoXiaoshi1 later turns on
                    // UpperArr[4].
                    UpperArr[i].SetActive(i < progress);
                }


                StartCoroutine(Singleton<AtlasManager>.Instance.GetSprite("Collection", "upgrade",
                (Sprite icon) =>
                {
                    FrageIconDK.sprite = icon;
                }));
                StartCoroutine(Singleton<AtlasManager>.Instance.GetSprite("Illustrate", "area_common",
                 (Sprite icon) =>
                 {
                     State0.sprite = icon;
                 }));
                StartCoroutine(SuoXiaoshi1(progress,1));
            }
            else if (leve == 2)
            {
                // Level 2 always uses slot 5 and hides every marker. SuoXiaoshi1 gets level 2, so
                // it changes no slot and only runs the title, text and button reveal.
                GetFragemPos(leve, 5);
                GetFragemDKPos(leve, 5);
                ShiZi.transform.parent.gameObject.SetActive(false);
                JingZi.transform.parent.gameObject.SetActive(true);
                JingZi.gameObject.SetActive(false);
                ImgFrameUpgrade.SetActive(true);
                for (int i = 0; i < UpperArr.Length; i++)
                {
                    UpperArr[i].SetActive(false);
                }

                StartCoroutine(Singleton<AtlasManager>.Instance.GetSprite("Illustrate", "area_upgrade",
                (Sprite icon) =>
                {
                    State0.sprite = icon;
                }));
                StartCoroutine(SuoXiaoshi1(4, 2));
            }
        }
        // Box type 0 starts goldboxm 0.8 s in, type 1 plays putongboxm and type 2 plays goldboxm,
        // each playing once. The reveal delays for type 0 are likewise 0.8 s shorter: 0.1 s
        // instead of 0.9 s, and 1.05 s instead of 1.85 s.
        switch (BoxType)
        {
            case 0:
                DragenBoneNode.animation.GotoAndPlayByTime("goldboxm", 0.8f,1);
                break;
            case 1:
                DragenBoneNode.animation.Play("putongboxm", 1);
                break;
            case 2:
                DragenBoneNode.animation.Play("goldboxm", 1);
                break;
        }
        switch (type)
        {
            case "coin":
                SuiPian.SetActive(false);
                MuKuang.SetActive(false);
                Icon.gameObject.SetActive(true);
                SetIcon("金币", "Gold");
                break;
            case "seed":
                SuiPian.SetActive(false);
                MuKuang.SetActive(false);
                Icon.gameObject.SetActive(true);
                SetIcon("种子", "Seed");
                break;
            case "fertilizer":
                SuiPian.SetActive(false);
                MuKuang.SetActive(false);
                Icon.gameObject.SetActive(true);
                SetIcon("肥料", "FeiLiao");
                break;
            case "crop_fragment":
                SuiPian.SetActive(true);
                MuKuang.SetActive(true);
                Icon.gameObject.SetActive(false);

                Singleton<CollectModel>.Instance.AddCollectFragment(CropID,1);
                Tips.SetText(string.Format("{0}" + "图鉴", Singleton<MG004.Common.CfgModel>.Instance.BuildDataDic[CropID].Name));
                break;
        }
        // The reveal starts for every type, but for fragments it only brings in GuangXiao;
        // SuoXiaoshi or SuoXiaoshi1 reveal the rest.
        StartCoroutine(GuangXiaoAni(type));
    }


    /// <summary>
    /// name is both the shown label and the coin test. Coins always show + and the ShopNet amount.
    /// Other items drop the amount when it is "1", so seeds show the label alone for 1 and the
    /// label with +3 for 3.
    /// </summary>
    void SetIcon(string name,string sprName)
    {
        if (name == "金币")
        {
            Tips.SetText(name + "+"+Singleton<ShopNet>.Instance.num);
        }
        else
        {
            string num = Singleton<ShopNet>.Instance.num == "1" ? "" : "+" + Singleton<ShopNet>.Instance.num;
            Tips.SetText(name+num);
        }

        StartCoroutine(Singleton<AtlasManager>.Instance.GetSprite("BuildLandType", sprName,
            (Sprite icon) =>
            {
                Icon.sprite = icon;
                Icon.SetNativeSize();
            }));
    }

    /// <summary>
    /// 特效
    /// </summary>
    IEnumerator GuangXiaoAni(string type)
    {
        float delay;
        if (BoxType == 0)
        {
            delay = 0.1f;
        }
        else
        {
            delay = 0.9f;
        }
        yield return new WaitForSeconds(delay);
        GuangXiao.DOScale(1, 0.4f);
        // Non-fragment rewards reveal the rest here. With box type 1, Icon and Title start at 1.1
        // s, Tips at 1.25 s and Btn at 1.4 s, so the button accepts clicks from 2.2 s.
        if (type != "crop_fragment")
        {
            yield return new WaitForSeconds(0.2f);
            Icon.transform.DOScale(1, 0.3f).SetEase(Ease.OutBack);
            Title.DOScale(1, 0.8f).SetEase(Ease.OutBack);
            yield return new WaitForSeconds(0.15f);
            Tips.transform.DOScale(1, 0.8f).SetEase(Ease.OutBack);
            yield return new WaitForSeconds(0.15f);
            Btn.transform.DOScale(1, 0.8f).SetEase(Ease.OutBack);
        }

    }

    /// <summary>
    /// 消碎化
    /// </summary>
    IEnumerator SuoXiaoshi(int Num)
    {
        float delay;
        if (BoxType == 0)
        {
            delay = 1.05f;
        }
        else
        {
            delay = 1.85f;
        }
        yield return new WaitForSeconds(delay);
        if (BoxType == 0)
        {
            // The reward sound plays only for box type 0, and only on this 2x2 path.
            MG004.Common.Model.SoundCommon.PlayGetReward();
        }
        FrageIconDK.gameObject.SetActive(false);
        // Adding 1 and then subtracting 1 leaves the index at the original progress, which is the
        // 0-based index of slot progress + 1; progress 2 removes SuoArr[2].
        Num = Num + 1;
        SuoArr[Num - 1].SetActive(false);
        Title.DOScale(1, 0.8f).SetEase(Ease.OutBack);
        yield return new WaitForSeconds(0.15f);
        Tips.transform.DOScale(1, 0.8f).SetEase(Ease.OutBack);
        yield return new WaitForSeconds(0.15f);
        Btn.transform.DOScale(1, 0.8f).SetEase(Ease.OutBack);
    }

    IEnumerator SuoXiaoshi1(int Num,int leve)
    {
        float delay;
        if (BoxType == 0)
        {
            delay = 1.05f;
        }
        else
        {
            delay = 1.85f;
        }
        yield return new WaitForSeconds(delay);
        // For level 2 the backdrop stays visible and no marker changes; the title, text and button
        // are revealed either way.
        if (leve != 2)
        {
            FrageIconDK.gameObject.SetActive(false);
            Num = Num + 1;
            // Turns on the marker for slot Num, which is index progress; progress 4 turns on
            // UpperArr[4].
            UpperArr[Num - 1].SetActive(true);
        }
        Title.DOScale(1, 0.8f).SetEase(Ease.OutBack);
        yield return new WaitForSeconds(0.15f);
        Tips.transform.DOScale(1, 0.8f).SetEase(Ease.OutBack);
        yield return new WaitForSeconds(0.15f);
        Btn.transform.DOScale(1, 0.8f).SetEase(Ease.OutBack);
    }

    /// <summary>
    /// Moves the backdrop to a slot cell. Level 0 uses a 2x2 grid and any higher level a 3x3 grid,
    /// both numbered left to right from the top row. A num outside the grid leaves the position at
    /// (0, 0).
    /// </summary>
    private void GetFragemDKPos(int Leve,int num)
    {
        if (Leve == 0)
        {
            float x = 0f;
            float y = 0f;
            switch (num)
            {
                case 1:
                    x = -0.571f;
                    y = 1.046f;
                    break;
                case 2:
                    x = 0.496f;
                    y = 1.046f;
                    break;
                case 3:
                    x = -0.571f;
                    y = -0.024f;
                    break;
                case 4:
                    x = 0.496f;
                    y = -0.024f;
                    break;
            }
            FrageIconDK.transform.localPosition = new Vector2(x, y);
        }
        else if (Leve >= 1)
        {
            float x = 0f;
            float y = 0f;
            switch (num)
            {
                case 1:
                    x = -0.772f;
                    y = 1.214f;
                    break;
                case 2:
                    x = -0.038f;
                    y = 1.214f;
                    break;
                case 3:
                    x = 0.695f;
                    y = 1.214f;
                    break;
                case 4:
                    x = -0.772f;
                    y = 0.5f;
                    break;
                case 5:
                    x = -0.038f;
                    y = 0.5f;
                    break;
                case 6:
                    x = 0.695f;
                    y = 0.5f;
                    break;
                case 7:
                    x = -0.772f;
                    y = -0.247f;
                    break;
                case 8:
                    x = -0.038f;
                    y = -0.247f;
                    break;
                case 9:
                    x = 0.695f;
                    y = -0.247f;
                    break;
            }
            FrageIconDK.transform.localPosition = new Vector2(x, y);
        }
    }
    /// <summary>
    /// Sets the backdrop size (100 on 2x2, 72 on 3x3) and offsets FrageIcon opposite to the slot's
    /// direction from the centre. On 3x3, slot 1, the top-left cell, gives (72, -72) and slot 5
    /// gives (0, 0); on 2x2 the offsets are ±50.
    /// </summary>
    private void GetFragemPos(int Leve, int num)
    {
        if (Leve == 0)
        {
            FrageIconDK.rectTransform.sizeDelta = new Vector2(100, 100);
            float x = 0f;
            float y = 0f;
            switch (num)
            {
                case 1:
                    x = 50f;
                    y = -50f;
                    break;
                case 2:
                    x = -50f;
                    y = -50f;
                    break;
                case 3:
                    x = 50f;
                    y = 50f;
                    break;
                case 4:
                    x = -50f;
                    y = 50f;
                    break;
            }
            FrageIcon.transform.localPosition = new Vector2(x, y);
        }
        else if (Leve >= 1)
        {
            FrageIconDK.rectTransform.sizeDelta = new Vector2(72, 72);
            float x = 0f;
            float y = 0f;
            switch (num)
            {
                case 1:
                    x = 72f;
                    y = -72f;
                    break;
                case 2:
                    x = 0f;
                    y = -72f;
                    break;
                case 3:
                    x = -72f;
                    y = -72f;
                    break;
                case 4:
                    x = 72f;
                    y = 0f;
                    break;
                case 5:
                    x = 0f;
                    y = 0f;
                    break;
                case 6:
                    x = -72f;
                    y = 0f;
                    break;
                case 7:
                    x = 72f;
                    y = 72f;
                    break;
                case 8:
                    x = 0f;
                    y = 72f;
                    break;
                case 9:
                    x = -72f;
                    y = 72f;
                    break;
            }
            FrageIcon.transform.localPosition = new Vector2(x, y);
        }
    }
    /// <summary>
    /// GuangXiao1 turns by +speed and GuangXiao2 by -speed degrees per second, scaled by
    /// Time.deltaTime so the rate does not depend on frame rate. At 60 fps with speed 15, each
    /// frame adds 0.25 degrees.
    /// </summary>
    void Update()
    {
        Vector3 angle1 = GuangXiao1.transform.localEulerAngles;
        angle1.z += speed * Time.deltaTime;
        GuangXiao1.localEulerAngles = angle1;

        Vector3 angle2 = GuangXiao2.transform.localEulerAngles;
        angle2.z -= speed * Time.deltaTime;
        GuangXiao2.localEulerAngles = angle2;
    }

}
