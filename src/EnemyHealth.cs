/*
 * Holds an enemy's health, draws a bar above it in screen space, and removes the enemy when health
 * reaches 0. Each sword hit while PlayerController.LosePower is set plays the hit clip and takes
 * 50 health, so two hits kill from 100. At 0, Update plays the death clip, adds one to
 * general.count, and destroys the rigidbody, the collider, EnemyAI and this component. Through
 * playerDead it then adds 5 to the score and schedules the object's destruction after 5 seconds.
 */
using UnityEngine;
[System.Serializable]
public class EnemyHealth : MonoBehaviour {


    public int maxHealth = 100;
    public int curHealth = 100;
    public float healthBarLength;
    public float delay = 10.0f;
    public bool dead;
    public bool first;
    public GameObject Enemy;
    public bool isCreated = false;

    public GUIStyle healthImage;
    public Vector3 screenPosition;
    public Rect rect ;
    private float x;
    private float y;
    private Vector2 resolution;
    void Start()
    {
        resolution = new Vector2(Screen.width, Screen.height);
        x = Screen.width / 1280f;
        y = Screen.height / 800f;
        dead = false;
        first = false;
    }

    void Update()
    {
        if (curHealth <= 0)
        {
            curHealth = 0;
     if(Screen.width!=resolution.x || Screen.height!=resolution.y){
     resolution = new Vector2(Screen.width,Screen.height);
        x = resolution.x/1280f;
        y = resolution.y/800f;
    }
        animation.Play("die02");
        animation.wrapMode = WrapMode.ClampForever;
        // Destroying this component takes effect at the end of the frame, so this block runs once
        // and general.count rises by one per death.
        general.count++;
        Destroy(rigidbody);
        Destroy(GetComponent("CapsuleCollider"));
        Destroy(GetComponent("EnemyAI"));
        Destroy(GetComponent("EnemyHealth"));
        
        if (first == false)
        {
            dead = true;
            first = true;
            playerDead();
        }
        }
        
    }
    void OnGUI()
    {
        screenPosition = Camera.main.WorldToScreenPoint(transform.position);
        // Screen y grows upward while GUI y grows downward, so y is flipped. The bar is then
        // placed 30 px left of and 200 px above the projected point.
        screenPosition.y = Screen.height - (screenPosition.y+1);

        // The width is in proportion to health: with 50 health, 50 px times x.
        rect = new Rect (screenPosition.x-30,screenPosition.y-200,100f*curHealth/maxHealth*x,15*y);
        GUI.Box (rect,string.Empty,healthImage);
        
    }
    void OnCollisionEnter(Collision col)
    {
        if(col.gameObject.tag=="playersword"&& PlayerController.LosePower)
        {
			PlayerController.isCollied=true;
            Debug.Log("hitcheck");
         if(PlayerController.isCollied){   
          animation.Play("hit");
            curHealth -= 50;
            playerDead();
         }
         else
          PlayerController.isCollied =false;

        }
    }

   /// <summary>
   /// Only the death branch of Update sets dead, so calls from hits do nothing. Clearing dead here
   /// pays the score once.
   /// </summary>
   public virtual void playerDead()
    {
        if (dead)
        {
            dead = false;
           PlayerController.Score+=5;
           Destroy(gameObject,5);
        }
    }
}
