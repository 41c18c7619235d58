using UnityEngine;
using UnityEngine.UI;
using System;

//for connection
public class KongregateAPIcalls : MonoBehaviour {
	/// <summary>
	/// Set once by the first Connect call; later instances leave it pointing at the first one.
	/// </summary>
	public static KongregateAPIcalls Instance { get; private set; }
	/// <summary>
	/// Static, so it stays true for the whole session once the portal has answered; it is never
	/// reset here.
	/// </summary>
	public static bool bConnected { get; private set; }
	public static int iUserId { get; private set; }
	public string sUsername;
	public static string sGameAuthToken { get; private set; }
    public Text tDebugK;

	// Use this for initialization
	void Start () {
		
	}
	
	//Connect() to kongregate's  API. Call during Awake() for your master/first-scene object.
	//--------The next line is important---------//
	//DO NOT change this because it is taken care of for you within Kongregate's test page.
	public void Connect()
	{
		sUsername = "trying to connect";
		UnityEngine.Debug.Log ("sUsername = " + sUsername);
		UnityEngine.Debug.Log ("Instance = " + Instance);
		// Only the first caller becomes Instance and starts the connection; later calls just log
		// the username lines.
		if(Instance == null)
		{
			Instance = this;
			Connect(this);
		}
	}
	
//Connect() and pass in reference to self. Call during Awake() if this is not your first-scene object.
	//--------The next line is important---------//
	//DO NOT change this because it is taken care of for you within Kongregate's test page.
	public void Connect(KongregateAPIcalls APIInstance)
	{	
		if (APIInstance == null)
		{
			UnityEngine.Debug.Log ("Attempting to connect with a null KongregateAPI instance.");
			sUsername = "null KongregateAP";
			UnityEngine.Debug.Log ("sUsername = " + sUsername);
			return;
		}
		if (Instance == null)
			Instance = APIInstance;
		
		
		// The JavaScript side is asked to load the API only while not yet connected, so repeated
		// calls send no second request.
		if (!bConnected)
		{
			sUsername = "get user info";
			UnityEngine.Debug.Log ("sUsername = " + sUsername);
			// The page calls back OnKongregateAPILoaded on the GameObject with this name, so
			// renaming the object at runtime would lose the reply.
			Application.ExternalEval(
				"if(typeof(kongregateUnitySupport) != 'undefined') {" +
					"kongregateUnitySupport.initAPI('" + Instance.gameObject.name + "', 'OnKongregateAPILoaded');" +
				"}");
		}
        else
        {
            UnityEngine.Debug.Log("You are attempting to connect to Kongregate's API multiple times. You only need to connect once.");
        }

	}

	 //Submit to a Kongregate statistic by name with an integer value
    //STATISTICS MUST BE ENABLED IN KONGREGATE'S in-browser test page in order to work: http://www.kongregate.com/games/YOURUSERNAME/YOURGAME?kongregate_game_version=21
     //--------The next line is important---------//
	//ExternalCall kongregate.stats.submit
    public void Submit(string statisticName, int value)
    {
        // Submitting before the callback has set bConnected is dropped, not queued.
        if (bConnected)
            Application.ExternalCall("kongregate.stats.submit", statisticName, value);
        else
        { 
            UnityEngine.Debug.Log("You are attempting to submit a statistic without being connected to Kongregate's API. Connect first, then submit.");
            // Appends with no separator, so repeated failures run together in one line.
            tDebugK.text = tDebugK.text + "You are attempting to submit a statistic without being connected to Kongregate's API. Connect first, then submit.";
        }
    }
	
	//pretty much useless, but this is what the tut says to do...
    public void CallBack(string statisticName, int value)
    {
        if (bConnected)
                    {}
        else
        {
            UnityEngine.Debug.Log ("You are attempting to get a statistic without being connected to Kongregate's API. Connect first, then call.");
        }
    }
	
	//called by connect in the external java scripts
	//--------The next line is important---------//
	void OnKongregateAPILoaded(string userInfoString)
	{
		// Only the first callback parses user info; a second one overwrites sUsername with a
		// status text instead.
		if (!bConnected)
		{
			bConnected = true;
			
			// Expects at least three '|' separated fields, e.g. "123|name|token"; fewer throw
			// IndexOutOfRangeException, and a non-numeric first field throws FormatException,
			// after bConnected is already true.
			string[] userInfoParams = userInfoString.Split('|');
			
			KongregateAPIcalls.iUserId = Convert.ToInt32(userInfoParams[0]);
			sUsername = userInfoParams[1];
			KongregateAPIcalls.sGameAuthToken = userInfoParams[2];
		} 
		else
		{
			sUsername = "Fail but Loaded";
		}
	}
}
