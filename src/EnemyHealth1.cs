/*
 * Works like EnemyHealth, except that a death also sets the static destroyGate flag. Sword hits
 * while PlayerController.LosePower is set take 50 health. When Update sees 0 or less, it clamps
 * health to 0, plays die02, adds one to general.count and raises destroyGate. It then removes the
 * rigidbody, the collider, EnemyAI and this component, and calls playerDead once, which adds 5 to
 * the score and destroys the object after 5 seconds.
 */
using UnityEngine;
[System.Serializable]
public class EnemyHealth1 : MonoBehaviour 
{


    public int maxHealth = 100;
    public int curHealth = 100;
    public float healthBarLength;
    public float delay = 10.0f;
    public bool dead;
    public bool first;
    public GameObject Enemy;
    public bool isCreated = false;
    /// <summary>
    /// Static, so it is shared by every instance and stays true after the first such enemy dies;
    /// nothing here clears it.
    /// </summary>
    public static bool destroyGate;
    public GUIStyle healthImage;
    public Vector3 screenPosition;
    public Rect rect ;
    private float x;
    private float y;
    private Vector2 resolution;
    void Start()
    {
        resolution = new Vector2(Screen.width,Screen.height);
        x = Screen.width/1280f;
        y = Screen.height/800f;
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
        general.count++;
        destroyGate=true;
        Destroy(rigidbody);
        Destroy(GetComponent("CapsuleCollider"));
        Destroy(GetComponent("EnemyAI"));
        Destroy(GetComponent("EnemyHealth1"));
        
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
        // Screen y is flipped into GUI space, where y grows downward, before the bar is offset 200
        // px up and 30 px left.
        screenPosition.y = Screen.height - (screenPosition.y+1);
        // In proportion to health: 50 px wide at 50 health, scaled by x.
        rect = new Rect (screenPosition.x-30,screenPosition.y-200,100f*curHealth/maxHealth*x,15*y);
        GUI.Box (rect,string.Empty,healthImage);
        
    }
    void OnCollisionEnter(Collision col)
    {
        // Unlike EnemyHealth, a hit here does not touch PlayerController.isCollied.
        if(col.gameObject.tag=="playersword"&& PlayerController.LosePower)
        {
            Debug.Log("hitcheck");
          animation.Play("hit");
            curHealth -= 50;
            playerDead();

        }
    }

   public  virtual void playerDead()
    {
        // dead is true only after the death branch sets it, so calls from hits do nothing and the
        // 5-point reward is paid once.
        if (dead)
        {
            dead = false;
          PlayerController.Score+=5;
           Destroy(gameObject,5);
        }
    }
}
