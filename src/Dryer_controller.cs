/*
 * Fades out tagged objects that stay inside this trigger, one per half second, counting them down;
 * once none remain, this trigger's collider is switched off.
 */
using UnityEngine;
public class Dryer_controller : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance shares one counter, and the last Start to run sets it.
    /// </summary>
    public static int count;
    public string collisionName;
    public GameObject[] listObj;
    public bool flag = true;
    bool colliderOff = false;

    public Spa_controller box;

    void Start()
    {
        listObj = GameObject.FindGameObjectsWithTag(collisionName);
        count = listObj.Length;
        box = GameObject.Find("box").GetComponent<Spa_controller>();
    }

    void Update()
    {
        if (!colliderOff && count == 0)
        {
            this.GetComponent<Collider2D>().enabled = false;
            colliderOff = true;
        }
    }

    void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.tag == collisionName && flag == true)
        {
            GameObject soundObject = GameObject.Find("say_toc");
            if (!soundObject.GetComponent<AudioSource>().isPlaying)
            {
                soundObject.GetComponent<AudioSource>().Play();
            }
            other.GetComponent<Collider2D>().enabled = false;
            iTween.FadeTo(other.gameObject, 0f, 0.5f);
            // flag stays false until setEnable runs, so other overlapping objects wait their turn.
            Invoke("setEnable", 0.5f);
            flag = false;
        }
    }

    void setEnable()
    {
        if (flag == false)
        {
            flag = true;
            count--;
        }

    }


}
