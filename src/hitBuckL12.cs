/*
 * Scores objects whose names end in POO(Clone): each is destroyed and adds a point. The 30th point
 * pauses the game, shows the clear and victory panels, and pays 25 coins once when the saved level
 * is below 13. Objects ending in bomb(Clone) spawn an explosion, are destroyed and add to the
 * static hitGround12.Lives, so hitGround12 and this class share one tally. The 15th increment of
 * that tally pauses the game and shows the fail menu.
 */
using System;

[Serializable]
public class hitBuckL12 : UnityEngine.MonoBehaviour {
	public UnityEngine.UI.Text cointext;
	public UnityEngine.UI.Text rwdtext;
	public UnityEngine.Transform explo;
	public UnityEngine.UI.Text score;
	public UnityEngine.UI.Text life;
	public UnityEngine.Transform fail;
	public UnityEngine.Transform menu;
	public UnityEngine.Transform victory;
	public int Points;
	/// <summary>
	/// Only written here; bomb hits are counted on hitGround12.Lives instead.
	/// </summary>
	public int Lives;
	public UnityEngine.Transform clear;
	public UnityEngine.AudioClip hit;
	public UnityEngine.AudioClip exp;
	public hitBuckL12() {
	}
	public virtual void Start() {
		cointext.text = string.Empty + UnityEngine.PlayerPrefs.GetInt("coin", 0);
		rwdtext.text = "0";
		// The shared hitGround12.Lives is reset by hitGround12.Start, not here.
		Points = 0;
	}
	public virtual void Update() {
	}
	public virtual void OnTriggerEnter(UnityEngine.Collider other) {
		if (other.gameObject.name.EndsWith("POO(Clone)")) {
			this.transform.GetComponent<UnityEngine.AudioSource>().PlayOneShot(hit);
			UnityEngine.Object.Destroy(other.gameObject);
			// Points 0 to 28 only increments; the catch at 29 is the 30th and takes the win
			// branch.
			if (Points < 29) {
				Points++;
				UnityEngine.Debug.Log("score:" + Points);
				score.text = string.Empty + Points;
			} else {
				Points++;
				clear.gameObject.active = true;
				score.text = string.Empty + Points;
				Lives = 0;
				Points = 0;
				UnityEngine.Time.timeScale = 0;
				this.menu.gameObject.active = true;
				victory.gameObject.active = true;
				// A lvl below 13 becomes 13, with 25 coins added; otherwise rwdtext stays 0.
				if (UnityEngine.PlayerPrefs.GetInt("lvl", 0) < 13) {
					UnityEngine.PlayerPrefs.SetInt("lvl", 13);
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
		}
		if (other.gameObject.name.EndsWith("bomb(Clone)")) {
			// The explosion spawns at the bomb's position, rotated 90 degrees about X.
			UnityEngine.Object.Instantiate(explo, new UnityEngine.Vector3(other.transform.position.x, other.transform.position.y, other.transform.position.z), UnityEngine.Quaternion.Euler(90, 0, 0));
			this.transform.GetComponent<UnityEngine.AudioSource>().PlayOneShot(exp);
			UnityEngine.Object.Destroy(other.gameObject);
			// At 14 the next bomb makes 15, hides clear, pauses the game and resets the shared
			// counter to 0.
			if (hitGround12.Lives < 14) {
				hitGround12.Lives++;
				UnityEngine.Debug.Log("life:" + hitGround12.Lives);
				life.text = string.Empty + hitGround12.Lives;
			} else {
				hitGround12.Lives++;
				clear.gameObject.active = false;
				life.text = string.Empty + hitGround12.Lives;
				UnityEngine.Time.timeScale = 0;
				hitGround12.Lives = 0;
				Points = 0;
				this.menu.gameObject.active = true;
				fail.gameObject.active = true;
			}
		}
	}
}
