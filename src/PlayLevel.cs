using UnityEngine;

public class PlayLevel : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}

    public void OnPlayClick()
	{
		Application.LoadLevel ("levelPage");
	}

    public void OnLevelClick()
    {
        Application.LoadLevel(gameObject.name);
    }

   public void OnSound()
    {
    }

    public void OnLbShowClick()
    {
        print("Show LeaderBoard");
    }

	public void OnMoreapp()
	{
	}
}
