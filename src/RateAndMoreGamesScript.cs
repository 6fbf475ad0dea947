/*
 * Opens a rating or more-games page chosen by the runtime platform and by inspector store flags.
 * For builds that are not Google builds, CID and PID are added to a portal query string. Start may
 * replace CID before either click handler reads it.
 */
using UnityEngine;

public class RateAndMoreGamesScript : MonoBehaviour {

	public string  androidMoreGamesUrl;
    public string  iosMoreGamesUrl;
    public string windowsMoreGAmesUrl;
    public int CID;
    public int PID;
    public bool isGoogle;
    public bool isAmazon;
    public bool isSamsung;

    // Use this for initialization
    void Start()
    {        
        if (isAmazon)
        {
            // This replaces whatever CID was set in the inspector, and the inspector value stands
            // when neither flag is set.
            CID = 10004;
        }

        // Checked after isAmazon, so when both flags are set CID ends as 10005.
        if (isSamsung)
        {
            CID = 10005;
        }
        
    }

    public void onRateItClick()
    {
		// The platform checks are separate ifs, but the platforms exclude each other, so at most
		// one page opens per click.
		if (Application.platform == RuntimePlatform.Android)
        {
            if (isGoogle)
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=" + Application.bundleIdentifier);
            }
            else
            {
                // CID and PID are joined into the query; e.g. with isAmazon set and PID 7 the
                // values are 10004 and 7.
                Application.OpenURL("http://www.games-portal.example/wap/index.aspx?Cid=" + CID + "&Appid=" +PID+"");
            }
        }
		// The Windows standalone player follows the same choice as Android.
		if (Application.platform == RuntimePlatform.WindowsPlayer)
		{
			if (isGoogle)
			{
				Application.OpenURL("https://play.google.com/store/apps/details?id=" + Application.bundleIdentifier);
			}
			else
			{
				Application.OpenURL("http://www.games-portal.example/wap/index.aspx?Cid=" + CID + "&Appid=" +PID+"");
			}
		}

        if(Application.platform == RuntimePlatform.WSAPlayerARM||
                      Application.platform == RuntimePlatform.WSAPlayerX64||
                      Application.platform == RuntimePlatform.WSAPlayerX86)
        {       
           
            Application.OpenURL("https://www.microsoft.com/library/errorpages/smarterror.aspx?correlationId=o8ubPlKh%2bUOxrPvZ.0.0");
        }
		if (Application.platform == RuntimePlatform.IPhonePlayer)
        {       
            
            Application.OpenURL("");
        }
    }

    public void onMoreGamesClick()
    {
		if (Application.platform == RuntimePlatform.Android)
        {
            // Unlike rating, Android ignores the store flags here and always uses the inspector
            // URL.
            Application.OpenURL(androidMoreGamesUrl);
        }
		if (Application.platform == RuntimePlatform.WindowsPlayer)
		{
			if (isGoogle)
			{
				Application.OpenURL(androidMoreGamesUrl);
			}
			else
			{
				// CID is appended directly to the developer id value with no separator.
				Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio+Games"+CID+"");
			}
		}

		if(Application.platform == RuntimePlatform.WSAPlayerARM||
			Application.platform == RuntimePlatform.WSAPlayerX64||
			Application.platform == RuntimePlatform.WSAPlayerX86)
			{       

				Application.OpenURL(windowsMoreGAmesUrl);
	        }


        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {       
            
            Application.OpenURL(iosMoreGamesUrl);
        }
    }
}
