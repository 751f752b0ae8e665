/*
 * Attaches to a UI object and turns Unity's pointer, drag, drop and selection events into plain
 * delegate calls that receive the object itself. Callers get or add the component through Get and
 * then assign the delegates they need. Every handler skips a delegate that has not been assigned.
 * Between pointer down and pointer up, Update also raises onPress once per frame.
 */
using MG004.Common.Model;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class EventTriggerListener :
    MonoBehaviour,
    IPointerEnterHandler,
    IPointerExitHandler,
    IPointerDownHandler,
    IPointerUpHandler,
    IPointerClickHandler,
    IDropHandler,
    IUpdateSelectedHandler,
    ISelectHandler,
    IDragHandler
{
    /// <summary>
    /// Every callback receives this listener's own gameObject, never the event data, so callers
    /// cannot read pointer position or button from it.
    /// </summary>
    public delegate void VoidDelegate(GameObject go);
    public VoidDelegate onClick;
    public VoidDelegate onDown;
    public VoidDelegate onPress;
    public VoidDelegate onEnter;
    public VoidDelegate onExit;
    public VoidDelegate onUp;
    public VoidDelegate onDrop;
    public VoidDelegate onSelect;
    public VoidDelegate onUpdateSelect;
    public VoidDelegate onDrag;

    /// <summary>
    /// Set on pointer down and cleared on pointer up; Update reads it to repeat onPress each frame.
    /// </summary>
    private bool isPointerPress = false;
    private bool IsNeedSound = true;
    /// <summary>
    /// Reuses an existing listener or adds one, so repeated calls on the same object share one
    /// component. Each call overwrites IsNeedSound, so the last caller decides whether clicks play
    /// a sound.
    /// </summary>
    public static EventTriggerListener Get(GameObject go, bool isNeedSound = true)
    {
        EventTriggerListener listener = go.GetComponent<EventTriggerListener>();
        if (listener == null) listener = go.AddComponent<EventTriggerListener>();
        listener.IsNeedSound = isNeedSound;
        return listener;
    }

    private void Update()
    {
        if (isPointerPress)
        {
            OnPointerPress();
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
       
         // The click sound is nested inside the onClick check, so an object with no onClick
         // handler stays silent even when IsNeedSound is true.
         if (onClick != null)
         {
            onClick(gameObject);
            if (IsNeedSound)
            {
                SoundCommon.PlayBtnClick();
            }
        }
    }
    public void OnPointerDown(PointerEventData eventData)
    {
        isPointerPress = true;
        if (onDown != null) onDown(gameObject);
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        isPointerPress = false;
        if (onUp != null) onUp(gameObject);
    }
    public void OnDrop(PointerEventData eventData)
    {
        if (onDrop != null) onDrop(gameObject);
    }
    public void OnPointerPress()
    {
        if (onPress != null) onPress(gameObject);
    }
    public void OnPointerEnter(PointerEventData eventData)
    {
        if (onEnter != null) onEnter(gameObject);
    }
    public void OnPointerExit(PointerEventData eventData)
    {
        if (onExit != null) onExit(gameObject);
    }
    public void OnSelect(BaseEventData eventData)
    {
        if (onSelect != null) onSelect(gameObject);
    }
    public void OnUpdateSelected(BaseEventData eventData)
    {
        if (onUpdateSelect != null) onUpdateSelect(gameObject);
    }
    public void OnDrag(PointerEventData eventData)
    {
        if (onDrag != null) onDrag(gameObject);
    }
}
