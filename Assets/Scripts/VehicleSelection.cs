using UnityEngine;
using UnityEngine.UI;

public class VehicleSelection : MonoBehaviour
	{

		public GameObject[] GOList;
		private int _currentID = 0;

		public Text pricetruck;
		public Text BuyMsg;
		public Transform GOLocationSpot;
		public float score1;
		public GameObject buy_btn;
		public GameObject next_btn;

		public int count;
		public Text money;
		private float pocketMoney;
		public int priceYellow = 500;
		public int priceorange = 700;

		void Start ()
		{

			PlayerPrefs.SetInt ("animals", 0);
		if (PlayerPrefs.GetInt ("PocketMoney") == 0) {
			PlayerPrefs.SetInt ("PocketMoney", 100);
		}



			if (GOLocationSpot == null) {
				GOLocationSpot = transform;
			}

			// Hide all player options at start, then show the current one.
			foreach (var player in GOList) {
				player.transform.position = GOLocationSpot.position;
				player.SetActive (false);
			}
			ShowID (0);
		}

	public void ButtonBack()
	{
		Application.LoadLevel ("UIMainMenu");
	}

	public void buy()
	{
		if (PlayerPrefs.GetInt ("animals") == 1 && PlayerPrefs.GetInt ("TruckBuyStatus1") != 1) {

			if (PlayerPrefs.GetInt ("PocketMoney") >= priceYellow) {
				PlayerPrefs.SetInt ("TruckBuyStatus1", 1);     //buy key is 1. means yellow truck is brought
				PlayerPrefs.SetInt ("PocketMoney", PlayerPrefs.GetInt ("PocketMoney") - priceYellow);
				buy_btn.SetActive (false);
				next_btn.SetActive (true);
			} else {
				BuyMsg.text = "You can not buy this Elephent";
			}
		} else if (PlayerPrefs.GetInt ("animals") == 2 && PlayerPrefs.GetInt ("TruckBuyStatus2") != 2) {

			if (PlayerPrefs.GetInt ("PocketMoney") >= priceorange) {
				PlayerPrefs.SetInt ("PocketMoney", PlayerPrefs.GetInt ("PocketMoney") - priceorange);
				PlayerPrefs.SetInt ("TruckBuyStatus2", 2);       //buy key is 2. means orange truck is brought
				buy_btn.SetActive (false);
				next_btn.SetActive (true);
			} else {
				BuyMsg.text = "You can not buy this Elephent";
			}
		}
	}

	public void ButtonNext()
	{
		Application.LoadLevel ("UILevelSelection");
	}

	void Update()
	{

		if (Input.GetKeyDown (KeyCode.RightArrow))
		{
			ShowNext();
		}

		if (Input.GetKeyDown (KeyCode.LeftArrow)) {
			ShowPrevious();
		}

	
		if (PlayerPrefs.GetInt ("animals") == 1 && PlayerPrefs.GetInt ("TruckBuyStatus1") != 1) {
			buy_btn.SetActive (true);
			next_btn.SetActive (false);
			pricetruck.text = "500 Coins";
		} else if (PlayerPrefs.GetInt ("animals") == 2 && PlayerPrefs.GetInt ("TruckBuyStatus2") != 2) {

			buy_btn.SetActive (true);
			next_btn.SetActive (false);
			pricetruck.text = "700 Coins";
		} else {
			buy_btn.SetActive (false);
			next_btn.SetActive (true);
			pricetruck.text = "Free";
			BuyMsg.text = "";
		
		
			pocketMoney = PlayerPrefs.GetInt ("PocketMoney");
			money.text = "Earned Money= " + pocketMoney.ToString () + " Coins";
		}

	}



	// Called when need to show next car.
	public void ShowNext ()
	{
		ShowID(_currentID + 1);
	}

	// Called when need to show previous car.
	public void ShowPrevious ()
	{
		ShowID(_currentID - 1);
	}

	// Called to show specific car.
	private void ShowID (int ID)
	{
		// If we need to show next of last we will need to show the
		// first one.
		if (ID == GOList.Length) {
			ID = 0;
		}

		// This is the negative case we show last along the arrow.
		if (ID <= -1) {
			ID = GOList.Length - 1;
		}

		// Hiding the current model.
		GOList [_currentID].SetActive (false);
		_currentID = ID;

		// Showing new model.
		GOList [_currentID].SetActive (true);

		PlayerPrefs.SetInt ("animals", _currentID);
	}




	}
