/*
 * Pressing and releasing the desk plays its sound and fires the matching trigger on the Items
 * animator, but only while the desk's sprite is shown.
 */
using UnityEngine;

public class DeskLevel001 : MonoBehaviour
{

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
        // A desk whose sprite is hidden ignores the touch completely.
        if (this.gameObject.GetComponent<SpriteRenderer>().enabled)
        {
            this.gameObject.GetComponent<AudioSource>().Play();
            GameObject.Find("Items").GetComponent<Animator>().SetTrigger("deskTouchDown");
        }
    }

    void OnTouchUp(Vector2 pos)
    {
        if (this.gameObject.GetComponent<SpriteRenderer>().enabled)
        {
            GameObject.Find("Items").GetComponent<Animator>().SetTrigger("deskTouchUp");
            this.gameObject.GetComponent<AudioSource>().Play();
        }
    }
}
