/*
 * Once a gun has fired, an enemy still tagged Enemy turns toward the level's gun view, plays its
 * fired animation and enables its fire point.
 */
using UnityEngine;

public class StandingEnemyAI : MonoBehaviour
{
    Animator anim;

    public GameObject myAnimator;

    GameObject lvlHandler;
    GameObject gunView;

    public GameObject firePoint;

    // Use this for initialization
    void Start()
    {
        anim = myAnimator.GetComponent<Animator>();

        lvlHandler = GameObject.Find("LevelHandler");

        gunView = lvlHandler.GetComponent<LevelHandler>().gunView;
    }

    // Update is called once per frame
    void Update()
    {
        if (Gun.isFired && this.tag == "Enemy")
        {
            // Slerp by deltaTime eases the turn over several frames rather than snapping.
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(gunView.transform.position - transform.position), Time.deltaTime);

            anim.SetBool("isFired", true);

            firePoint.SetActive(true);
        }

        // Checks the root object's tag, not this object's own tag.
        if (transform.root.gameObject.tag != "Enemy")
        {
            firePoint.SetActive(false);
        }
    }
}
