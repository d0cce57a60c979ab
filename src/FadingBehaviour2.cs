using UnityEngine;

/* This script is to create FadeIn and FadeOut Effect of Mission
 * very simple to use you can change start and end color with duration
 */
public class FadingBehaviour2 : MonoBehaviour
{
    /// <summary>
    /// Opaque black fading to clear over duration seconds, same as the other fading scripts.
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
        // Lerp clamps the fraction, so the colour holds at endColor once duration has passed.
        currentColor = Color.Lerp(startColor, endColor, (Time.time - t) / duration);
    }
}
