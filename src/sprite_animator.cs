/*
 * Swaps an Image's sprite through frameArray every framerate seconds, either wrapping round or
 * stopping on the last frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class sprite_animator : MonoBehaviour
{
    public float framerate = 0.1f;
    [SerializeField] private Sprite[] frameArray;
    private int currentFrame;
    private float timer;

    public bool looping;

    private Image image;
 
    public void Awake()
    {
        image = gameObject.GetComponent<Image>();
    }
    void Update()
    {
        timer += Time.deltaTime;
        if (timer >= framerate)
        {
            // Subtracting keeps the leftover time, so a long frame doesn't shift the later ones;
            // with 4 frames, looping runs 0,1,2,3,0.
            timer -= framerate;
            if (looping) currentFrame = (currentFrame + 1)%frameArray.Length;
            else if (currentFrame < frameArray.Length - 1) currentFrame++;
            image.sprite = frameArray[currentFrame];
            
        }
    }
}
