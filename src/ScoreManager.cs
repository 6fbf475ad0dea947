/*
 * Mirrors saved counts onto 3D text labels every frame, and enables each of four buttons only
 * while its matching count is above zero. The four counts are read from PlayerPrefs once in Start,
 * while the coin total is reread every frame. Coin changes saved elsewhere therefore appear at
 * once, but the stored counts are only picked up when Start runs.
 */
using UnityEngine;
public class ScoreManager : MonoBehaviour {
	public Texture BackgroundTexture;

	public int Scores;
	public int coin;
	public int notiCoin;
	public int notiCoin1;
	public int notiCoin2;
	public int notiCoin3;
    public GameObject button1;
	public GameObject button2;
	public GameObject button3;
	public GameObject button4;
	public 	TextMesh TextMesh;
	public TextMesh CoinText;
	public TextMesh notiCoinText;
    public TextMesh notiCoinText1;
	public TextMesh notiCoinText2;
	public TextMesh notiCoinText3;
	public TextMesh levelMesh;
	public TextMesh levelFail;
    TextMesh coinS;
	void Start() {
		// A missing key reads as 0, which leaves the matching button disabled.
		notiCoin =PlayerPrefs.GetInt ("notiCount");
		notiCoin1 = PlayerPrefs.GetInt ("notiCount1");
		notiCoin2 = PlayerPrefs.GetInt ("notiCount2");
		notiCoin3 = PlayerPrefs.GetInt ("notiCount3");
	}
	void Update () {
		coin = PlayerPrefs.GetInt ("CoinScore");
		TextMesh.text= Scores.ToString();
		CoinText.text = coin.ToString();
		levelMesh.text = coin.ToString();
		levelFail.text =coin.ToString();
		notiCoinText.text = notiCoin.ToString();
		notiCoinText1.text = notiCoin1.ToString();
		notiCoinText2.text = notiCoin2.ToString();
		notiCoinText3.text = notiCoin3.ToString();
		// Counts map to buttons by position: notiCoin to button1 through notiCoin3 to button4.
		if(notiCoin >0){
			button1.GetComponent<UIButton>().isEnabled = true;
		}else{
			button1.GetComponent<UIButton>().isEnabled = false;
		}
		if(notiCoin1 >0){
			button2.GetComponent<UIButton>().isEnabled = true;
		}else{
			button2.GetComponent<UIButton>().isEnabled = false;
		}
		if(notiCoin2 >0){
			button3.GetComponent<UIButton>().isEnabled = true;
		}else{
			button3.GetComponent<UIButton>().isEnabled = false;
		}
		if(notiCoin3 >0){
			button4.GetComponent<UIButton>().isEnabled = true;
		}else{
			button4.GetComponent<UIButton>().isEnabled = false;
		}

    }
}
