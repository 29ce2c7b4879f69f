using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The boost mini-game: a marker sweeps the slider back and forth until a tap stops it. The boost
/// is 220 at the middle and falls in a straight line to -20 at either end.
/// </summary>
public class MiniGameHandler2 : MonoBehaviour
{
    public Slider Marker;
    public Benchmark BenchmarkScript;
    public float speed = 1.5f;
    float direction;

    void OnEnable()
    {
        StartMiniGame();
    }

    public void StartMiniGame()
    {
        Marker.minValue = 0;
        Marker.maxValue = 1;
        Marker.value = 0;
        direction = 1;
    }

    void Update()
    {
        float next = Marker.value + direction * speed * Time.deltaTime;
        if (next >= 1 || next <= 0)
        {
            direction = -direction;
        }
        Marker.value = next;
    }

    public void StopMarker()
    {
        BenchmarkScript.BoostScore = (int)(220 - 480 * Mathf.Abs(Marker.value - 0.5f));
        gameObject.SetActive(false);
        BenchmarkScript.BoostFinished(0);
    }
}
