using UnityEngine;

/// <summary>
/// Slides its window from where it starts to movePosition and back, in Update.
/// </summary>
public class MoveTowards : MonoBehaviour
{
    public Vector2 movePosition;
    public float speed = 4000;
    public bool moveforward;
    Vector2 startPosition;
    RectTransform rect;

    protected virtual void Awake()
    {
        rect = GetComponent<RectTransform>();
        startPosition = rect.anchoredPosition;
    }

    protected virtual void Update()
    {
        rect.anchoredPosition = Vector2.MoveTowards(rect.anchoredPosition, moveforward ? movePosition : startPosition, speed * Time.deltaTime);
    }

    public void MoveForward()
    {
        moveforward = true;
    }

    public void MoveBackward()
    {
        moveforward = false;
    }
}
