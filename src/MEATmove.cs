/*
 * Drives spawned meat clones along their local back axis and scores them when they touch an object
 * whose name ends in DOG. Good meat raises a shared score and requests AudioPlayer's good sound;
 * bad meat raises a shared life counter and requests the bad sound. The ninth good catch pauses
 * time and shows victory, the third bad one shows failure.
 */
using UnityEngine;

[System.Serializable]
public class MEATmove : MonoBehaviour {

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
		// Only Instantiate copies carry the (Clone) suffix, so the template objects stay put and
		// never score.
		if (this.transform.name.EndsWith("(Clone)")) {
			this.transform.Translate(UnityEngine.Vector3.back * UnityEngine.Time.deltaTime * 5);
		}
	}

	public virtual void OnTriggerEnter(Collider other) {
		if (other.gameObject.name.EndsWith("DOG")) {
			if (this.transform.name.EndsWith("(Clone)")) {
				if (this.myname.StartsWith("meat_01")) {
					AudioPlayer.goodcall = true;
					// Threshold 8: catches one to eight just count. The ninth arrives here with 8,
					// shows 9, resets both tallies and wins.
					if (MEATmove.ScoreCount < 8) {
						MEATmove.ScoreCount++;
						UnityEngine.Debug.Log("score:" + MEATmove.ScoreCount);
						this.score.text = string.Empty + MEATmove.ScoreCount;
					} else {
						MEATmove.ScoreCount++;
						this.score.text = string.Empty + MEATmove.ScoreCount;
						MEATmove.LifeCount = 0;
						MEATmove.ScoreCount = 0;
						UnityEngine.Time.timeScale = 0;
						this.menu.gameObject.active = true;
						this.victory.gameObject.active = true;
						// The 25-coin reward is paid only once. The first win lifts the saved lvl
						// to 6 (e.g. coin 40 becomes 65), and later wins find lvl already at 6.
						if (UnityEngine.PlayerPrefs.GetInt("lvl", 0) < 6) {
							UnityEngine.PlayerPrefs.SetInt("lvl", 6);
							int cnt = default(int);
							this.rwdtext.text = "25+";
							cnt = UnityEngine.PlayerPrefs.GetInt("coin", 0);
							cnt += 25;
							UnityEngine.PlayerPrefs.SetInt("coin", cnt);
							this.cointext.text = string.Empty + cnt;
						}
					}
				}
				if (this.myname.StartsWith("meat_02")) {
					AudioPlayer.badcall = true;
					UnityEngine.Debug.Log("Audcheck");
					if (MEATmove.LifeCount < 2) {
						MEATmove.LifeCount++;
						UnityEngine.Debug.Log("life:" + MEATmove.LifeCount);
						this.life.text = string.Empty + MEATmove.LifeCount;
					} else {
						MEATmove.LifeCount++;
						this.life.text = string.Empty + MEATmove.LifeCount;
						UnityEngine.Time.timeScale = 0;
						MEATmove.LifeCount = 0;
						MEATmove.ScoreCount = 0;
						this.menu.gameObject.active = true;
						this.fail.gameObject.active = true;
					}
				}
				UnityEngine.Object.Destroy(this.gameObject);
			}
		} else if (other.gameObject.name.EndsWith("KILL")) {
			// A KILL contact discards the clone without touching either tally.
			if (this.transform.name.EndsWith("(Clone)")) {
				UnityEngine.Object.Destroy(this.gameObject);
			}
		}
	}

	public virtual void Main() {
	}
}
