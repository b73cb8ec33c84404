/// <summary>
/// Pause button. It opens the pause menu only when neither the menu nor time is active. Otherwise
/// it briefly shows the dialogue.
/// </summary>
[System.Serializable]
public class pauseMENU : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform menu;
	public UnityEngine.Transform time;
	public UnityEngine.Transform pauseMenu;
	public UnityEngine.Transform dialogue;
	public pauseMENU()
	{
	}
	public virtual void Start()
	{
	}
	public virtual void pause()
	{
		if (!this.menu.gameObject.active && !this.time.gameObject.active)
		{
			this.menu.gameObject.active = true;
			this.pauseMenu.gameObject.active = true;
			// Freezes scaled time, which also stops the level countdown until timeScale is
			// restored elsewhere.
			UnityEngine.Time.timeScale = 0f;
		}
		else
		{
			this.dialogue.gameObject.active = true;
			// The timer runs in unscaled time, so the dialogue hides after 1 s even at timeScale 0.
			this.StartCoroutine_Auto(this.timer());
		}
	}
	public virtual System.Collections.IEnumerator timer()
	{
		yield return new UnityEngine.WaitForSecondsRealtime(1);
		this.dialogue.gameObject.active = false;
	}
}
