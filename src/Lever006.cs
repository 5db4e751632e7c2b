/*
 * A lever that spins the stars and lifts the door. Pressing it resets the star rotations.
 * Releasing it spins the stars and, when rope4 is active and stretched far enough, raises the
 * door. Once the door is high enough, the second door appears and the lever stops taking touches.
 */
using UnityEngine;

public class Lever006 : MonoBehaviour
{
    public AudioSource ropeSource;
    public GameObject star1;
    public GameObject star2;
    public GameObject star3;
    public GameObject star4;
    public GameObject rope4;
    public GameObject door;
    public GameObject door2;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void showLever()
    {
        this.gameObject.GetComponent<SpriteRenderer>().enabled = true;
    }

    void OnTouchDown(Vector2 pos)
    {
        if (this.gameObject.GetComponent<SpriteRenderer>().enabled)
        {
            this.ropeSource.Play();
            gameObject.GetComponent<Animator>().SetTrigger("touchDown");
            // Zeroing the rotations on press lets each release tween the stars round to 359
            // degrees again.
            reset();


        }
    }

    void OnTouchUp()
    {
        if (this.gameObject.GetComponent<SpriteRenderer>().enabled)
        {
            this.gameObject.GetComponent<Animator>().SetTrigger("touchUp");

            TweenRotation.Begin(star1, 1f, Quaternion.Euler(new Vector3(0f, 0f, 359f)));
            TweenRotation.Begin(star2, 1f, Quaternion.Euler(new Vector3(0f, 0f, 359f)));
            TweenRotation.Begin(star3, 1f, Quaternion.Euler(new Vector3(0f, 0f, 359f)));
            if (rope4.activeSelf)
            {
                // A local x scale of at least 0.79 counts as stretched; below it, a release spins
                // only stars 1 to 3.
                if (rope4.transform.localScale.x >= 0.79f)
                {
                    this.ropeSource.Play();
                    TweenRotation.Begin(star4, 1f, Quaternion.Euler(new Vector3(0f, 0f, 359f)));
                    // Each rise adds 0.5 to the door's current local y. A door starting at 2.0
                    // passes the 3.5 check after four rises, at 4.0.
                    TweenPosition.Begin(door, 1f, new Vector3(door.transform.localPosition.x, door.transform.localPosition.y + 0.5f, door.transform.localPosition.z));
                }
            }
            if(door.transform.localPosition.y > 3.5f)
            {
                this.audio.Play();
                door2.SetActive(true);
                this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            }
            

        }
    }

    void reset()
    {
        star1.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
        star2.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
        star3.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
        star4.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
    }

}
