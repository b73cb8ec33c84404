/*
 * Meat clones drift along their local back axis at 5 units a second. A DOG contact scores good or
 * bad meat into this class's own static tallies and requests a sound from AudioPlayer, and a KILL
 * contact discards them. Twenty good catches win, three bad ones fail, and either outcome pauses
 * time and opens the menu.
 */
using UnityEngine;

[System.Serializable]
public class MEATmove25 : MonoBehaviour {

	public UnityEngine.UI.Text cointext;
	public UnityEngine.UI.Text rwdtext;
	public Transform menu;
	public Transform victory;
	public Transform fail;
	public UnityEngine.UI.Text life;
	public UnityEngine.UI.Text score;
	[System.NonSerialized]
	public static int LifeCount;
	[System.NonSerialized]
	public static int ScoreCount;
	public string myname;

	public virtual void Start() {
		this.cointext.text = string.Empty + UnityEngine.PlayerPrefs.GetInt("coin", 0);
		this.rwdtext.text = "0";
		this.myname = this.transform.gameObject.name;
	}

	public virtual void Update() {
		if (this.transform.name.EndsWith("(Clone)")) {
			// deltaTime is 0 while timeScale is 0, so clones freeze once the menu pauses the game.
			this.transform.Translate(UnityEngine.Vector3.back * UnityEngine.Time.deltaTime * 5);
		}
	}

	public virtual void OnTriggerEnter(Collider other) {
		if (other.gameObject.name.EndsWith("DOG")) {
			if (this.transform.name.EndsWith("(Clone)")) {
				if (this.myname.StartsWith("meat_01")) {
					AudioPlayer.goodcall = true;
					// Threshold 19: the twentieth good catch arrives with 19, displays 20, zeroes
					// both tallies and wins.
					if (MEATmove25.ScoreCount < 19) {
						MEATmove25.ScoreCount++;
						UnityEngine.Debug.Log("score:" + MEATmove25.ScoreCount);
						this.score.text = string.Empty + MEATmove25.ScoreCount;
					} else {
						MEATmove25.ScoreCount++;
						this.score.text = string.Empty + MEATmove25.ScoreCount;
						MEATmove25.LifeCount = 0;
						MEATmove25.ScoreCount = 0;
						UnityEngine.Time.timeScale = 0;
						this.menu.gameObject.active = true;
						this.victory.gameObject.active = true;
						// Pays 25 coins only while the saved lvl is below 6, raising it to 6 so
						// replays pay nothing.
						if (UnityEngine.PlayerPrefs.GetInt("lvl", 0) < 6) {
							UnityEngine.PlayerPrefs.SetInt("lvl", 6);
							int c = default(int);
							this.rwdtext.text = "25+";
							c = UnityEngine.PlayerPrefs.GetInt("coin", 0);
							c += 25;
							UnityEngine.PlayerPrefs.SetInt("coin", c);
							this.cointext.text = string.Empty + c;
						}
					}
				}
				if (this.myname.StartsWith("meat_02")) {
					AudioPlayer.badcall = true;
					UnityEngine.Debug.Log("Audcheck");
					// Two bad catches are tolerated; the third shows 3, pauses time, zeroes both
					// tallies and shows fail.
					if (MEATmove25.LifeCount < 2) {
						MEATmove25.LifeCount++;
						UnityEngine.Debug.Log("life:" + MEATmove25.LifeCount);
						this.life.text = string.Empty + MEATmove25.LifeCount;
					} else {
						MEATmove25.LifeCount++;
						this.life.text = string.Empty + MEATmove25.LifeCount;
						UnityEngine.Time.timeScale = 0;
						MEATmove25.LifeCount = 0;
						MEATmove25.ScoreCount = 0;
						this.menu.gameObject.active = true;
						this.fail.gameObject.active = true;
					}
				}
				// Destroyed after either branch, so one clone scores at most once.
				UnityEngine.Object.Destroy(this.gameObject);
			}
		} else if (other.gameObject.name.EndsWith("KILL")) {
			if (this.transform.name.EndsWith("(Clone)")) {
				UnityEngine.Object.Destroy(this.gameObject);
			}
		}
	}

	public virtual void Main() {
	}
}
