/*
 * Posts OnBecameVisible and OnBecameInvisible events through MessageCenter when Unity reports this
 * object's renderer entering or leaving a camera's view. Awake fills one RenderGameobjectData with
 * the inspector-set type and this transform. That same instance is posted every time, so all
 * listeners receive the shared object.
 */
using UnityEngine;
using static GameDefine.GameConst;

public class RenderGameobjectData
{
    public RenderGameobjectType renderGameobjectType = RenderGameobjectType.None;
    public Transform renderTransform = null;
}
public class RenderVisibleChange : MonoBehaviour
{
    public RenderGameobjectType renderGameobjectType = RenderGameobjectType.None;
    private RenderGameobjectData renderGameobjectData = new RenderGameobjectData();

    private void Awake()
    {
        renderGameobjectData.renderGameobjectType = renderGameobjectType;
        renderGameobjectData.renderTransform = transform;
    }
    public void OnBecameInvisible()
    {
        Singleton<MessageCenter>.Instance.PostEvent(eGameLogicEventType.OnBecameInvisible, renderGameobjectData);
    }
    public void OnBecameVisible()
    {
        Singleton<MessageCenter>.Instance.PostEvent(eGameLogicEventType.OnBecameVisible, renderGameobjectData);
    }
}
