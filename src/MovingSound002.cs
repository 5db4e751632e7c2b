/*
 * Plays the drag sound when a drag starts, then at most once per repeatTime while it continues.
 * Releasing clears the flag so the next drag plays at once.
 */
using UnityEngine;

public class MovingSound002 : MonoBehaviour
{
    private bool isDragingSound = false;
    public AudioSource audioSource;
    public float repeatTime = 1f;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTouchDown(Vector2 pos)
    {
    }

    void OnTouchDrag(Vector2 pos)
    {
        if (!isDragingSound)
        {
            isDragingSound = true;
            audioSource.Play();
            Invoke("resetIsDragingSound", repeatTime);
        }

    }

    void OnTouchUp()
    {
        isDragingSound = false;
    }

    void resetIsDragingSound()
    {
        isDragingSound = false;
    }
}
