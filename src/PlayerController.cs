using UnityEngine;

/// <summary>
/// Free-movement controller: axis input moves the player directly, and a short gravity-free rise
/// replaces physics jumping.
/// </summary>
public class PlayerController : MonoBehaviour 
{

	private Transform trans;											//transformation of the player

	private Rigidbody2D rigid;											//the entity representing the player

	private float horizontal, vertical;									//accumulator for horizontal and vertical motion

	private bool jump;													//status variable for player jump


	public Trigger groundDetector;										//entity to check if ground was touched

	public Trigger rightDetector;										//entity to check if sturmed against something


	private bool acceptInput = true;									//to disable input when colliding with something

	void Start () 
	{
		this.trans = this.GetComponent<Transform>();

		this.rigid = this.GetComponent<Rigidbody2D>();
	}
	
	void Update () 
	{
		if(this.acceptInput)
		{
			this.horizontal = Input.GetAxisRaw("Horizontal");
			
			// The jump press is latched until FixedUpdate consumes it, so presses between physics
			// steps are not lost.
			this.jump = this.jump || Input.GetButtonDown("Jump");
		}
		else
		{
			this.horizontal = 0;
			this.jump = false;
		}

		if(this.vertical > 0)
		{
			// vertical decays by 0.05 per frame with gravity off: a value of 2 gives about 40
			// frames of rise.
			this.vertical -= 0.05f;

			this.rigid.gravityScale = 0;
		}
		else
		{
			this.vertical = 0;
			
			this.rigid.gravityScale = 1;
		}

		this.trans.Translate(new Vector3(this.horizontal*3*Time.smoothDeltaTime, this.vertical*3*Time.smoothDeltaTime, 0));

		// Mirrors the sprite: horizontal -1 gives -1, while 0 and 1 give 1 after clamping.
		this.trans.localScale = new Vector3(Mathf.Clamp(this.horizontal*2+1, -1, 1),1,1);
	}

    private void FixedUpdate()
    {
        // A jump pressed in mid-air is dropped rather than kept for landing.
        if(!this.groundDetector.IsTriggered())
        {
            this.jump = false;
        }

        if(this.jump && this.groundDetector.IsTriggered())
        {
            this.jump = false;

            this.vertical = 2f;
        }
        
        if(this.acceptInput && this.rightDetector.IsTriggered())
        {
			this.acceptInput = false;
			
			// Frontal contact knocks the player up and back and blocks input for one second.
			this.rigid.AddForce(new Vector2(-2000, 2000));

			this.Invoke("ReEnableInput", 1);
        }
    }


		
    private void ReEnableInput()
    {
        this.acceptInput = true;
    }
}
