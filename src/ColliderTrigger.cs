/*
 * Forwards Unity's trigger enter and exit messages for this object's collider to the OnEnter and
 * OnExit delegates; an unassigned delegate means the message is ignored.
 */
using UnityEngine;

public class ColliderTrigger : MonoBehaviour
{
    public void OnTriggerEnter(Collider collider)
    {
        if (null != OnEnter)
            OnEnter(collider);
    }

    public void OnTriggerExit(Collider collider)
    {
        if (null != OnExit)
            OnExit(collider);
    }

    public delegate void OnEnterDelegate(Collider collider);

    public OnEnterDelegate OnEnter = null;

    public delegate void OnExitDelegate(Collider collider);

    public OnExitDelegate OnExit = null;
}
