/*
 * Runs a twenty-second tap challenge: each tap fills SitBar and plays a stand-up animation, idle
 * time drains the bar, and a full bar before the countdown ends wins. timer is a self-restarting
 * coroutine that ticks CountdownValue once a second and declares failure at zero. Update reads
 * touches and the bar, and sitdown plays the win sequence. The called flags block input once the
 * round is decided.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class bark1 : MonoBehaviour {

	public UnityEngine.UI.Text cointext;
	public UnityEngine.UI.Text rwdtext;
	public Transform fallen;
	public Transform menu;
	public Transform victory;
	public UnityEngine.UI.Text textSce;
	public UnityEngine.UI.Text textSce2;
	public UnityEngine.UI.Image SitBar;
	public Transform pattyPARENT;
	public Transform patty;
	public int Index;
	public int CountdownValue;
	public int intex;
	public bool calledtwo;
	public bool calledOne;
	public bool called3;
	public bool called4;

	public virtual void Start() {
		this.cointext.text = string.Empty + UnityEngine.PlayerPrefs.GetInt("coin", 0);
		this.rwdtext.text = "0";
		UnityEngine.Debug.Log("previous coins =" + UnityEngine.PlayerPrefs.GetInt("coin", 0));
		this.CountdownValue = 20;
		this.patty = this.pattyPARENT.Find("D");
		UnityEngine.Debug.Log("dadas");
		this.patty.GetComponent<UnityEngine.Animation>().CrossFade("Barking");
		this.calledtwo = false;
		this.calledOne = false;
		this.called3 = false;
		this.called4 = false;
		this.SitBar.fillAmount = 0;
		StartCoroutine(this.timer());
		this.textSce2.gameObject.active = true;
		this.textSce.gameObject.active = true;
		this.textSce.text = string.Empty + this.CountdownValue;
		this.textSce2.text = string.Empty + this.CountdownValue;
	}

	public virtual IEnumerator timer() {
		// Checked on entry, so the coroutine started when the count reaches 0 fails at once. The
		// fillAmount test keeps a won round from failing later.
		if (this.CountdownValue == 0 && this.SitBar.fillAmount < 1) {
			this.patty.GetComponent<UnityEngine.Animation>().CrossFade("Idled");
			this.textSce.gameObject.active = false;
			this.textSce2.gameObject.active = false;
			this.menu.gameObject.active = true;
			this.fallen.gameObject.active = true;
			this.calledOne = true;
		}
		yield return new WaitForSeconds(1);
		this.CountdownValue--;
		this.textSce.text = string.Empty + this.CountdownValue;
		this.textSce2.text = string.Empty + this.CountdownValue;
		// Stops after one extra tick: from 20 it reaches 0, then drops to -1 into already hidden
		// texts and ends.
		if (this.CountdownValue >= 0) {
			this.AdvanceCountdown();
		}
	}

	public virtual void AdvanceCountdown() {
		this.next2();
	}

	public virtual void next2() {
		StartCoroutine(this.timer());
	}

	public virtual void Update() {
		if (this.SitBar.fillAmount < 1) {
			if (Input.touchCount > 0) {
				if (Input.GetTouch(0).phase == TouchPhase.Began) {
					// calledOne turns true on failure or win, blocking further taps. Each new
					// touch adds 0.05, so about twenty taps fill an undrained bar.
					if (this.calledOne == false) {
						this.calledOne = false;
						if (this.SitBar.fillAmount < 1) {
							this.SitBar.fillAmount = this.SitBar.fillAmount + 0.05f;
						}
						this.StandUp();
					}
				}
			}
			if (Input.touchCount == 0) {
				if (this.calledtwo == false) {
					this.calledtwo = false;
					// Drains 0.01 per frame, only while the stand-up or eating animation is
					// playing, so the drain rate depends on frame rate.
					if (this.patty.GetComponent<UnityEngine.Animation>().IsPlaying("Stund Up") || this.patty.GetComponent<UnityEngine.Animation>().IsPlaying("Eating")) {
						if (this.SitBar.fillAmount > 0) {
							this.SitBar.fillAmount = this.SitBar.fillAmount - 0.01f;
						}
						this.Eat();
					}
				}
			}
		} else if (this.called4 == false) {
			// called4 makes the win branch run once, even though the bar stays full on every later
			// frame.
			this.called4 = true;
			this.calledtwo = true;
			this.calledOne = true;
			StartCoroutine(this.sitdown());
		}
	}

	public virtual void StandUp() {
		this.patty.GetComponent<UnityEngine.Animation>().CrossFade("Stund Up");
	}

	public virtual void Eat() {
		this.patty.GetComponent<UnityEngine.Animation>().CrossFade("Eating");
	}

	public virtual IEnumerator sitdown() {
		this.textSce.gameObject.active = false;
		this.textSce2.gameObject.active = false;
		// intex keeps the seconds left at the moment of winning.
		this.intex = this.CountdownValue;
		this.patty.GetComponent<UnityEngine.Animation>().CrossFade("Lie Down");
		yield return new WaitForSeconds(1.55f);
		this.patty.GetComponent<UnityEngine.Animation>().Stop();
		this.menu.gameObject.active = true;
		this.victory.gameObject.active = true;
		// 25 coins are paid only on the first win here, while saved lvl is below 2; e.g. coin 0
		// becomes 25.
		if (UnityEngine.PlayerPrefs.GetInt("lvl", 0) < 2) {
			UnityEngine.PlayerPrefs.SetInt("lvl", 2);
			this.rwdtext.text = "25+";
			int cns = default(int);
			cns = UnityEngine.PlayerPrefs.GetInt("coin", 0);
			cns += 25;
			UnityEngine.PlayerPrefs.SetInt("coin", cns);
			this.cointext.text = string.Empty + cns;
		}
	}

	public virtual void Main() {
	}
}
