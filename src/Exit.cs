/*
 * Each method replaces the current scene with one chosen by fixed build index, so the scene order
 * in Build Settings must match.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Exit : MonoBehaviour
{
    public void Eshop()
    {
        SceneManager.LoadScene(4);
    }

    public void EMail()
    {
        SceneManager.LoadScene(5);
    }

    public void Events()
    {
        SceneManager.LoadScene(6);
    }

    public void DarkWeb()
    {
        SceneManager.LoadScene(7);
    }

    public void MainLoad()
    {
        // Build index 0 is the first scene in Build Settings.
        SceneManager.LoadScene(0);
    }

}
