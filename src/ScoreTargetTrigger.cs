/*
 * Counts trigger contacts on this object. RED- or BLUE-prefixed objects add a point and spawn a
 * star. RB- or RR-prefixed objects add a hit, play a vibrate animation on the camera and spawn
 * smoke. The 25th point sets Time.timeScale to 0 and opens the victory menu, paying 25 coins once
 * when the saved level is below 35. The third hit also pauses the game and opens the fail menu.
 * Both counters reset to zero on either outcome.
 */
using System;

[Serializable]
public class ScoreTargetTrigger : UnityEngine.MonoBehaviour {
	public UnityEngine.UI.Text cointext;
	public UnityEngine.UI.Text rwdtext;
	public UnityEngine.UI.Text life;
	public UnityEngine.UI.Text score;
	public UnityEngine.Transform menu;
	public UnityEngine.Transform victory;
	public UnityEngine.Transform fail;
	/// <summary>
	/// Counts RB/RR hits taken so far, not lives left; the third hit ends the run.
	/// </summary>
	public int Lives;
	public int Points;
	public UnityEngine.Transform patty;
	public UnityEngine.Transform CameraRig;
	public UnityEngine.Transform smoke;
	public UnityEngine.Transform STAR;
	public UnityEngine.AudioClip hitAUD;
	public UnityEngine.AudioClip StarSound;
	public ScoreTargetTrigger() {
	}
	public virtual void Start() {
		Lives = 0;
		Points = 0;
		cointext.text = string.Empty + UnityEngine.PlayerPrefs.GetInt("coin", 0);
		rwdtext.text = "0";
	}
	public virtual void Update() {
	}
	public virtual void OnTriggerEnter(UnityEngine.Collider other) {
		if (other.gameObject.name.StartsWith("RED") || other.gameObject.name.StartsWith("BLUE")) {
			this.transform.GetComponent<UnityEngine.AudioSource>().PlayOneShot(StarSound);
			UnityEngine.Object.Instantiate(STAR, new UnityEngine.Vector3(other.transform.position.x, other.transform.position.y, other.transform.position.z), UnityEngine.Quaternion.Euler(0, 0, 0));
			// Points runs 0 to 24 here; the contact arriving at 24 is the 25th, so the else branch
			// shows 25 before resetting.
			if (Points < 24) {
				Points++;
				UnityEngine.Debug.Log("score:" + Points);
				score.text = string.Empty + Points;
			} else {
				Points++;
				score.text = string.Empty + Points;
				Lives = 0;
				Points = 0;
				// A zero time scale freezes time-scaled motion while the menu is shown.
				UnityEngine.Time.timeScale = 0;
				this.menu.gameObject.active = true;
				victory.gameObject.active = true;
				// Level 35 is stored and 25 coins added only if lvl was below 35; on replays
				// rwdtext keeps showing 0.
				if (UnityEngine.PlayerPrefs.GetInt("lvl", 0) < 35) {
					UnityEngine.PlayerPrefs.SetInt("lvl", 35);
					{
						int rwrd = default(int);
						rwdtext.text = "25+";
						rwrd = UnityEngine.PlayerPrefs.GetInt("coin", 0);
						rwrd += 25;
						UnityEngine.PlayerPrefs.SetInt("coin", rwrd);
						cointext.text = string.Empty + rwrd;
					}
				}
			}
			UnityEngine.Debug.Log("CENTER");
		}
		if (other.gameObject.name.StartsWith("RB")) {
			// The camera is looked up on each hit as child CAM of child D, so both must exist
			// under this object.
			patty = this.transform.Find("D");
			CameraRig = patty.Find("CAM");
			CameraRig.GetComponent<UnityEngine.Animation>().CrossFade("vibrate");
			this.transform.GetComponent<UnityEngine.AudioSource>().PlayOneShot(hitAUD);
			UnityEngine.Debug.Log("sides");
			UnityEngine.Object.Instantiate(smoke, new UnityEngine.Vector3(other.transform.position.x, other.transform.position.y, other.transform.position.z), UnityEngine.Quaternion.Euler(0, 0, 0));
			// At 0 or 1 the hit only increments; at 2 the third hit shows 3, then pauses and
			// resets.
			if (Lives < 2) {
				Lives++;
				UnityEngine.Debug.Log("life:" + Lives);
				life.text = string.Empty + Lives;
			} else {
				Lives++;
				life.text = string.Empty + Lives;
				UnityEngine.Time.timeScale = 0;
				Lives = 0;
				Points = 0;
				this.menu.gameObject.active = true;
				fail.gameObject.active = true;
			}
		}
		// Same outcome as the RB branch, except the sound plays before the camera lookup.
		if (other.gameObject.name.StartsWith("RR")) {
			this.transform.GetComponent<UnityEngine.AudioSource>().PlayOneShot(hitAUD);
			patty = this.transform.Find("D");
			CameraRig = patty.Find("CAM");
			CameraRig.GetComponent<UnityEngine.Animation>().CrossFade("vibrate");
			UnityEngine.Object.Instantiate(smoke, new UnityEngine.Vector3(other.transform.position.x, other.transform.position.y, other.transform.position.z), UnityEngine.Quaternion.Euler(0, 0, 0));
			if (Lives < 2) {
				Lives++;
				UnityEngine.Debug.Log("life:" + Lives);
				life.text = string.Empty + Lives;
			} else {
				Lives++;
				life.text = string.Empty + Lives;
				UnityEngine.Time.timeScale = 0;
				Lives = 0;
				Points = 0;
				this.menu.gameObject.active = true;
				fail.gameObject.active = true;
			}
		}
	}
}
