/*
 * Drives the full-screen story cards. Start shows the first intro over the backdrop, each key
 * press in Update moves to the next card or hides the current one, and the makeNight, makeDay and
 * youWin events raise a card again. The current and showUp fields are shared between the input
 * path and the event handlers, so a card raised by an event is the one the next key press hides.
 */
using UnityEngine;

public class CutScreen : MonoBehaviour {

	public GameObject Intro1;
	public GameObject Intro2;
	public GameObject Intro3;
	public GameObject GoodNight;
	public GameObject GoodMorning;
	public GameObject YouWin;
	public GameObject backdrop;

	private GameObject current;

	/// <summary>
	/// showUp lets key presses through, and gameOver blocks them once youWin fires, so the win card
	/// stays up.
	/// </summary>
	bool showUp;
	bool beginning;
	bool gameOver;

	bool beginning2;
	bool firstDay;

	// Use this for initialization
	void Start () {
		showUp = true;
		beginning = true;
		beginning2 = false;
		EventManager.StartListening("makeNight", toNight);
		EventManager.StartListening("makeDay", toDay);
		EventManager.StartListening("youWin", win);
		
		gameOver = false;
		firstDay = false;

		Intro1.SetActive(true);
		current = Intro1;
		Intro2.SetActive(false);
		Intro3.SetActive(false);
		GoodNight.SetActive(false);
		GoodMorning.SetActive(false);
		YouWin.SetActive(false);
		backdrop.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
		if (showUp && !gameOver && Input.anyKeyDown) 
		{
			if (beginning)
			{
				if (beginning2)
				{
					Intro3.SetActive(true);
					Intro2.SetActive(false);
					 
					beginning = false;
					beginning2 = false;
					current = Intro3;

					// Marks that the next key press should swap Intro3 for the morning card.
					firstDay = true;
				}
				else
				{
					Intro2.SetActive(true);
					Intro1.SetActive(false);
					
					beginning2 = true;
				}
			}
			else if (firstDay)
			{
				current.SetActive(false);
				firstDay = false;
				toDay();
			}
			else
			{
				current.SetActive(false);
				backdrop.SetActive(false);
				showUp = false;
			}
		}
	}

	void toNight ()
	{
		current = GoodNight;
		GoodNight.SetActive(true);
		backdrop.SetActive(true);
		showUp = true;
	}

	void toDay ()
	{
		current = GoodMorning;
		GoodMorning.SetActive(true);
		backdrop.SetActive(true);
		showUp = true;
	}

	void win ()
	{
		showUp = true;
		gameOver = true;

		backdrop.SetActive(true);
		YouWin.SetActive(true);
	}
}
