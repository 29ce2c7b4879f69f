// Scene 1, the shop.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static void BuildScene1()
    {
        Make("AllItems").AddComponent<AllItems>();
        Calendar(Menu());
    }
}
