/*
 * Holds two canvas references and a static flag initialised true.
 */
using UnityEngine;

public class GamesReturnSwitchCanvas : MonoBehaviour
{
    public GameObject mission_canvas, menu_canvas;
    public static bool flag = true;

    void Start()
    {
    }

    void FixedUpdate()
    {
    }
}
