using UnityEngine;

public class SittingEnemyAI : MonoBehaviour
{
    public GameObject myAnimator;

    Animator anim;

    // Use this for initialization
    void Start()
    {
        anim = myAnimator.GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // Tag is checked every frame, so an object that stops being tagged Enemy never stands up.
        if (Gun.isFired && this.tag == "Enemy")
        {
            anim.SetBool("isFired", true);

            GetComponent<EnemyAI>().enabled = true;
            // Disabling itself hands control to EnemyAI and stops this check repeating.
            GetComponent<SittingEnemyAI>().enabled = false;
        }
    }
}
