using UnityEngine;

/* This script is to create FadeIn and FadeOut Effect of Mission
 * very simple to use you can change start and end color with duration
 */
public class FadingBehaviour : MonoBehaviour
{
    /// <summary>
    /// Fully opaque black at start, so the screen begins covered and fades to clear over duration
    /// seconds.
    /// </summary>
    public Color startColor = new Color(0.0f, 0.0f, 0.0f, 1.0f);
    public Color endColor = new Color(0.0f, 0.0f, 0.0f, 0.0f);
    public float duration = 3.0f;
    float t;
    internal Color currentColor;
    Texture2D texture;

    void Start()
    {
        t = Time.time;
        currentColor = startColor;
        texture = new Texture2D(1, 1);
    }

    void OnGUI()
    {
        GUI.depth = 10;
        GUI.color = currentColor;

        texture.SetPixel(0, 0, currentColor);
        texture.Apply();

        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texture);
    }

    void FixedUpdate()
    {
        // Lerp clamps the fraction to 0..1, so after duration the colour stays at endColor; with
        // duration 3, at 1.5 s alpha is 0.5.
        currentColor = Color.Lerp(startColor, endColor, (Time.time - t) / duration);
    }

    public void resetFunc()
    {
        // Swaps the colours for a fade to black and restarts the clock, so it fades over duration.
        t = Time.time;
        startColor = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        endColor = new Color(0.0f, 0.0f, 0.0f, 1.0f);
    }
}
