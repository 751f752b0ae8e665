/*
 * Tweens a cloud in from the left over 0.6 s on StartTransform, and out to the right through
 * CloudGo.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class ZhuanChangPanel : BasePanel
{
    //场景转换面板

    public Transform Cloud;

    public void StartTransform()
    {
        CloudCome();
    }

    public void CloudGo()
    {
       Cloud.DOLocalMoveX(1898,0.6f);
    }

    public void CloudCome()
    {
        Cloud.localPosition = new Vector2(-1890, 0);
        Cloud.DOLocalMoveX(-479, 0.6f);
    }
}
