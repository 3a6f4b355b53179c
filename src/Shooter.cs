/*
 * Runs one level of a throwing game: each frame Update waits for a mouse release, fires a ball
 * Rigidbody toward the clicked point, counts the throw, and checks shared counters to decide
 * whether the level is won or lost. Static fields keep state across Application.LoadLevel: the
 * level number, the throws used out of five, the score multiplier and several flags. Start resets
 * the per-level statics on every load. Other components work with it by reading and writing those
 * statics and through SendMessage calls to scene objects found by name. Best score and per-scene
 * totals are kept in PlayerPrefs, and the level number is drawn as rows of instantiated quads.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]

public class Shooter : MonoBehaviour
{ 
	
	public float slowMotion=0.1f;	
	public string levelToLoad;
	/// <summary>
	/// Filled only by Main, which nothing in this class calls.
	/// </summary>
	private Dictionary<string, string> APP_IDS = new Dictionary<string, string>();
	public int sceneNo=1;
	/// <summary>
	/// Starting values only; throw_stone and swap_sound overwrite power and projectileSpeed from
	/// throw_ball_calculation before each use.
	/// </summary>
	private float power=60;
	private float projectileSpeed=20;
	[System.NonSerialized]
	public static  int levelNo=1;	
	[System.NonSerialized]
	public static int total_throw_ball=0;	
	[System.NonSerialized]
	public static int totalCan=10;
	public int total_box=0;
	[System.NonSerialized]
	public static  int counterz=0;	
	public float gravity=-100;
	[System.NonSerialized]
	public	static float waittimer=0;	
	private   float waittimer_for_game_complete=0;
		
	[System.NonSerialized]
	public static int ball_throw_per_level=0;				
	[System.NonSerialized]
	public static int scoreMultiples=1;
	[System.NonSerialized]
	public static int[] each_screen_score = new int[4]{2000,4000,5000,6000};	
	[System.NonSerialized]
	public static float wait_after_lastballthrow=0;
	
	[System.NonSerialized]
	public static bool is_game_over=false;
	
	[System.NonSerialized]
	public static bool is_stone_throw=false;
	
	[System.NonSerialized]
	public static bool is_game_completed=false;

	[System.NonSerialized]
	public static bool is_new_record_found=false;

	[System.NonSerialized]
	public static  bool is_last_ball_collide_with_any_can=false;
	
	[System.NonSerialized]
	public static bool is_demand_for_set_position_of_ball=false;
	private int balls_for_this_level=0;
	[System.NonSerialized]
	public static int stone_throw_in_single_level=0;
	/// <summary>
	/// Makes sure at most one of the "completeads10" or "completeads" broadcasts is sent per level.
	/// Start sets it to true again.
	/// </summary>
	public bool onetimead=true;

  public Rigidbody projectile;
	private int best_score;
	public Texture2D final_ball_texture;
	public Texture2D simple_ball_texture;
	public Renderer ballModel;
	
	private bool is_sound_on;
	public AudioClip swapslow;
	public AudioClip swapmediumslow;
	public AudioClip swapfast;
	public AudioClip swapmediumfast;
	
	public AudioClip Level_completed;
	public AudioClip Level_failed;
	
	public Texture2D[] LevelnoTexture;
	public GameObject levelnoObject;
	

	public GameObject handHelpObject;
	private int total_score;
	public GameObject nextscene_window_open;
	
	[System.NonSerialized]
	public static  bool is_show_window_nextsceneopen=false;
	[System.NonSerialized]
	public static bool not_now_open_scene = false;
	
	/// <summary>
	/// An instance field, so unlike the statics it starts false again whenever the scene is
	/// reloaded. It limits the completion steps to the first frame in which the level counts as
	/// won.
	/// </summary>
	private bool is_level_completed_sound_play=false;
	[System.NonSerialized]
	public static bool is_move_levelfailed=false;
	
	private GameObject mod1;
	private GameObject mod2;
	private GameObject mod3;
	private GameObject mod4;
	private GameObject mod5;
	private GameObject mod6;
	private GameObject handhelp;
	
	/// <summary>
	/// Guards movehandhelpmodel, because handhelp is only created on level 1.
	/// </summary>
	private bool is_hand_created=false;

	/// <summary>
	/// Resets per-level state before the first Update. Physics.gravity is global, so this object's
	/// gravity value applies to every Rigidbody in the scene.
	/// </summary>
	public virtual void  Start (){
			
		Time.timeScale = 1;
		onetimead=true;
		Physics.gravity = new Vector3(0, gravity, 0);
		onbackpress.sceneno = sceneNo;
		waittimer = 0;
		// total_box is the per-level target count, set in the inspector; next_level_load compares
		// score.total_can_falldown against it.
		totalCan = total_box;
		waittimer_for_game_complete = 0;
		stone_throw_in_single_level = 0;
		score.total_can_falldown = 0;
		ball_throw_per_level = 0;
		wait_after_lastballthrow = 0;
		balls_for_this_level = 0;
		is_game_completed = false;
		is_new_record_found = false;
		is_stone_throw = false;
		is_game_over = false;
		is_last_ball_collide_with_any_can = false;
		is_demand_for_set_position_of_ball = false;

		// PlayerPrefs.GetInt returns 0 for a missing key, so sound stays off until something
		// stores a nonzero "sound" value.
		if (PlayerPrefs.GetInt("sound") == 0)
						is_sound_on = false;
				else
						is_sound_on = true;

		level_no_show();
		show_handHelp();
	}
	
	/// <summary>
	/// Everything stops while not_now_open_scene is set. That flag is raised when the next-scene
	/// window opens and is not cleared here.
	/// </summary>
	public   virtual void  Update (){

		if(!not_now_open_scene)
		{
		
					// Throwing is skipped while the back-press flag is set, but the checks for
					// level end and timeout still run.
					if (!onbackpress.is_back_press)
							throw_stone ();
					next_level_load ();
					next_ball_load ();
						// The best score is stored per scene; for example, sceneNo 2 reads and
						// writes the key "BestScore2".
						best_score = PlayerPrefs.GetInt ("BestScore" + sceneNo);
		
						if (score.scores > best_score) {
								best_score = score.scores;
								PlayerPrefs.SetInt ("BestScore" + sceneNo, best_score);
								GameObject.Find ("score_board").gameObject.SendMessage ("best_scoreshow");
								is_new_record_found = true;
						}
						// Once a record has been set in this level, newrecord runs every frame to
						// slide its banner into place.
						if (is_new_record_found)
								newrecord ();
						
						wait_after_lastball_throw ();
						movehandhelpmodel ();
						move_level_failed ();
				}
	}
	
	/// <summary>
	/// Fires one ball per release of Fire1 while fewer than five throws are used and
	/// throw_ball_calculation.islaunch_ball is set.
	/// </summary>
	public   virtual void throw_stone (){

		if (total_throw_ball < 5) {
			RaycastHit hit;
				if (throw_ball_calculation.islaunch_ball && Input.GetButtonUp ("Fire1")) {
						// The flag is cleared before the raycast, so a release that hits no
						// collider uses up the launch without throwing a ball.
						throw_ball_calculation.islaunch_ball = false;
						Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
						if (Physics.Raycast (ray.origin, ray.direction, out hit)) {
								Debug.DrawLine (ray.origin, hit.point, Color.red);
								// SendMessage runs its receiver right away, so definepower and
								// definespeed already hold the updated values when the next two
								// lines read them.
								GameObject.Find ("shooter1").SendMessage ("set_speedandpower");
								power = throw_ball_calculation.definepower;
								projectileSpeed = throw_ball_calculation.definespeed;

								Rigidbody instantiateProjectile = (Rigidbody)Instantiate (projectile, transform.position, Quaternion.identity);
								// The force points from the shooter toward the hit point, scaled
								// by power. It is queued for the next physics step and is not
								// cleared by the velocity set on the next line, which starts the
								// ball moving straight up at projectileSpeed.
								instantiateProjectile.AddForce ((hit.point - transform.position) * power);
								instantiateProjectile.velocity = projectileSpeed * new Vector3 (0, 1, 0);
								// Three counters advance together: total_throw_ball is the
								// cross-level budget, ball_throw_per_level feeds scores_multiple,
								// and balls_for_this_level is per instance.
								total_throw_ball++;
				ball_throw_per_level++;
								balls_for_this_level++;
								is_stone_throw = true;
								stone_throw_in_single_level++;
								Debug.Log ("total_throw_ball total_throw_ball =  " + total_throw_ball);
								GameObject.Find ("score_board").gameObject.SendMessage ("throw_stone");
								GameObject.Find ("new_ball").gameObject.SendMessage ("reset_position_of_ball");
								// Asks next_ball_load to send reset_position_of_ball again on the
								// next frame and to set setballmovements.is_setposition_of_ball.
								is_demand_for_set_position_of_ball = true;

								swap_sound ();
								// Each throw restarts the timeout used by
								// wait_after_lastball_throw.
								waittimer = 0;
								show_window_nextsceneopen ();
								// After the increment, throws one to four get the plain texture
								// and the fifth gets final_ball_texture.
								if (total_throw_ball <= 4)
										instantiateProjectile.GetComponent<Renderer> ().material.mainTexture = simple_ball_texture;
								else
										instantiateProjectile.GetComponent<Renderer> ().material.mainTexture = final_ball_texture;

						}

				}
		}
		
				// With the budget spent and the game not yet over, this runs every frame: it keeps
				// launching disabled and writes the current score to "Player Score".
				if (!is_game_over && total_throw_ball >= 5) {
						throw_ball_calculation.islaunch_ball = false;
						stone_throw_in_single_level = 0;

						PlayerPrefs.SetInt ("Player Score", score.scores);
				}
				
				

		
	}
	
	/// <summary>
	/// Handles a won level. It applies the multiplier, sound and broadcast once, then waits three
	/// seconds of frame time before loading levelToLoad.
	/// </summary>
	public   virtual void next_level_load (){

		

		// Runs every frame once the fallen count reaches total_box, so the completion steps below
		// are guarded by is_level_completed_sound_play.
		if (score.total_can_falldown >= total_box) {
			if (!is_level_completed_sound_play) {

				scores_multiple ();
			}
						if (!is_level_completed_sound_play) {
								if (is_sound_on)
										GetComponent<AudioSource>().PlayOneShot (Level_completed);
								is_level_completed_sound_play = true;

								is_game_completed = true;
							 
							if(onetimead)
							{
							// Broadcasts only when counterz is 10, 20, 30 and so on before it is
							// incremented. DontRequireReceiver means no error is raised if nothing
							// handles the message.
							if(counterz%10==0&&counterz!=0)
							{
									GameObject.Find("alladsCallings").gameObject.BroadcastMessage("completeads10",SendMessageOptions.DontRequireReceiver);	
							}
								print("completeadsssssssssss");
							counterz++;
							onetimead = false;
							}

						}
				// Example: at 60 frames per second, about 180 frames pass before the reload.
				waittimer_for_game_complete += Time.deltaTime;
						if (waittimer_for_game_complete >= 3) {


								score.total_can_falldown = 0;
								// Gives back one throw per cleared level. A level won with two
								// throws from a fresh budget leaves total_throw_ball at 1, so the
								// next level starts with four throws left.
								if (total_throw_ball > 0)
										total_throw_ball--;
								levelNo++;
								waittimer_for_game_complete = 0;
								// Loading a level creates a new copy of this component, whose
								// Start resets the per-level statics.
								Application.LoadLevel (levelToLoad);
						}
		}
	}
	/// <summary>
	/// Keeps the waiting ball in sync with the budget: it answers the reset request from
	/// throw_stone and shows which texture the next throw will use.
	/// </summary>
	public virtual void next_ball_load (){
		
		if (total_throw_ball < 5) {
		
			if (is_demand_for_set_position_of_ball && total_throw_ball <= 4) {
					
				GameObject.Find ("new_ball").gameObject.SendMessage ("reset_position_of_ball");
					is_demand_for_set_position_of_ball = false;
					setballmovements.is_setposition_of_ball=true;
		
			}
				
			// With four throws used, the waiting ball shows final_ball_texture, matching the fifth
			// projectile's texture in throw_stone.
			if (total_throw_ball < 4)
					ballModel.material.mainTexture = simple_ball_texture;
			else
					ballModel.material.mainTexture = final_ball_texture;
			}
	
	}
	
	/// <summary>
	/// Decides failure. It can only set is_game_over while the level is neither lost nor won.
	/// </summary>
	public     virtual void wait_after_lastball_throw (){
		
		if (!is_game_over && !is_game_completed) {

						// is_last_ball_collide_with_any_can is set outside this class. While it is
						// true, failure waits 10 seconds instead of 5.
						if (is_last_ball_collide_with_any_can == true) {
				
								waittimer += Time.deltaTime;
								if (waittimer >= 10) {
										score.total_can_falldown = 0;
										waittimer = 0;
										is_game_over = true;
										
								}
						} else if (total_throw_ball >= 5) {
								waittimer += Time.deltaTime;
				
								if (waittimer >= 5) {
										score.total_can_falldown = 0;
										waittimer = 0;
										// This check sits in the other branch of the test above,
										// so it is always true here.
										if (!Shooter.is_last_ball_collide_with_any_can)
												is_game_over = true;
										
								}
				
						}
		
						// This block runs in the same frame is_game_over becomes true. After that
						// the outer test fails, so the sound, messages and ad broadcast happen
						// only once per failure.
						if (is_game_over) {

				if(is_sound_on)
					GetComponent<AudioSource>().PlayOneShot(Level_failed);
								GameObject.Find ("levelfailed").gameObject.SendMessage ("best_score_show");
								GameObject.Find ("levelfailed").gameObject.SendMessage ("totalscore_show");
								GameObject.Find ("levelfailed").gameObject.SendMessage ("play");
								print ("failed gameeeeeeeeeeeeee");
								GameObject.Find("alladsCallings").gameObject.BroadcastMessage("failedads",SendMessageOptions.DontRequireReceiver);	
				
								// Starts the per-frame slide done by move_level_failed.
								is_move_levelfailed = true;
						}
		}
	}
	/// <summary>
	/// Slides the "levelfailed" object left by 0.5 units per frame until its x is at or below
	/// 1.496796. Speed depends on frame rate, and the object is looked up by name up to three times
	/// per frame.
	/// </summary>
	public  virtual void move_level_failed (){

		if (Shooter.is_move_levelfailed) {
						if (GameObject.Find("levelfailed").transform.position.x > 1.496796f) {
				Vector3 t = GameObject.Find ("levelfailed").transform.position;
						t.x -= 0.5f;
						GameObject.Find("levelfailed").transform.position = t;
								}
				} 
}
	
	/// <summary>
	/// Pushes the "newrecord" object along z by 3 per frame while z is at or below 94, so it stops
	/// at the first position above 94.
	/// </summary>
	public  virtual void newrecord (){

		if (GameObject.Find ("newrecord").transform.position.z <= 94) {
			Vector3 position = GameObject.Find ("newrecord").transform.position;
						position.z += 3;
			GameObject.Find("newrecord").transform.position = position;
				}
	}
	/// <summary>
	/// Chooses a throw sound by exact match on definepower. Values 250, 140, 60 and 45 play
	/// swapmediumslow, 100 plays swapmediumfast, and 32 plays swapslow. Any other value plays
	/// nothing.
	/// </summary>
	public   virtual void swap_sound (){
				power = throw_ball_calculation.definepower;
		if (is_sound_on) {
				
						if (power == 250 || power == 140)
				
								GetComponent<AudioSource>().PlayOneShot (swapmediumslow);
				
						else if (power == 100)
								GetComponent<AudioSource>().PlayOneShot (swapmediumfast);
				
						else if (power == 60 || power == 45)
								GetComponent<AudioSource>().PlayOneShot (swapmediumslow);
						else if (power == 32)
								GetComponent<AudioSource>().PlayOneShot (swapslow);
				}
	
	}
	/// <summary>
	/// Called once per won level. A win with exactly one throw raises the multiplier by one, up to
	/// 9. Any other win with more than one throw sets it back to 1. Because the value is static,
	/// three straight one-throw wins take it from 1 to 4.
	/// </summary>
	public  virtual void scores_multiple (){

		
						Debug.Log ("score.total_can_falldown= " + score.total_can_falldown + "  totalCan=  " + totalCan + "   ball_throw_per_level= " + ball_throw_per_level);

						// ball_throw_per_level is reset in Start, so this counts throws made in
						// the current level only.
						if (ball_throw_per_level > 1) {
								scoreMultiples = 1;
						} 
		else if (ball_throw_per_level == 1) {
								if (scoreMultiples < 9) { 
										scoreMultiples++;			

								}
						}
					
	}		

	/// <summary>
	/// Each scene method builds the same number display at its own screen positions. Any sceneNo
	/// outside 1 to 4 shows nothing.
	/// </summary>
	public  virtual void level_no_show (){

		
		if (sceneNo == 1)
						show_level_no_scene1 ();

		if (sceneNo == 2)
				show_level_no_scene2 ();	
		if (sceneNo == 3)
				show_level_no_scene3 ();	
		if (sceneNo == 4)
				show_level_no_scene4 ();	
	
	}

	/// <summary>
	/// Draws one quad per started group of five levels. Each full group uses LevelnoTexture[4], and
	/// the last quad uses index levelNo minus the groups before it minus one. Example: level 13
	/// gives [4], [4], [2]. Levels above 30 match no branch and show nothing.
	/// </summary>
	public  virtual void show_level_no_scene1 (){

		
		if (levelNo <= 5) {
			Debug.Log ("1");
				mod1 = (GameObject)Instantiate (levelnoObject, new Vector3 (-16.50935f, 83.88792f, 97.0463f), Quaternion.identity);
				mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [levelNo - 1];
		} else if (levelNo > 5 && levelNo <= 10) {
			Debug.Log ("6");
				mod1 = (GameObject)Instantiate (levelnoObject, new Vector3 (-16.50935f, 83.88792f, 97.0463f), Quaternion.identity);
				mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod2 = (GameObject)Instantiate (levelnoObject, new Vector3 (-3.671444f, 83.88792f, 97.0463f), Quaternion.identity);
				mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [levelNo - 6];
		} else if (levelNo > 10 && levelNo <= 15) {
			Debug.Log ("12");
				mod1 = (GameObject)Instantiate (levelnoObject, new Vector3 (-16.50935f, 83.88792f, 97.0463f), Quaternion.identity);
				mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod2 = (GameObject)Instantiate (levelnoObject, new Vector3 (-3.671444f, 83.88792f, 97.0463f), Quaternion.identity);
				mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod3 = (GameObject)Instantiate (levelnoObject, new Vector3 (8.63786f, 83.88792f, 97.0463f), Quaternion.identity);
				mod3.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [levelNo - 11];
		} else if (levelNo > 15 && levelNo <= 20) {
			Debug.Log ("12");
				mod1 = (GameObject)Instantiate (levelnoObject, new Vector3 (-16.50935f, 83.88792f, 97.0463f), Quaternion.identity);
				mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod2 = (GameObject)Instantiate (levelnoObject, new Vector3 (-3.671444f, 83.88792f, 97.0463f), Quaternion.identity);
				mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod3 = (GameObject)Instantiate (levelnoObject, new Vector3 (8.63786f, 83.88792f, 97.0463f), Quaternion.identity);
				mod3.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				// Groups four to six start a second row, lower on y, beneath the first three
				// positions.
				mod4 = (GameObject)Instantiate (levelnoObject, new Vector3 (-16.50935f, 76.1657f, 97.0463f), Quaternion.identity);
				mod4.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [levelNo - 16];
		} else if (levelNo > 20 && levelNo <= 25) {
			Debug.Log ("12");
				mod1 = (GameObject)Instantiate (levelnoObject, new Vector3 (-16.50935f, 83.88792f, 97.0463f), Quaternion.identity);
				mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod2 = (GameObject)Instantiate (levelnoObject, new Vector3 (-3.671444f, 83.88792f, 97.0463f), Quaternion.identity);
				mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod3 = (GameObject)Instantiate (levelnoObject, new Vector3 (8.63786f, 83.88792f, 97.0463f), Quaternion.identity);
				mod3.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod4 = (GameObject)Instantiate (levelnoObject, new Vector3 (-16.50935f, 76.1657f, 97.0463f), Quaternion.identity);
				mod4.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod5 = (GameObject)Instantiate (levelnoObject, new Vector3 (-3.671444f, 76.1657f, 97.0463f), Quaternion.identity);
				mod5.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [levelNo - 21];
		} else if (levelNo > 25 && levelNo <= 30) {
			Debug.Log ("12");
				mod1 = (GameObject)Instantiate (levelnoObject, new Vector3 (-16.50935f, 83.88792f, 97.0463f), Quaternion.identity);
				mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod2 = (GameObject)Instantiate (levelnoObject, new Vector3 (-3.671444f, 83.88792f, 97.0463f), Quaternion.identity);
				mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod3 = (GameObject)Instantiate (levelnoObject, new Vector3 (8.63786f, 83.88792f, 97.0463f), Quaternion.identity);
				mod3.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod4 = (GameObject)Instantiate (levelnoObject, new Vector3 (-16.50935f, 76.1657f, 97.0463f), Quaternion.identity);
				mod4.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod5 = (GameObject)Instantiate (levelnoObject, new Vector3 (-3.671444f, 76.1657f, 97.0463f), Quaternion.identity);
				mod5.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod6 = (GameObject)Instantiate (levelnoObject, new Vector3 (8.63786f, 76.1657f, 97.0463f), Quaternion.identity);
				mod6.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [levelNo - 26];
		}

	}
	
	/// <summary>
	/// Same layout as show_level_no_scene1, with its rows placed lower and to the right.
	/// </summary>
	public virtual void show_level_no_scene2 (){
		
		
		if (levelNo <= 5) {
			Debug.Log ("1");
				mod1 = (GameObject)Instantiate (levelnoObject, new Vector3 (15.86239f, -36.12883f, 96.52193f), Quaternion.identity);
				mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [levelNo - 1];
		} else if (levelNo > 5 && levelNo <= 10) {
			Debug.Log ("6");
				mod1 = (GameObject)Instantiate (levelnoObject, new Vector3 (15.86239f, -36.12883f, 96.52193f), Quaternion.identity);
				mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod2 = (GameObject)Instantiate (levelnoObject, new Vector3 (27.94358f, -36.12883f, 96.52193f), Quaternion.identity);
				mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [levelNo - 6];
		} else if (levelNo > 10 && levelNo <= 15) {
			Debug.Log ("12");
				mod1 = (GameObject)Instantiate (levelnoObject, new Vector3 (15.86239f, -36.12883f, 96.52193f), Quaternion.identity);
				mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod2 = (GameObject)Instantiate (levelnoObject, new Vector3 (27.94358f, -36.12883f, 96.52193f), Quaternion.identity);
				mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod3 = (GameObject)Instantiate (levelnoObject, new Vector3 (40.02477f, -36.12883f, 96.52193f), Quaternion.identity);
				mod3.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [levelNo - 11];
		} else if (levelNo > 15 && levelNo <= 20) {
			Debug.Log ("12");
				mod1 = (GameObject)Instantiate (levelnoObject, new Vector3 (15.86239f, -36.12883f, 96.52193f), Quaternion.identity);
				mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod2 = (GameObject)Instantiate (levelnoObject, new Vector3 (27.94358f, -36.12883f, 96.52193f), Quaternion.identity);
				mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod3 = (GameObject)Instantiate (levelnoObject, new Vector3 (40.02477f, -36.12883f, 96.52193f), Quaternion.identity);
				mod3.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod4 = (GameObject)Instantiate (levelnoObject, new Vector3 (15.86239f, -43.47758f, 96.52193f), Quaternion.identity);
				mod4.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [levelNo - 16];
		} else if (levelNo > 20 && levelNo <= 25) {
			Debug.Log ("12");
				mod1 = (GameObject)Instantiate (levelnoObject, new Vector3 (15.86239f, -36.12883f, 96.52193f), Quaternion.identity);
				mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod2 = (GameObject)Instantiate (levelnoObject, new Vector3 (27.94358f, -36.12883f, 96.52193f), Quaternion.identity);
				mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod3 = (GameObject)Instantiate (levelnoObject, new Vector3 (40.02477f, -36.12883f, 96.52193f), Quaternion.identity);
				mod3.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod4 = (GameObject)Instantiate (levelnoObject, new Vector3 (15.86239f, -43.47758f, 96.52193f), Quaternion.identity);
				mod4.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod5 = (GameObject)Instantiate (levelnoObject, new Vector3 (27.94358f, -43.47758f, 96.52193f), Quaternion.identity);
				mod5.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [levelNo - 21];
		} else if (levelNo > 25 && levelNo <= 30) {
			Debug.Log ("12");
				mod1 = (GameObject)Instantiate (levelnoObject, new Vector3 (15.86239f, -36.12883f, 96.52193f), Quaternion.identity);
				mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod2 = (GameObject)Instantiate (levelnoObject, new Vector3 (27.94358f, -36.12883f, 96.52193f), Quaternion.identity);
				mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod3 = (GameObject)Instantiate (levelnoObject, new Vector3 (40.02477f, -36.12883f, 96.52193f), Quaternion.identity);
				mod3.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod4 = (GameObject)Instantiate (levelnoObject, new Vector3 (15.86239f, -43.47758f, 96.52193f), Quaternion.identity);
				mod4.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod5 = (GameObject)Instantiate (levelnoObject, new Vector3 (27.94358f, -43.47758f, 96.52193f), Quaternion.identity);
				mod5.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod6 = (GameObject)Instantiate (levelnoObject, new Vector3 (40.02477f, -43.47758f, 96.52193f), Quaternion.identity);
				mod6.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [levelNo - 26];
		}
		
	}
	
	/// <summary>
	/// Same layout as show_level_no_scene1, with positions for the third scene.
	/// </summary>
	public virtual void show_level_no_scene3 (){
		
		
		if (levelNo <= 5) {
			Debug.Log ("1");
				mod1 = (GameObject)Instantiate (levelnoObject, new Vector3 (-30.23136f, -22.70735f, 96.52193f), Quaternion.identity);
				mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [levelNo - 1];
		} else if (levelNo > 5 && levelNo <= 10) {
			Debug.Log ("6");
				mod1 = (GameObject)Instantiate (levelnoObject, new Vector3 (-30.23136f, -22.70735f, 96.52193f), Quaternion.identity);
				mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod2 = (GameObject)Instantiate (levelnoObject, new Vector3 (-18.10117f, -22.70735f, 96.52193f), Quaternion.identity);
				mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [levelNo - 6];
		} else if (levelNo > 10 && levelNo <= 15) {
			Debug.Log ("12");
				mod1 = (GameObject)Instantiate (levelnoObject, new Vector3 (-30.23136f, -22.70735f, 96.52193f), Quaternion.identity);
				mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod2 = (GameObject)Instantiate (levelnoObject, new Vector3 (-18.10117f, -22.70735f, 96.52193f), Quaternion.identity);
				mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod3 = (GameObject)Instantiate (levelnoObject, new Vector3 (-5.970985f, -22.70735f, 96.52193f), Quaternion.identity);
				mod3.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [levelNo - 11];
		} else if (levelNo > 15 && levelNo <= 20) {
			Debug.Log ("12");
				mod1 = (GameObject)Instantiate (levelnoObject, new Vector3 (-30.23136f, -22.70735f, 96.52193f), Quaternion.identity);
				mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod2 = (GameObject)Instantiate (levelnoObject, new Vector3 (-18.10117f, -22.70735f, 96.52193f), Quaternion.identity);
				mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod3 = (GameObject)Instantiate (levelnoObject, new Vector3 (-5.970985f, -22.70735f, 96.52193f), Quaternion.identity);
				mod3.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod4 = (GameObject)Instantiate (levelnoObject, new Vector3 (-30.23136f, -29.808f, 96.52193f), Quaternion.identity);
				mod4.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [levelNo - 16];
		} else if (levelNo > 20 && levelNo <= 25) {
			Debug.Log ("12");
				mod1 = (GameObject)Instantiate (levelnoObject, new Vector3 (-30.23136f, -22.70735f, 96.52193f), Quaternion.identity);
				mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod2 = (GameObject)Instantiate (levelnoObject, new Vector3 (-18.10117f, -22.70735f, 96.52193f), Quaternion.identity);
				mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod3 = (GameObject)Instantiate (levelnoObject, new Vector3 (-5.970985f, -22.70735f, 96.52193f), Quaternion.identity);
				mod3.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod4 = (GameObject)Instantiate (levelnoObject, new Vector3 (-30.23136f, -29.808f, 96.52193f), Quaternion.identity);
				mod4.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod5 = (GameObject)Instantiate (levelnoObject, new Vector3 (-18.10117f, -29.808f, 96.52193f), Quaternion.identity);
				mod5.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [levelNo - 21];
		} else if (levelNo > 25 && levelNo <= 30) {
			Debug.Log ("12");
				mod1 = (GameObject)Instantiate (levelnoObject, new Vector3 (-30.23136f, -22.70735f, 96.52193f), Quaternion.identity);
				mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod2 = (GameObject)Instantiate (levelnoObject, new Vector3 (-18.10117f, -22.70735f, 96.52193f), Quaternion.identity);
				mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod3 = (GameObject)Instantiate (levelnoObject, new Vector3 (-5.970985f, -22.70735f, 96.52193f), Quaternion.identity);
				mod3.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod4 = (GameObject)Instantiate (levelnoObject, new Vector3 (-30.23136f, -29.808f, 96.52193f), Quaternion.identity);
				mod4.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod5 = (GameObject)Instantiate (levelnoObject, new Vector3 (-18.10117f, -29.808f, 96.52193f), Quaternion.identity);
				mod5.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod6 = (GameObject)Instantiate (levelnoObject, new Vector3 (-5.970985f, -29.808f, 96.52193f), Quaternion.identity);
				mod6.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [levelNo - 26];
		}
		
	}
	
	
	/// <summary>
	/// Same grouping by fives, but all six quads are laid out on a single row at the same y.
	/// </summary>
	public virtual void show_level_no_scene4 (){
		
		
		if (levelNo <= 5) {
			Debug.Log ("1");
				mod1 = (GameObject)Instantiate (levelnoObject, new Vector3 (-27.91928f, 118.2591f, 96.17793f), Quaternion.identity);
				mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [levelNo - 1];
		} else if (levelNo > 5 && levelNo <= 10) {
			Debug.Log ("6");
				mod1 = (GameObject)Instantiate (levelnoObject, new Vector3 (-27.91928f, 118.2591f, 96.17793f), Quaternion.identity);
				mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod2 = (GameObject)Instantiate (levelnoObject, new Vector3 (-14.2762f, 118.2591f, 96.17793f), Quaternion.identity);
				mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [levelNo - 6];
		} else if (levelNo > 10 && levelNo <= 15) {
			Debug.Log ("12");
				mod1 = (GameObject)Instantiate (levelnoObject, new Vector3 (-27.91928f, 118.2591f, 96.17793f), Quaternion.identity);
				mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod2 = (GameObject)Instantiate (levelnoObject, new Vector3 (-14.2762f, 118.2591f, 96.17793f), Quaternion.identity);
				mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod3 = (GameObject)Instantiate (levelnoObject, new Vector3 (-1.710201f, 118.2591f, 96.17793f), Quaternion.identity);
				mod3.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [levelNo - 11];
		} else if (levelNo > 15 && levelNo <= 20) {
			Debug.Log ("12");
				mod1 = (GameObject)Instantiate (levelnoObject, new Vector3 (-27.91928f, 118.2591f, 96.17793f), Quaternion.identity);
				mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod2 = (GameObject)Instantiate (levelnoObject, new Vector3 (-14.2762f, 118.2591f, 96.17793f), Quaternion.identity);
				mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod3 = (GameObject)Instantiate (levelnoObject, new Vector3 (-1.710201f, 118.2591f, 96.17793f), Quaternion.identity);
				mod3.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod4 = (GameObject)Instantiate (levelnoObject, new Vector3 (10.8558f, 118.2591f, 96.17793f), Quaternion.identity);
				mod4.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [levelNo - 16];
		} else if (levelNo > 20 && levelNo <= 25) {
			Debug.Log ("12");
				mod1 = (GameObject)Instantiate (levelnoObject, new Vector3 (-27.91928f, 118.2591f, 96.17793f), Quaternion.identity);
				mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod2 = (GameObject)Instantiate (levelnoObject, new Vector3 (-14.2762f, 118.2591f, 96.17793f), Quaternion.identity);
				mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod3 = (GameObject)Instantiate (levelnoObject, new Vector3 (-1.710201f, 118.2591f, 96.17793f), Quaternion.identity);
				mod3.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod4 = (GameObject)Instantiate (levelnoObject, new Vector3 (10.8558f, 118.2591f, 96.17793f), Quaternion.identity);
				mod4.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod5 = (GameObject)Instantiate (levelnoObject, new Vector3 (22.70381f, 118.2591f, 96.17793f), Quaternion.identity);
				mod5.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [levelNo - 21];
		} else if (levelNo > 25 && levelNo <= 30) {
			Debug.Log ("12");
				mod1 = (GameObject)Instantiate (levelnoObject, new Vector3 (-27.91928f, 118.2591f, 96.17793f), Quaternion.identity);
				mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod2 = (GameObject)Instantiate (levelnoObject, new Vector3 (-14.2762f, 118.2591f, 96.17793f), Quaternion.identity);
				mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod3 = (GameObject)Instantiate (levelnoObject, new Vector3 (-1.710201f, 118.2591f, 96.17793f), Quaternion.identity);
				mod3.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod4 = (GameObject)Instantiate (levelnoObject, new Vector3 (10.8558f, 118.2591f, 96.17793f), Quaternion.identity);
				mod4.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod5 = (GameObject)Instantiate (levelnoObject, new Vector3 (22.70381f, 118.2591f, 96.17793f), Quaternion.identity);
				mod5.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [4];
				mod6 = (GameObject)Instantiate (levelnoObject, new Vector3 (35.26981f, 118.2591f, 96.17793f), Quaternion.identity);
				mod6.GetComponent<Renderer>().material.mainTexture = LevelnoTexture [levelNo - 26];
		}
		
	}
	
	/// <summary>
	/// Creates the hand hint only on level 1. movehandhelpmodel depends on is_hand_created to avoid
	/// using a null handhelp on other levels.
	/// </summary>
	public virtual void show_handHelp (){
		
		if (levelNo == 1) {
				handhelp = (GameObject)Instantiate (handHelpObject, new Vector3 (0.483556f, 21.2562f, -52.49283f), Quaternion.identity);
				is_hand_created = true;
			
		}
	}
	
	/// <summary>
	/// Each frame the hint moves up 0.05 units and jumps back to 21.2562 once it reaches 24.06278,
	/// making it bob in place.
	/// </summary>
	public virtual void movehandhelpmodel (){


				if (levelNo == 1 && is_hand_created) {
						if (handhelp.transform.position.y < 24.06278f) {
								Vector3 t = handhelp.transform.position;
								t.y += 0.05f;
								handhelp.transform.position = t;
						} else {
								Vector3 t = handhelp.transform.position;
								t.y = 21.2562f;
								handhelp.transform.position = t;
						}
						// While a launch is ready, the hint is moved to x = 30 each frame; nothing
						// here moves it back.
						if (throw_ball_calculation.islaunch_ball) {
								Vector3 t = handhelp.transform.position;
								t.x = 30;
								handhelp.transform.position = t;
						}
				}

	}

	/// <summary>
	/// Called after each throw. Example: sceneNo 2 with 3000 stored in "Total Score2" and 1200
	/// scored so far gives 4200, which is at least each_screen_score[1] = 4000, so the window
	/// offering scene 3 opens.
	/// </summary>
	public  virtual void show_window_nextsceneopen (){
		
		
		
			
			
				total_score = PlayerPrefs.GetInt ("Total Score" + sceneNo);
				
			// This index is evaluated before the sceneNo < 4 test, so sceneNo must be from 1 to 4
			// here.
			Debug.Log ("total score  = " + (total_score + score.scores) + "each_screen_score[sceneNo-1]=  " + each_screen_score[sceneNo-1]);
				// is_show_window_nextsceneopen is static and is not reset in Start, so the window
				// opens at most once per run, and never from scene 4.
				if ((total_score + score.scores) >= each_screen_score[sceneNo-1] && !is_show_window_nextsceneopen && sceneNo < 4) {
						
						GameObject window = (GameObject)Instantiate (nextscene_window_open, new Vector3 (1.2f, 32, -52.66117f), Quaternion.identity);
						is_show_window_nextsceneopen = true;
						// Raising this flag stops all of Update, including throwing and the
						// timeouts.
						not_now_open_scene = true;
						nextsceneplayscenewindow.sceneno = sceneNo + 1;
			// Clearing onetimead here also stops next_level_load from counting this level in
			// counterz.
			if(onetimead)
			{
				GameObject.Find("alladsCallings").gameObject.BroadcastMessage("completeads",SendMessageOptions.DontRequireReceiver);
				onetimead = false;
				}

				}
			
		
		
	}

	/// <summary>
	/// Stores a value in APP_IDS under the "Android" key.
	/// </summary>
	public virtual void Main (){
		APP_IDS["Android"] = "copy your Android RevMob App ID here";
	}
}
