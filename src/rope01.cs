/*
 * A rope that grows while it is dragged in its allowed directions. It plays a throttled drag sound
 * and activates the next rope once it reaches maxScale.
 */
using UnityEngine;

public class rope01 : MonoBehaviour
{
    public GameObject nextRope;
    public float maxScale;
    private bool isDragingSound = false;
    public AudioSource audioSource;
    public float repeatTime = 1f;
    public bool directionTop;
    public bool directionBottom;
    public bool directionLeft;
    public bool directionRight;
    private Vector2 oldPosition;
    public float speed = 0.01f;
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
        oldPosition = pos;
    }


    void OnTouchDrag(Vector2 pos)
    {
        // Each enabled direction flag rejects movement the other way, and oldPosition advances
        // only on accepted moves. After moving backwards, the finger must get past the last
        // accepted point before the rope grows again. When several flags are set, all must pass;
        // with none set, any drag grows the rope.
        if (directionTop)
        {
            if (pos.y < oldPosition.y )
            {
                return;
            }
            else
            {
                this.oldPosition = pos;
            }
        }
        
        if (directionBottom)
        {
            if (pos.y > oldPosition.y)
            {
                return;
            }
            else
            {
                this.oldPosition = pos;
            }
        }
        
        if (directionLeft)
        {
            if (pos.x > oldPosition.x)
            {
                return;
            }
            else
            {
                this.oldPosition = pos;
            }
        }
        
        if (directionRight)
        {
            if (pos.x < oldPosition.x)
            {
                return;
            }
            else
            {
                this.oldPosition = pos;
            }
        }
        
        // Growth happens per accepted drag event, not per distance dragged. At speed 0.01, going
        // from 0.5 to 0.8 takes about 30 events.
        if (this.gameObject.transform.localScale.x < maxScale)
        {
            this.gameObject.transform.localScale = new Vector3(this.gameObject.transform.localScale.x + speed, this.gameObject.transform.localScale.y, this.gameObject.transform.localScale.z);

            if (!isDragingSound)
            {
                isDragingSound = true;
                audioSource.Play();
                Invoke("resetIsDragingSound", repeatTime);
            }

        }
        else
        {         
           // At maxScale, further drags keep activating the next rope and play no sound.
           this.nextRope.SetActive(true);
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
