/// <summary>
/// Runs a 90-second level that ends either in a loss when the countdown runs out or in a win when
/// this object touches one whose name starts with "kennel". timer shows the remaining seconds and
/// counts down by one. It then starts WaitOneSecond, which waits a second and re-enters timer
/// through ResumeCountdown, so the countdown keeps scheduling itself. Both endings first check
/// whether menu is already active, so whichever ending comes first takes effect and the later one
/// changes nothing. Each ending shows its own panel, hides the play UI, sets the static isGameOver
/// flag and stops the Animation on the child "D".
/// </summary>
[System.Serializable]
public class LevelSixteenController : UnityEngine.MonoBehaviour
{
	public UnityEngine.UI.Text cointext;
	public UnityEngine.UI.Text rwdtext;
	public UnityEngine.Transform foot;
	public UnityEngine.Transform foot2;
	public UnityEngine.Transform patty;
	/// <summary>
	/// Static and not serialized, so one flag is shared by every instance and is never saved with
	/// the scene; Start clears it.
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
	public LevelSixteenController()
	{
	}
	public virtual void Start()
	{
		// Shows the saved coin balance, or 0 when the "coin" key has never been written.
		this.cointext.text = string.Empty + UnityEngine.PlayerPrefs.GetInt("coin", 0);
		this.rwdtext.text = "0";
		LevelSixteenController.isGameOver = false;
		((UnityEngine.Component)this.map).gameObject.active = true;
		((UnityEngine.Component)this.timerText).gameObject.active = true;
		((UnityEngine.Component)this.buttons).gameObject.active = true;
		// Starting at 90, the text shows 90 down to 1, and the loss fires one second after "1" is
		// shown, 90 seconds after Start.
		this.secondsLeft = 90;
		this.timer();
	}
	public virtual void timer()
	{
		if (this.secondsLeft > 0)
		{
			this.timerText.text = string.Empty + this.secondsLeft;
			this.secondsLeft--;
			// Only one wait is pending at a time, because the next coroutine starts only after the
			// previous wait has ended.
			this.StartCoroutine_Auto(this.WaitOneSecond());
		}
		else
		{
			// After a win menu is already active, so a timeout reached later does nothing.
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
		if (((UnityEngine.Object)((UnityEngine.Component)other).gameObject).name.StartsWith("kennel"))
		{
			if (!((UnityEngine.Component)this.menu).gameObject.active)
			{
				((UnityEngine.Component)this.menu).gameObject.active = true;
				((UnityEngine.Component)this.victory).gameObject.active = true;
				// The reward is paid only once: with lvl 16 and 40 coins saved, this stores lvl 17
				// and 65 coins; on a replay with lvl 17 or higher nothing is paid and rwdtext
				// keeps "0".
				if (UnityEngine.PlayerPrefs.GetInt("lvl", 0) < 17)
				{
					UnityEngine.PlayerPrefs.SetInt("lvl", 17);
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
