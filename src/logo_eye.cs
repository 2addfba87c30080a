/*
 * Shifts its UI element from its starting position with the mouse: x is centred on half the width
 * and y on three quarters of the height, both divided by three times the screen size. With a 1920
 * px wide screen, the mouse at the right edge adds (1920 - 960) / 5760 ≈ 0.17 to x.
 */
using UnityEngine;

public class logo_eye : MonoBehaviour
{
    private float x1;
    private float y1;
    private float distance;

    void Start()
    {
        x1 = GetComponent<RectTransform>().position.x;
        y1 = GetComponent<RectTransform>().position.y ;
    }

    void Update()
    {
        GetComponent<RectTransform>().position = new Vector3((Input.mousePosition.x - Screen.width / 2) / (Screen.width * 3) + x1,(Input.mousePosition.y - Screen.height * 0.75f) / (Screen.height * 3) + y1, 0);
    }
}
