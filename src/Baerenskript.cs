/*
 * Drives the player bear: it runs right on its own, speeds up over time, and handles jumping,
 * sprinting, death and reaching the goal. Start freezes the bear for a 5 s countdown; while
 * paused, Update pins it to holdPosition every frame, and deaths and the goal use the same freeze
 * before a delayed scene load through Invoke. FixedUpdate reads the ground and front Trigger
 * detectors, and Update turns key presses into OnAction calls. Points go both to punkte and to the
 * shared Highscore asset.
 */
using UnityEngine;

public class Baerenskript : MonoBehaviour 
{

	/// <summary>
	/// Shared asset: currentHighscore carries the run's points from Level 1 into Level 2, and
	/// ZielErreicht folds it into globalHighscore.
	/// </summary>
	public Highscore highscore;
	public float Sprungkraft 	= 10f,
				Sprintkraft	= 4f,
				speed		= 5f;
	private bool frontalkollision 	= false, 
				 einsprung		= false,
				 gesprintet		= false,
				 sprintet		= false;

	private int punkte = 0;

	private bool geerdet = false;
	/// <summary>
	/// Set by kill; nothing in this class clears it, so input stays off until another scene loads.
	/// </summary>
	private bool inputBlocked=false;

	private enum Taste{
		KEINE,
		SPRUNG,
		SPRINT
	}
	/// <summary>
	/// Death height: once the bear's y drops below this value during FixedUpdate, it explodes.
	/// </summary>
	[Range(0,-20)]
	public float LevelGrenze = -10;

	private int time = 0;
	public Trigger groundDetector;

	public Trigger rightDetector;

	private Vector2 holdPosition;
	private bool paused = false;
    public GameObject zaehler;
    private Animator counter;
    void Start()
    {
        // Only Level 1 resets the run's points, so points earned in Level 1 are kept when Level 2
        // starts.
        if(Application.loadedLevelName == "Level 1")
        {
            highscore.currentHighscore = 0;
        }
        counter = zaehler.GetComponent<Animator>();
        counter.Play("zahl5");
        paused = true;
        holdPosition = new Vector2(GetComponent<Transform>().position.x, GetComponent<Transform>().position.y);
        this.Invoke("StartGame", 5f);
    }

  
	public bool getSprintet(){
		return sprintet;
	}

	public void addPunkte(int p){
		punkte += p;
		highscore.currentHighscore += p;
	}

	public int getPunkte(){
		return punkte;
	}

	public void kill(){

		inputBlocked=true;
		GetComponent<Animator> ().Play ("Explosion");
		this.holdPosition = new Vector2 (GetComponent<Transform> ().position.x, GetComponent<Transform> ().position.y);
		this.paused = true;
		Invoke ("tot", 3.0f);

	}

	public void FixedUpdate(){
		if(paused != true){
			time++;
			// time counts fixed steps, and speed grows by 1 % on every 11th step, compounding;
			// after 110 steps a speed of 5 becomes about 5 × 1.01^10 ≈ 5.52.
			if(time > 10){
				speed *= 1.01f;
				time = 0;
			}


			frontalkollision = rightDetector.IsTriggered();
			if((this.GetComponent<Transform>().position.y) < this.LevelGrenze){
	            GetComponent<Animator>().Play("Explosion");
	            this.holdPosition = new Vector2(GetComponent<Transform>().position.x, GetComponent<Transform>().position.y);
	            this.paused = true;
	            this.Invoke("tot", 3f);
			}

			// A hit in front is fatal unless the bear is sprinting; while sprinting, only objects
			// tagged World kill it, and other objects in front do not.
			if(frontalkollision) {
				if(this.sprintet == false) {
                 GetComponent<Animator>().Play("Explosion");
                    this.holdPosition = new Vector2(this.GetComponent<Transform>().position.x - 0.3f, this.GetComponent<Transform>().position.y);
                    this.paused = true;
                     this.Invoke("tot", 3f);
				} else {
					 GameObject[] g = this.rightDetector.GetCollisions();  
					 bool gefunden = false;
					 for(int i=0; i < g.Length && !gefunden; i++) {
						 if(g[i].tag.Equals("World")) {
							 gefunden = true;
							 GetComponent<Animator>().Play("Explosion");
							 this.holdPosition = new Vector2(this.GetComponent<Transform>().position.x - 0.3f, this.GetComponent<Transform>().position.y);
							 this.paused = true;
							 this.Invoke("tot", 3f);
							}
					}
				}
			}
			this.geerdet = this.groundDetector.IsTriggered();
		    GetComponent<Animator>().SetBool("bodenkontakt", this.geerdet);
	        GameObject[] wasgeht = this.groundDetector.GetCollisions();
	        foreach(GameObject x in wasgeht) {
		       print(x);
			}
	        if(!sprintet) {
		       // The step per fixed update grows with points and speed: with 0 points and speed 5
		       // it is 0.0001 + 3000 × 0.00001 × 5 = 0.1501, and Translate applies it in the
		       // bear's local space.
		       transform.Translate(new Vector3(0.0001f + (this.punkte + 3000) *0.00001f *this.speed, 0f, 0f));
			}
	        else {  
			 	// Sprinting doubles the same step (0.3002 in the example above) and applies it as
			 	// a world-space position change.
			 	transform.position = new Vector3(transform.position.x + 2.0f * (0.0001f + (this.punkte + 3000 ) *0.00001f *this.speed), this.transform.position.y, this.transform.position.z);	
			}
	        GetComponent<Animator>().SetFloat("y_geschwindigkeit", this.rigidbody2D.velocity.y);
			}
		
	}

	public void Update()
	{
		if(paused != true){
			if(!inputBlocked){
				// W jumps from the ground and arms einsprung, which allows one extra jump in the
				// air; that air jump uses it up.
				if (Input.GetKeyDown(KeyCode.W))
				{
					if(geerdet) {
						print("Update Up_Arrow");
						einsprung = true;
						OnAction(Baerenskript.Taste.SPRUNG);
					} else {
						if(this.einsprung) {   
							this.einsprung = false;
							OnAction(Baerenskript.Taste.SPRUNG);
								}
					}
				}
				if(Input.GetKeyDown(KeyCode.D)) {
					print("Update Right_Arrow");
					// gesprintet is the sprint cooldown flag, and it stays true until 2 s after
					// the sprint starts.
					if(this.gesprintet == false)
					OnAction(Baerenskript.Taste.SPRINT);

				}
				if(Input.GetKeyDown(KeyCode.Delete)) {
					if(Application.loadedLevelName == "Level 1") {
						Application.LoadLevel("Level 2");

					}else if(Application.loadedLevelName == "Level 2") {
						Application.LoadLevel("Level 1");
					}
				}
			}


		}else {   
			GetComponent<Transform>().position= this.holdPosition; 
		}
	}
	
	/// <summary>
	/// A death in Level 1 still moves on to Level 2; in any other scene it ends the game.
	/// </summary>
	private void tot() {
		if(Application.loadedLevelName == "Level 1") {
			Application.LoadLevel("Level 2");
		}else {
			Application.LoadLevel("GameOver");
		}
	}

	private void OnAction(Taste t) {
		switch(t) {
			case Taste.SPRUNG:
				print("OnAction Sprungtaste");
				// Sets vertical velocity to Sprungkraft and keeps horizontal velocity, so the jump
				// does not depend on how fast the bear was falling.
				GetComponent<Rigidbody2D>().velocity = new Vector2(this.rigidbody2D.velocity.x, Sprungkraft);
				GetComponent<Animator>().Play("Jump");
				break;
			case Taste.SPRINT:
				if(geerdet==false)
					einsprung=true;
				print("OnAction Sprinttaste");
				gesprintet = true;
				sprintet=true;
				GetComponent<Animator>().Play("Sprint");
				// Sprint timeline: sprintet lasts 1 s until SprintForce runs, and SprintTimer
				// clears gesprintet 1 s after that, so a new sprint is possible 2 s after the last
				// one started.
				this.Invoke("SprintForce", 1f);
				break;
		}
	}
	private void StartGame() {
        this.paused = false;
    }

	private void SprintForce(){
		sprintet=false;
		Invoke("SprintTimer",1f);
	}

	private void SprintTimer(){
		gesprintet = false;
	}

	public void ZielErreicht() {
		highscore.globalHighscore = Mathf.Max(highscore.currentHighscore, highscore.globalHighscore);
		this.paused = true;
		this.holdPosition = new Vector2(this.GetComponent<Transform>().position.x, this.GetComponent<Transform>().position.y);
		this.Invoke("winScreen", 3f);
		GetComponent<Animator>().Play("rise");
		
	}
	private void winScreen() {
		Application.LoadLevel("Win");
	    }

    
}
