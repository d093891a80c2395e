using UnityEngine;


/// <summary>
/// Guard health; at zero it plays the death animation and drops keys where the guard stood.
/// </summary>
[System.Serializable]
public class GuardHealth : MonoBehaviour
{

    public int maxHealth;
    public int curHealth;

    // Use this for initialization
    public float healthBarLength;
    public PlayerController scr;

    public GameObject keys;//The GameObject scene object to be instantiated is called "keys"

    public bool isCreated;
    public Vector3 screenPosition;
    public Rect rect;
    float x;
    float y;
    Vector2 resolution;
    public GUIStyle healthImage;


    public GuardHealth()
    {
        //Instead of writing Guard Health in the Update,Awake or Start functions i have written them here.

        maxHealth = 100;//Guard's starting health is 100
        curHealth = 100;
    }

    void Start()
    {
        resolution = new Vector2(Screen.width, Screen.height);//The Screen Width and Height(Resolution)is being stored in the Vector
        x = Screen.width / 1280f;//Reference width is 1280
        y = Screen.height / 800f;//Reference height is 800
    }

    // Update is called once per frame
    void Update()
    {
        BossDead();//this function removes the guard once dead and drops the keys

    }

    void OnGUI()
    {
        screenPosition = Camera.main.WorldToScreenPoint(transform.position);//screenposition=new vector3(x,y,z)
        screenPosition.y = Screen.height - (screenPosition.y + 1);
        // 200 px times x at full health, in proportion to health.
        rect = new Rect(screenPosition.x - 30, screenPosition.y - 200, 200f * curHealth / maxHealth * x, 15 * y);//position,y,width
        GUI.Box(rect, string.Empty, healthImage);
    }


    //player sword is hitting the enemy
    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "playersword" && PlayerController.LosePower == true)
        {

            // 10 per hit, so 10 hits from 100; playerDead clamps below zero so BossDead's equality
            // test can match.
            curHealth -= 10; //enemy health 10 decrease
            playerDead(); //equal zero mean curhealth is less or equal to zero then enemy dead so eparate process


        }


    }







    public void playerDead()
    {
        if (curHealth < 0)
            curHealth = 0;
    }

    public void BossDead()
    {
        // Only exactly 0 triggers death; the clamp in playerDead keeps negatives from skipping it.
        if (curHealth == 0)
        {

            if (Screen.width != resolution.x || Screen.height != resolution.y)//if the width of the screen is not the same as the resolution.x value OR the Height is not the same as the resolution.y value
            {

                resolution = new Vector2(Screen.width, Screen.height);//the Screen Width and Height have been assigned to the Vector
                x = resolution.x / 1280;
                y = resolution.y / 800;

            }

            this.animation.Play("die02");
            this.animation.wrapMode = WrapMode.ClampForever;
            Destroy(rigidbody);
            Destroy(GetComponent("CapsuleCollider"));
            Destroy(GetComponent("GuardEnemy"));

            if (isCreated == false)
            {
                // isCreated keeps the keys to one drop even if this runs again before the
                // component is removed.
                Instantiate(keys, transform.position, transform.rotation);//the keys are dropped at the guard's position
                isCreated = true;
            }
            // Removed last so the key drop above always happens first.
            Destroy(GetComponent("GuardHealth"));//if curHealth==0,this script is removed for being unnecessary


        }
    }
}
