/*
 * Shows a countdown through repeating 60-second phases, each naming the next move. Elapsed seconds
 * grow each frame only while the start flag is set. The start and reset buttons both zero the
 * count and swap which button is visible. Update rebuilds the label, fill and messages from the
 * count every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class CrotaTimer : MonoBehaviour {

	public Text label;
	public Text message;
	public Text ogre;
	public Image rend;
	/// <summary>
	/// Gates whether Update advances seconds.
	/// </summary>
	private bool start;
	private float seconds;
	[SerializeField] private Button StartButton;
	[SerializeField] private Button ResetButton;

	void Start ()
	{
		iPhoneSettings.screenCanDarken = false;

		StartButton.onClick.AddListener(() => StartTimer());
		ResetButton.onClick.AddListener(() => ResetTimer());
	}

	public void StartTimer()
	{
		start = true;
		StartButton.gameObject.SetActive(false);
		ResetButton.gameObject.SetActive(true);
		// Zeroing here makes every start begin at the first phase.
		seconds = 0.0f;
	}

	public void ResetTimer()
	{
		start = false;
		StartButton.gameObject.SetActive(true);
		ResetButton.gameObject.SetActive(false);
		seconds = 0.0f;
	}

	void Update () 
	{
		
		if(start)
			seconds += (1.0f * Time.deltaTime);

		// Exact comparison works because the count is only ever set to exactly zero, and it grows
		// from there.
		if(seconds == 0)
		{
			label.text = "00";
			rend.fillAmount = 0f;
			message.text = "Press Start To Begin";
		}
		else if(seconds < 60)
		{
			// For 75.4 seconds the next branch applies: label 120-75=45, fill 1-44.6/60≈0.26, so
			// each bar fills over its minute.
			label.text = (60-(int)seconds).ToString();
			rend.fillAmount = 1-( Mathf.Abs(seconds - 60)/60);
			message.text = "Until Crota goes Right";
		}
		else if(seconds < 120)
		{
			label.text = (120-(int)seconds).ToString();
			rend.fillAmount = 1-( Mathf.Abs(seconds - 120)/60);
			message.text = "Until Crota goes Middle";
		}
		else if(seconds < 180)
		{
			label.text = (180-(int)seconds).ToString();
			rend.fillAmount = 1-( Mathf.Abs(seconds - 180)/60);
			message.text = "Until Crota goes Left";
		}
		else if(seconds < 240)
		{
			label.text = (240-(int)seconds).ToString();
			rend.fillAmount = 1-( Mathf.Abs(seconds - 240)/60);
			message.text = "Until Crota goes Middle";
		}
		else if(seconds < 300)
		{
			label.text = (300-(int)seconds).ToString();
			rend.fillAmount = 1-( Mathf.Abs(seconds - 300)/60);
			message.text = "Until Crota goes Right";
		}
		else if(seconds < 360)
		{
			label.text = (360-(int)seconds).ToString();
			rend.fillAmount = 1-( Mathf.Abs(seconds - 360)/60);
			message.text = "Until Crota goes Middle";
		}
		else if(seconds < 420)
		{
			label.text = (420-(int)seconds).ToString();
			rend.fillAmount = 1-( Mathf.Abs(seconds - 420)/60);
			message.text = "Until Crota goes Left";
		}
		else if(seconds < 480)
		{
			label.text = (480-(int)seconds).ToString();
			rend.fillAmount = 1-( Mathf.Abs(seconds - 480)/60);
			message.text = "Until Crota goes Middle";
		}
		else if(seconds < 540)
		{
			label.text = (540-(int)seconds).ToString();
			rend.fillAmount = 1-( Mathf.Abs(seconds - 540)/60);
			message.text = "Until Crota Enrage";
		}
		else
		{
			// From 540 seconds on, the display stays full at zero until reset.
			label.text = "0";
			rend.fillAmount = 1f;
			message.text = "Crota Enrage";
		}


		// The warning shows only strictly between 180 and 190 seconds.
		if(seconds > 180f && seconds < 190f)
			ogre.text = "OGRES COMING";
		else
			ogre.text = string.Empty;

	}
}
