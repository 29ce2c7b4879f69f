using UnityEngine;

/// <summary>
/// Opens its window by scaling it up to full size and closes it by scaling it down to nothing,
/// in Update.
/// </summary>
public class xyScaleAnim : MonoBehaviour
{
    public float speed = 8;
    protected float targetScale;

    void Awake()
    {
        targetScale = transform.localScale.x;
    }

    protected virtual void Update()
    {
        float scale = Mathf.MoveTowards(transform.localScale.x, targetScale, speed * Time.deltaTime);
        transform.localScale = new Vector3(scale, scale, 1);
    }

    public void GoForward()
    {
        targetScale = 1;
    }

    public void GoBack()
    {
        targetScale = 0;
    }
}
