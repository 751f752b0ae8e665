/*
 * Fades the Image's alpha from `from` to `to` over `duration` each time the object is enabled,
 * keeping its RGB; by default 0 to 0.8 in 0.3 s.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ZheZhaoAnim : MonoBehaviour
{
    public float from = 0;//0

    public float to = 0.8f;//0.8

    public float duration = 0.3f;

    private Image currentImage;

    Sequence mSequence;

    void Awake()
    {
        currentImage = this.gameObject.GetComponent<Image>();

        mSequence = DOTween.Sequence();
        // Keeps the sequence alive so later PlayForward calls can append to it.
        mSequence.SetAutoKill(false);
    }


    void OnEnable()
    {
        this.PlayForward();
    }

    public void PlayForward()
    {
        Tweener tween = DOTween.To((value) =>
        {

            currentImage.color = new Color(currentImage.color.r, currentImage.color.g, currentImage.color.b, value);
        }, from, to, duration);

        // Each enable appends another tween to the same sequence.
        mSequence.Append(tween);
    }
}
