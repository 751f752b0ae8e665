/*
 * Plays a clip through Sound.PlayUISound when the pointer event picked by trigger happens on this
 * UI object. All three handlers receive their events, and each plays only if its own Trigger value
 * is selected, so a press and release plays the sound at most once.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using MG004.Lib;

/// <summary>
/// Attaching this script to a button or other widget will make it play a sound when it's clicked.
/// </summary>

[AddComponentMenu("UGUI/Interaction/Play Sound")]
public class UIPlaySound : MonoBehaviour,IPointerDownHandler,IPointerUpHandler,IPointerClickHandler
{
	public AudioClip audioClip;
	[Range(0f, 1f)] public float volume = 1f;
	[Range(0f, 2f)] public float pitch = 1f;

	/// <summary>
	/// OnClick plays after a press and release on the same object, OnDown plays at press time,
	/// OnRelease plays on pointer up even if no click follows.
	/// </summary>
	public Trigger trigger = Trigger.OnClick;

	public enum Trigger
	{
		OnClick,
		OnDown,
		OnRelease,
	}

    public void OnPointerClick(PointerEventData eventData)
    {
        if (trigger == Trigger.OnClick)
        {
            Sound.PlayUISound(audioClip, volume, pitch);
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (trigger == Trigger.OnDown)
        {
            Sound.PlayUISound(audioClip, volume, pitch);
        }
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        if (trigger == Trigger.OnRelease)
        {
            Sound.PlayUISound(audioClip, volume, pitch);
        }
    }
}
