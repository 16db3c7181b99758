/*
 * Counts 2D trigger entries on this object and gives each of the first five its own feedback. Hits
 * one to four play the hit_trunk clip, and the fifth plays hit_last, sets the Great flag and
 * spawns the "Great" prefab at (0, 4). Each of those hits also deactivates the sword object whose
 * number matches the count. Start must run first, since it loads the clips and finds the swords.
 */
using UnityEngine;
using UnityEngine.UI;

public class TrunkController : MonoBehaviour
{
    private int countDart;
    private AudioSource audio;
    private AudioClip hitTrunk;
    private AudioClip hitLast;
    private GameObject sw01;
    private GameObject sw02;
    private GameObject sw03;
    private GameObject sw04;
    private GameObject sw05;
    private bool isGreat;
    
    // Start is called before the first frame update
    void Start()
    {
        isGreat = false;
        countDart = 0;
        audio = this.gameObject.GetComponent<AudioSource>();
        hitTrunk = Resources.Load<AudioClip>("Sounds/hit_trunk");
        hitLast = Resources.Load<AudioClip>("Sounds/hit_last");
        sw01 = GameObject.Find("sword01");
        sw02 = GameObject.Find("sword02");
        sw03 = GameObject.Find("sword03");
        sw04 = GameObject.Find("sword04");
        sw05 = GameObject.Find("sword05");
    }

    void FixedUpdate()
    {
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {

        // Every entering collider counts. Hits beyond five still raise the count but play nothing
        // and hide nothing.
        countDart++;

        if (countDart < 5)
        {
            beforeStartAudio();
            audio.clip = hitTrunk;
            audio.Play();
        }
        if (countDart == 5)
        {
            beforeStartAudio();
            audio.clip = hitLast;
            audio.Play();
            isGreat = true;
            GameObject great = Resources.Load<GameObject>("Great");
            Instantiate(great, new Vector3(0, 4), Quaternion.identity);

        }
        removeSword();
    }

    /// <summary>
    /// The count is returned as a float, so five hits read as 5.0.
    /// </summary>
    public float getCountDart()
    {
        return countDart;
    }
    private void beforeStartAudio()
    {
        // Stopping a clip that is still playing lets the next hit restart from the beginning.
        if(audio.isPlaying)
        {
            audio.Stop();
        }
    }
    
    private void removeSword()
    {

        switch(countDart)
        {
            case 1:
                sw01.SetActive(false);
                break;
            case 2:
                sw02.SetActive(false);
                break;
            case 3:
                sw03.SetActive(false);
                break;
            case 4:
                sw04.SetActive(false);
                break;
            case 5:
                sw05.SetActive(false);
                break;
            default:
                break;
        }
    }

    public bool getIsGreat()
    {
        return isGreat;
    }
}
