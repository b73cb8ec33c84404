/// <summary>
/// Runs a 90-second level whose win unlocks level value 37. It uses the same self-rescheduling
/// countdown as the level sixteen controller: timer shows the seconds and counts down, and
/// WaitOneSecond calls back through ResumeCountdown after one second. Running out of time shows the
/// fallen panel. A trigger with an object named "kennel…" shows the victory panel and, on the first
/// clear, stores the new level and adds 25 coins. Whichever ending fires first activates menu,
/// which blocks the other one.
/// </summary>
[System.Serializable]
public class LevelThirtySixController : UnityEngine.MonoBehaviour
{
	public UnityEngine.UI.Text cointext;
	public UnityEngine.UI.Text rwdtext;
	public UnityEngine.Transform foot;
	public UnityEngine.Transform foot2;
	public UnityEngine.Transform patty;
	/// <summary>
	/// Left unused: this level sets LevelSixteenController.isGameOver, the flag that button16 reads.
	/// </summary>
	[System.NonSerialized]
	public static bool isGameOver;
	public UnityEngine.Transform menu;
	public UnityEngine.Transform fallen;
	public UnityEngine.Transform victory;
	public UnityEngine.UI.Text timerText;
	public UnityEngine.Transform map;
	public UnityEngine.Transform buttons;
	public int secondsLeft;
	public LevelThirtySixController()
	{
	}
	public virtual void Start()
	{
		// The balance comes from the saved "coin" key, or 0 if none exists, so it matches what the
		// win branch adds to later.
		this.cointext.text = string.Empty + UnityEngine.PlayerPrefs.GetInt("coin", 0);
		this.rwdtext.text = "0";
		LevelSixteenController.isGameOver = false;
		((UnityEngine.Component)this.map).gameObject.active = true;
		((UnityEngine.Component)this.timerText).gameObject.active = true;
		((UnityEngine.Component)this.buttons).gameObject.active = true;
		// Start overwrites any inspector value, so every run begins at 90 seconds.
		this.secondsLeft = 90;
		// Called directly rather than through a coroutine, so "90" appears at once and the first
		// one-second wait begins right away.
		this.timer();
	}
	public virtual void timer()
	{
		// Once the count reaches 0 the else branch runs, and no further coroutine is started, so
		// the countdown stops here.
		if (this.secondsLeft > 0)
		{
			this.timerText.text = string.Empty + this.secondsLeft;
			this.secondsLeft--;
			this.StartCoroutine_Auto(this.WaitOneSecond());
		}
		else
		{
			// A win has already activated menu, so a timeout reached after it does nothing.
			if (!((UnityEngine.Component)this.menu).gameObject.active)
			{
				((UnityEngine.Component)this.menu).gameObject.active = true;
				((UnityEngine.Component)this.fallen).gameObject.active = true;
				((UnityEngine.Component)this.map).gameObject.active = false;
				((UnityEngine.Component)this.timerText).gameObject.active = false;
				((UnityEngine.Component)this.buttons).gameObject.active = false;
				LevelSixteenController.isGameOver = true;
				this.patty = ((UnityEngine.Component)this).transform.Find("D");
				((UnityEngine.Animation)((UnityEngine.Component)this.patty).GetComponent(typeof(UnityEngine.Animation))).Stop();
				((UnityEngine.Component)this.foot).gameObject.active = false;
				((UnityEngine.Component)this.foot2).gameObject.active = false;
			}
			return;
		}
	}
	public virtual System.Collections.IEnumerator WaitOneSecond()
	{
		yield return new UnityEngine.WaitForSeconds((float)1);
		this.ResumeCountdown();
	}
	public virtual void ResumeCountdown()
	{
		this.timer();
	}
	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		// Only the name prefix is checked, so any object such as "kennel (1)" also counts as
		// reaching the goal.
		if (((UnityEngine.Object)((UnityEngine.Component)other).gameObject).name.StartsWith("kennel"))
		{
			if (!((UnityEngine.Component)this.menu).gameObject.active)
			{
				((UnityEngine.Component)this.menu).gameObject.active = true;
				((UnityEngine.Component)this.victory).gameObject.active = true;
				// Example: with lvl 36 and 10 coins saved, this stores lvl 37 and 35 coins and
				// shows "25+". With lvl 37 or higher saved, the win still shows but pays nothing.
				if (UnityEngine.PlayerPrefs.GetInt("lvl", 0) < 37)
				{
					UnityEngine.PlayerPrefs.SetInt("lvl", 37);
					int num = default(int);
					this.rwdtext.text = "25+";
					num = UnityEngine.PlayerPrefs.GetInt("coin", 0);
					num += 25;
					UnityEngine.PlayerPrefs.SetInt("coin", num);
					this.cointext.text = string.Empty + num;
				}
				((UnityEngine.Component)this.map).gameObject.active = false;
				((UnityEngine.Component)this.timerText).gameObject.active = false;
				((UnityEngine.Component)this.buttons).gameObject.active = false;
				LevelSixteenController.isGameOver = true;
				this.patty = ((UnityEngine.Component)this).transform.Find("D");
				((UnityEngine.Animation)((UnityEngine.Component)this.patty).GetComponent(typeof(UnityEngine.Animation))).Stop();
				((UnityEngine.Component)this.foot).gameObject.active = false;
				((UnityEngine.Component)this.foot2).gameObject.active = false;
			}
			return;
		}
	}
}
