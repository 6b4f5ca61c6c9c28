using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;

/// <summary>
/// What the DragLevel scripts share: while dragged, the tool follows the pointer until its work
/// starts, once, where its level's script finds it in place.
/// </summary>
public abstract class DragTool : MonoBehaviour
{
    protected bool isWorkStarted;

    void OnMouseDrag()
    {
        if (isWorkStarted)
            return;

        // Only x and y follow the pointer; z keeps the tool in its layer.
        Vector3 pointer = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        transform.position = new Vector3(pointer.x, pointer.y, transform.position.z);
        isWorkStarted = StartWork();
    }

    /// <summary>
    /// Starts the tool's work when it stands where that work begins; true when it did.
    /// </summary>
    protected abstract bool StartWork();

    protected bool IsInBox(GameObject bottomLeft, GameObject topRight)
    {
        Vector3 position = transform.position;
        return position.x >= bottomLeft.transform.position.x && position.x <= topRight.transform.position.x
            && position.y >= bottomLeft.transform.position.y && position.y <= topRight.transform.position.y;
    }

    /// <summary>
    /// Plays the tool's sound and the animation on the given object, whose end runs onComplete;
    /// true, as the work has started.
    /// </summary>
    protected bool PlayAnimation(GameObject animated, AudioClip clip, UnityAction onComplete)
    {
        if (clip != null)
            SoundManager.instance.PlaySingle(clip);
        DOTweenAnimation animation = animated.GetComponent<DOTweenAnimation>();
        animation.onComplete.AddListener(onComplete);
        animation.DOPlay();
        return true;
    }
}
