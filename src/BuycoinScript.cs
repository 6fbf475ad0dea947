/*
 * Sells four items priced at 100, 500, 300 and 200 coins from a balance stored in PlayerPrefs
 * under "CoinScore". Every frame, Update enables each buy button only when the balance covers that
 * item's price. Each click handler re-checks the balance, subtracts the price, adds one to that
 * item's own PlayerPrefs counter and copies the new count into the ScoreManager on the object
 * tagged "GlobalManager", which also sets that manager's matching label.
 */
using UnityEngine;

public class BuycoinScript : MonoBehaviour 
{
	void Start () {
	
	}
	/// <summary>
	/// Each button has its own threshold. For example, a balance of 250 enables buyCoin (100) and
	/// buyCoin4 (200) but disables buyCoin2 (500) and buyCoin3 (300).
	/// </summary>
	void Update()
	{
		if (PlayerPrefs.GetInt("CoinScore") < 100) {
			buyCoin.GetComponent<UIButton> ().isEnabled = false;
		}
		else{
			buyCoin.GetComponent<UIButton>().isEnabled = true;
		}
		
		if (PlayerPrefs.GetInt("CoinScore") < 500) {
			buyCoin2.GetComponent<UIButton> ().isEnabled = false;
		}
		else{
			buyCoin2.GetComponent<UIButton>().isEnabled = true;
		}
		
		if (PlayerPrefs.GetInt("CoinScore") < 300) {
			buyCoin3.GetComponent<UIButton> ().isEnabled = false;
		}
		else{
			buyCoin3.GetComponent<UIButton>().isEnabled = true;
		}
		
		if (PlayerPrefs.GetInt("CoinScore") < 200) {
			buyCoin4.GetComponent<UIButton> ().isEnabled = false;
		}
		else{
			buyCoin4.GetComponent<UIButton>().isEnabled = true;
		}
	}
	
	public void OnclickBuyPause()
	{

		// PlayerPrefs.GetInt returns 0 for a missing key, so a player with no saved balance falls
		// into the else branch.
		int coinScore = PlayerPrefs.GetInt ("CoinScore");
		int notiCount = PlayerPrefs.GetInt ("notiCount");
					if (coinScore >= 100) 
					{
									
							buyCoin.GetComponent<UIButton>().isEnabled = true;
							// For example, a balance of 350 becomes 250, which is saved below.
							int newcoin = coinScore - 100;
							
							PlayerPrefs.SetInt ("notiCount", PlayerPrefs.GetInt ("notiCount") + 1);
							// notiCount was read before the increment above, so notiCount + 1
							// matches the stored counter. The assignment's value sets both the
							// field and the label text.
							GameObject.FindGameObjectWithTag ("GlobalManager").GetComponent<ScoreManager> ().notiCoinText.text = (GameObject.FindGameObjectWithTag ("GlobalManager").GetComponent<ScoreManager> ().notiCoin = notiCount + 1).ToString();	
						
							PlayerPrefs.SetInt ("CoinScore", newcoin);
					} 
		
			else {
				// The button is disabled at once here, rather than waiting for the next Update.
				buyCoin.GetComponent<UIButton> ().isEnabled = false;
			}
	}
	
	public void OnClickBuyBack()
	{

		int notiCount1 = PlayerPrefs.GetInt ("notiCount1");
		int coinScore = PlayerPrefs.GetInt ("CoinScore");
		
					if (coinScore >= 500)
				{
					
							buyCoin2.GetComponent<UIButton>().isEnabled = true;
							int newcoin = coinScore - 500;
							PlayerPrefs.SetInt ("notiCount1", PlayerPrefs.GetInt ("notiCount1")+1);
							GameObject.FindGameObjectWithTag ("GlobalManager").GetComponent<ScoreManager> ().notiCoinText1.text = (GameObject.FindGameObjectWithTag ("GlobalManager").GetComponent<ScoreManager> ().notiCoin1 = notiCount1+1).ToString();
							PlayerPrefs.SetInt ("CoinScore", newcoin);
					
				}
		
					else {
						buyCoin2.GetComponent<UIButton> ().isEnabled = false;
					}
	}
	
	public void OnClickBuyBomb()
	{

		int notiCount2 = PlayerPrefs.GetInt ("notiCount2");
		int coinScore = PlayerPrefs.GetInt ("CoinScore");
		
		
					if (coinScore >= 300)
				{
					
							buyCoin3.GetComponent<UIButton>().isEnabled = true;
							int newcoin = coinScore - 300;
							PlayerPrefs.SetInt ("notiCount2", PlayerPrefs.GetInt ("notiCount2")+1);
							GameObject.FindGameObjectWithTag ("GlobalManager").GetComponent<ScoreManager> ().notiCoinText2.text = (GameObject.FindGameObjectWithTag ("GlobalManager").GetComponent<ScoreManager> ().notiCoin2 = notiCount2+1).ToString();
							PlayerPrefs.SetInt ("CoinScore", newcoin);
					
				}
					else {
						buyCoin3.GetComponent<UIButton> ().isEnabled = false;
					}
	}
	
	public void OnClickByMagnate()
	{

		int notiCount3 = PlayerPrefs.GetInt ("notiCount3");
		int coinScore = PlayerPrefs.GetInt ("CoinScore");
		
		
					if (coinScore >= 200)
				{
					
							buyCoin4.GetComponent<UIButton>().isEnabled = true;
							int newcoin = coinScore - 200;
							// Unlike the other handlers, this one saves the balance before the
							// counter. The two keys are separate, so the result is the same.
							PlayerPrefs.SetInt ("CoinScore", newcoin);
							PlayerPrefs.SetInt ("notiCount3", PlayerPrefs.GetInt ("notiCount3")+1);		
							GameObject.FindGameObjectWithTag ("GlobalManager").GetComponent<ScoreManager> ().notiCoinText3.text = (GameObject.FindGameObjectWithTag ("GlobalManager").GetComponent<ScoreManager> ().notiCoin3 = notiCount3+1).ToString();
					
				}
		
					else {
						buyCoin4.GetComponent<UIButton> ().isEnabled = false;
					}
	}
	

	
	/// <summary>
	/// Every access calls GetComponent&lt;UIButton&gt;() on these objects, so each must carry a
	/// UIButton. buyCoin through buyCoin4 pair with the 100, 500, 300 and 200 prices.
	/// </summary>
	public GameObject buyCoin;
	public GameObject buyCoin2;
	public GameObject buyCoin3;
	public GameObject buyCoin4;
	
	int count = 0;
}
