/*
 * Drives the player bot with left/right keys and an up-key jump, plus accelerometer steering when
 * a "Drop Global Control" object exists. The bot wraps across the screen edges at x = ±3.5.
 * Trigger hits either end the game or add collected items to the static GameManager counters.
 * canJump is set on ground contact and cleared on a jump, and JumpArea reads and clears it the
 * same way.
 */
using UnityEngine;

public class BotControl : MonoBehaviour
{
	
	
	public GameObject bot;
	public string botCode;
	
	public float speed;
	public bool canJump;
	public float jumpForce;
	public bool canTilt;
	
	public DropControl DC;
	public GameObject Drop;
	public GameObject Explosion;
	
	public int botID;
	public GameManager GM;
	public GameObject GameMan;

    // Use this for initialization
    void Start()
    {
		// A null Drop marks a scene without drop mode, and every use of DC is guarded by a Drop
		// check.
		Drop = GameObject.Find ("Drop Global Control");
		if (Drop != null)
		{
			DC = Drop.GetComponent(typeof(DropControl)) as DropControl;
		}
		
		GameMan = GameObject.Find ("Game Manager");
		GM = GameMan.GetComponent (typeof(GameManager)) as GameManager;
    }

    // Update is called once per frame
    void Update()
    {
		
		if (Drop != null)
		{
			// Forcing canTilt off here means the tilt branch below never runs in drop scenes, so
			// fixedAngle stays true there.
			canTilt = false;
			// Speed is acceleration.x * 9.5 units per second. The ±0.175 thresholds only flip the
			// facing, so small tilts still move the bot.
			transform.Translate( Vector3.right * Input.acceleration.x * Time.deltaTime*9.5f);
			if(Input.acceleration.x > 0.175)
			{
				// A negative x scale is the same facing the right arrow key sets.
				transform.localScale = new Vector3(-2,2,1);
			}
			
			if(Input.acceleration.x < -0.175)
			{
				transform.localScale = new Vector3(2,2,1);
			}
		}
        if (Input.GetKeyDown("up") && canJump)
        {
            rigidbody2D.AddForce(new Vector2(0, jumpForce));
            canJump = false;

        }

        if (Input.GetKey("right"))
        {
            transform.Translate(Vector3.right * speed * Time.deltaTime);


            // The tilt angle is applied only when Drop exists but isGameScene is false.
            if (Drop != null && DC.isGameScene == false)
            {
                transform.localEulerAngles = new Vector3(0, 0, -15);
            }

            transform.localScale = new Vector3(-2, 2, 1);
        }
        else if (Input.GetKey("left"))
        {
            transform.Translate(Vector3.left * speed * Time.deltaTime);

            if (Drop != null && DC.isGameScene == false)
            {
                transform.localEulerAngles = new Vector3(0, 0, 15);
            }
            transform.localScale = new Vector3(2, 2, 1);
        }


        // While airborne and no longer rising, a constant extra downward force makes the fall
        // faster than the climb. It continues until a ground collision sets canJump again.
        if (canJump == false)
        {
            if (gameObject.rigidbody2D.velocity.y <= 0)
            {
                gameObject.rigidbody2D.AddForce(new Vector2(0, -5.0f));
            }
        }


        // Landing at ±3.45 rather than ±3.5 keeps the bot inside the opposite check, so it does
        // not bounce straight back.
        if (gameObject.transform.position.x <= -3.5)
        {
            gameObject.transform.position = new Vector2(3.45f, gameObject.transform.position.y);
        }
        if (gameObject.transform.position.x >= 3.5)
        {
            gameObject.transform.position = new Vector2(-3.45f, gameObject.transform.position.y);
        }


        if (canTilt == true)
        {
            // Releasing fixedAngle lets physics rotate the bot while tilt steering is on.
            bot.rigidbody2D.fixedAngle = false;
			if(Input.acceleration.x > 0.175)
			{
			
                transform.localEulerAngles = new Vector3(0, 0, 15);
                transform.localScale = new Vector3(-2, 2, 1);
			
				// The push is scaled by deltaTime, so tilt gives only about 10 units of force per
				// second.
				rigidbody2D.AddForce(new Vector2(10 * Time.deltaTime, 0));
			}
			
			if(Input.acceleration.x < -0.175)
			{
			
                transform.localEulerAngles = new Vector3(0, 0, -15);
                transform.localScale = new Vector3(2, 2, 1);
			
				rigidbody2D.AddForce(new Vector2(-10 * Time.deltaTime, 0));
			}
		
		}
		else
		{
			bot.rigidbody2D.fixedAngle = true;
		}

    }
    
    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "ground")
        {
            canJump = true;
        }

    }
	
	
	void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "rocket")
        {
            // The explosion spawns at the rocket's position, and then both the rocket and the bot
            // are destroyed.
            Instantiate(Explosion, new Vector3 (col.gameObject.transform.position.x, col.gameObject.transform.position.y,0), Quaternion.identity);
			if (Drop != null)
			{
				DC.isGameOver = true;
			}
			Destroy (col.gameObject);
            Destroy(gameObject);
        }

        if (col.gameObject.tag == "destroyer")
        {
            Instantiate(Explosion, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 0), Quaternion.identity);
            if (Drop != null)
            {
                DC.isGameOver = true;
            }

            Destroy(gameObject);
        }


        if (col.gameObject.tag == "cyberore")
        {
            // These static counters are written back to PlayerPrefs by GameManager's Update each
            // frame.
            GameManager.cyberore++;
            audio.Play();
            Destroy(col.gameObject);
        }

        if (col.gameObject.tag == "oil")
        {
            GameManager.oil++;
            audio.Play();
            Destroy(col.gameObject);
        }

        if (col.gameObject.tag == "energy")
        {
            GameManager.energy++;
            audio.Play();
            Destroy(col.gameObject);
        }

        if (col.gameObject.tag == "screw")
        {
            GameManager.screw++;
            audio.Play();
            Destroy(col.gameObject);
        }
		
    }
}
