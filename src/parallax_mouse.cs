/*
 * Moves its UI element opposite to the mouse around its starting position; with diminish 3 and a
 * 1920 px wide screen, the mouse at x 0 adds 960 / 5760 ≈ 0.17 to x.
 */
using UnityEngine;

public class parallax_mouse : MonoBehaviour
{
    /// <summary>
    /// Divides the offset, so larger values give smaller movement, and it must not be zero.
    /// </summary>
    public float diminish = 3.0f;

    private float x1;
    private float y1;

    void Start()
    {
        x1 = GetComponent<RectTransform>().position.x;
        y1 = GetComponent<RectTransform>().position.y ;
    }

    void Update()
    {
        GetComponent<RectTransform>().position = new Vector3((Screen.width / 2 - Input.mousePosition.x) / (Screen.width * diminish) + x1,(Screen.height / 2 - Input.mousePosition.y) / (Screen.height * diminish) + y1, 0);
    }
}
