using UnityEngine;

/// <summary>
/// Base of every UI panel that UIManager pushes and closes. It declares no Start/Awake/Update, so
/// panels keep their own.
/// </summary>
public class BasePanel : MonoBehaviour
{
    public UIPanelTypeEnum panelType;
    /// <summary>
    /// Highest sorting order inside the panel while it is on UIManager's stack; -1 when it is not.
    /// </summary>
    public int curMaxDepth = -1;
    /// <summary>
    /// Sorting offset the push added (the previous top's depth), taken off again when the panel is hidden.
    /// </summary>
    public int lastMaxDepth;

    /// <summary>Called by UIManager once the panel is the top of the stack.</summary>
    public virtual void OnShow()
    {
    }

    /// <summary>Called by UIManager before the panel is hidden or destroyed.</summary>
    public virtual void OnExit()
    {
    }
}
