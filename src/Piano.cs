using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

/// <summary>
/// Drives the whole keyboard. It contains one down, one up and one silencing handler per key across
/// seven octaves, the recording and replay of key events and scroll position, and the OnGUI
/// controls for recording, playing and deleting files.
/// </summary>
public class Piano : MonoBehaviour
{	
	/// <summary>
	/// Static switch that hides every OnGUI control while true.
	/// </summary>
	public static bool flag = false;
	static int index = 0;
	string str;
	public GameObject panel;
    public GUIStyle moreGamesStyle;
    public GUIStyle creditsStyle;
    public GUIStyle timeTraveller;
    public GUIStyle recOnStyle;
    public GUIStyle recOffStyle;
    public GUIStyle playOnStyle;
    public GUIStyle playOffStyle;
    public GUIStyle sameNameStyle;
    public GUIStyle renameStyle;
    public GUIStyle replaceStyle;
    public GUIStyle deleteStyle;
    public GUIStyle reallyDeleteStyle;
    public GUIStyle yesStyle;
    public GUIStyle noStyle;
    public GUIStyle keyboardLockedStyle;
    public GUIStyle keyboardUnlockedStyle;
    public GUIStyle emptyPlayStyle;
    public GUIStyle emptyRecStyle;
    public GUIStyle emptyDeleteStyle;
    public GUIStyle stopStyle;
    public GUIStyle exitStyle;

	public GameObject C1normal,C1touch,C_1normal,C_1touch,D1normal,D1touch,D_1normal,D_1touch,E1normal,E1touch,F1normal,F1touch,F_1normal,F_1touch,G1normal,G1touch,G_1normal,G_1touch,A1normal,A1touch,A_1normal,A_1touch,B1normal,B1touch;
	public GameObject C2normal,C2touch,C_2normal,C_2touch,D2normal,D2touch,D_2normal,D_2touch,E2normal,E2touch,F2normal,F2touch,F_2normal,F_2touch,G2normal,G2touch,G_2normal,G_2touch,A2normal,A2touch,A_2normal,A_2touch,B2normal,B2touch;
	public GameObject C3normal,C3touch,C_3normal,C_3touch,D3normal,D3touch,D_3normal,D_3touch,E3normal,E3touch,F3normal,F3touch,F_3normal,F_3touch,G3normal,G3touch,G_3normal,G_3touch,A3normal,A3touch,A_3normal,A_3touch,B3normal,B3touch;
	public GameObject C4normal,C4touch,C_4normal,C_4touch,D4normal,D4touch,D_4normal,D_4touch,E4normal,E4touch,F4normal,F4touch,F_4normal,F_4touch,G4normal,G4touch,G_4normal,G_4touch,A4normal,A4touch,A_4normal,A_4touch,B4normal,B4touch;
	public GameObject C5normal,C5touch,C_5normal,C_5touch,D5normal,D5touch,D_5normal,D_5touch,E5normal,E5touch,F5normal,F5touch,F_5normal,F_5touch,G5normal,G5touch,G_5normal,G_5touch,A5normal,A5touch,A_5normal,A_5touch,B5normal,B5touch;
	public GameObject C6normal,C6touch,C_6normal,C_6touch,D6normal,D6touch,D_6normal,D_6touch,E6normal,E6touch,F6normal,F6touch,F_6normal,F_6touch,G6normal,G6touch,G_6normal,G_6touch,A6normal,A6touch,A_6normal,A_6touch,B6normal,B6touch;
	public GameObject C7normal,C7touch,C_7normal,C_7touch,D7normal,D7touch,D_7normal,D_7touch,E7normal,E7touch,F7normal,F7touch,F_7normal,F_7touch,G7normal,G7touch,G_7normal,G_7touch,A7normal,A7touch,A_7normal,A_7touch,B7normal,B7touch;

	public AudioSource C1,C_1,D1,D_1,E1,F1,F_1,G1,G_1,A1,A_1,B1;
	public AudioSource C2,C_2,D2,D_2,E2,F2,F_2,G2,G_2,A2,A_2,B2;
	public AudioSource C3,C_3,D3,D_3,E3,F3,F_3,G3,G_3,A3,A_3,B3;
	public AudioSource C4,C_4,D4,D_4,E4,F4,F_4,G4,G_4,A4,A_4,B4;
	public AudioSource C5,C_5,D5,D_5,E5,F5,F_5,G5,G_5,A5,A_5,B5;
	public AudioSource C6,C_6,D6,D_6,E6,F6,F_6,G6,G_6,A6,A_6,B6;
	public AudioSource C7,C_7,D7,D_7,E7,F7,F_7,G7,G_7,A7,A_7,B7;

	/// <summary>
	/// Delay before a released key is silenced. Key-up handlers pass it to Invoke.
	/// </summary>
	private float deltaTime = 0.0005F;
	private bool firstPlay = true;

	/// <summary>
	/// One key event: seconds since recording began, plus the name of the handler to call on
	/// replay.
	/// </summary>
	struct KeyEvent
	{
		float delTValue;
		string keyValue;

		public float delT {
			get {
				return this.delTValue;
			}
			set {
				delTValue = value;
			}
		}
		public string key {
			get {
				return this.keyValue;
			}
			set {
				keyValue = value;
			}
		}
	};
	/// <summary>
	/// One recorded scroll sample: the panel's x position for a single frame.
	/// </summary>
	struct ScrollSample
	{
		float xValue;
		public float x {
			get {
				return this.xValue;
			}
			set {
				xValue = value;
			}
		}
	};

	/// <summary>
	/// Events of the current take in the order they happened. It is emptied when recording starts
	/// and after a save.
	/// </summary>
	Queue q = new Queue();
	KeyEvent lok;
	static KeyEvent temp;
	/// <summary>
	/// Static, so it outlives scene reloads. It is used as a scratch copy while saving and loading.
	/// </summary>
	static Queue clone = new Queue();
	bool inPlayMode;
	bool rec;
	bool play;
	bool emptyRec;
	bool emptyPlay;
	bool emptyDelete;

	/// <summary>
	/// Per-frame scroll positions of the current take, kept in step with q.
	/// </summary>
	Queue tq = new Queue();
	ScrollSample ltok;
	static ScrollSample ttemp;
	static Queue tclone = new Queue();
	/// <summary>
	/// Realtime value when recording started. Every event time is measured from it.
	/// </summary>
	float T;
	TouchScreenKeyboard keyboard;
    bool isKeyboardRequested ;
    bool isNamePending;
    bool isDisplayRecording;
    bool isKeyboardShown;
    string keyboardInput = string.Empty;
    string[] filename;
    string[] filenames;
    int selectionGridInt = -1;
    string[] filePaths;
    Vector2 scrollPos = Vector2.zero;
    Rect gridRect;
    bool isDelete;

    string text = string.Empty;
	bool isKeyboardLocked;
    bool isListOpen;

	int time;
	int sec;
	int recordTime;
	float displayTime;
	float timer;
	bool recTime;
	bool playTime;

    bool isMoreGames = true;

    void Awake() {
        // The top banner is added before Start so it is present from the first frame.
        StartApp.StartAppWrapper.addBanner(StartApp.StartAppWrapper.BannerType.AUTOMATIC, StartApp.StartAppWrapper.BannerPosition.TOP);
        isMoreGames = true;

        recTime = false;
        playTime = false;
        displayTime = 0;
        timer = 0;
        recordTime = 0;
        isKeyboardShown = false;
        isListOpen = false;
        // Caps the frame rate at 60. Scroll positions are stored and replayed one per frame.
        Application.targetFrameRate = 60;
        emptyRec = false;
        emptyPlay = false;
        emptyDelete = false;
        inPlayMode = false;
        isKeyboardLocked = false;
        isDelete = false;
        selectionGridInt = -1;

        isNamePending = false;
        isKeyboardRequested = false;
        // clone is static and survives the scene reloads done by Restart and Stop, so it is
        // emptied here. q belongs to the instance and starts empty anyway.
        clone.Clear();
        q.Clear();
        rec = false;
        play = false;
        firstPlay = true;
        // Makes Mono's BinaryFormatter work by reflection rather than generated code. It has to be
        // set before the first Serialize or Deserialize, which is why it lives in Awake.
        Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER", "yes");
    }

    void Start()
    {
        StartApp.StartAppWrapper.init();
        StartApp.StartAppWrapper.loadAd();
        // Caches an interstitial ahead of time so hasInterstitial can already be true the first
        // time an ad is due.
        ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
    }
	
	/// <summary>
	/// Each frame this records a scroll sample while recording, or applies one while playing, and
	/// keeps the on-screen clock counting.
	/// </summary>
	void Update () {


        // On Android the back button arrives as Escape.
        if (Input.GetKeyDown(KeyCode.Escape) )
        {
            Application.Quit();
        }
        PlayerPrefs.SetInt("showad", 1);
        PlayerPrefs.Save();
        

        if (rec)
        {
            // Stores one scroll position per frame while recording. Update replays them one per
            // frame, so the scroll follows frame count while notes follow recorded seconds.
            ttemp.x = panel.transform.position.x;
            tq.Enqueue(ttemp);

            // timer collects frame times and displayTime counts whole seconds. The excess past 1 s
            // is kept for the next second, so the clock keeps real time.
            timer += Time.deltaTime;
            if ( timer > 1 )
            {
                displayTime += 1;
                timer -= 1;
            }
        }

		// Takes one recorded position per frame. The -9999 entry puts the panel back at the start,
		// ends play mode (which hides Stop) and shows an ad.
		if(inPlayMode && tclone.Count>0)
		{
			ttemp = (ScrollSample) tclone.Dequeue();
			if(ttemp.x == -9999)
			{
				panel.transform.position = new Vector3(0,0,0);
				panel.GetComponent<UIPanel>().clipRange = new Vector4(0,0,0,0);
				inPlayMode = false;
				playTime = false;

                // Range(0, 10) returns 0 to 9, so values 0–4 (half the cases) show Chartboost when
                // an interstitial is cached. Otherwise StartApp shows one and loads the next.
                int number = UnityEngine.Random.Range(0, 10);
                if (number < 5 && ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Default)) {
                    ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
                } else
                {
                    StartApp.StartAppWrapper.showAd();
                    StartApp.StartAppWrapper.loadAd();
                }
			}
			else
			{
				panel.transform.position = new Vector3(ttemp.x,0,0);
				// The clip centre moves by the opposite amount, so the visible window stays put on
				// screen while the keys slide under it. With x = -300 the panel sits at -300 and
				// the clip centre at 300.
				panel.GetComponent<UIPanel>().clipRange = new Vector4(-ttemp.x,0,0,0);
				timer += Time.deltaTime;
				if ( timer > 1 )
				{
					displayTime += 1;
					timer -= 1;
				}
			}
		}
	}

	/// <summary>
	/// Writes two files named after keyboardInput: events to "&lt;name&gt;.dat" and scroll
	/// positions to "Drag/&lt;name&gt;Drag.dat", each ending with its own marker. All four queues
	/// are empty when it returns.
	/// </summary>
	void SaveRecording()
	{
		clone.Clear();
		// Clone so the loop below can dequeue without emptying q. The loop bound reads q.Count,
		// which stays fixed while clone shrinks.
		clone = (Queue) q.Clone ();
		
		BinaryFormatter bf = new BinaryFormatter();
		// The typed name becomes the file name. OnGUI has already rejected names containing "/",
		// and File.Create truncates an existing file of the same name, which is how Replace works.
		FileStream file = File.Create(Application.persistentDataPath +"/"+ keyboardInput +".dat");
		PlayerData data = new PlayerData();
		for (int i=0; i<q.Count; i++)
		{
			temp = (KeyEvent) clone.Dequeue();
			data.ltime.Add(temp.delT);
			data.lkey.Add(temp.key);
		}
		// End marker that LoadRecording scans for. It goes into the key list only, so the key list
		// has one more entry than the time list.
		data.lkey.Add("File Closed");
		bf.Serialize(file, data);
		file.Close();
		
		tclone.Clear();
		tclone = (Queue) tq.Clone();
		
		
		BinaryFormatter bfDrag = new BinaryFormatter();
		DirectoryInfo dirDrag = new DirectoryInfo(Application.persistentDataPath + "/Drag");
		// The folder is created on the first save, because File.Create needs the directory to
		// exist.
		if(!dirDrag.Exists) dirDrag.Create();
		// Scroll data goes into its own Drag folder. GetFiles on the data folder does not look
		// into subfolders, so these files never appear in the Play or Delete lists.
		FileStream fileDrag = File.Create(Application.persistentDataPath +"/Drag/"+ keyboardInput +"Drag.dat");
		PlayerDataDrag dataDrag = new PlayerDataDrag();
		for (int i=0; i<tq.Count; i++)
		{
			ttemp = 	(ScrollSample) tclone.Dequeue();
			dataDrag.lposx.Add(ttemp.x);
		}
		// End marker for the scroll track. Both LoadRecording and Update stop at -9999, so a real
		// panel x of exactly -9999 would be read as the end.
		dataDrag.lposx.Add(-9999.0F);
		bfDrag.Serialize(fileDrag, dataDrag);
		fileDrag.Close();
		
		q.Clear ();
		tq.Clear ();
		clone.Clear ();
		tclone.Clear();
	}
	
	/// <summary>
	/// Reads both files for fileName, schedules every note at its saved offset, and queues the scroll
	/// samples for Update to replay. It only acts when firstPlay is true.
	/// </summary>
	void LoadRecording(string fileName)
	{
		// Loads only once per selection. The Play button sets firstPlay to true, and the end of
		// this block sets it back to false.
		if (firstPlay) {
			// Set before the notes are scheduled, so Update starts consuming the scroll track on
			// the next frame.
			inPlayMode = true;
			BinaryFormatter bf = new BinaryFormatter ();
			FileStream file = File.Open (Application.persistentDataPath + "/" + fileName + ".dat", FileMode.Open);
			PlayerData data = (PlayerData)bf.Deserialize (file);
			file.Close ();
			clone.Clear ();
			// index is static and shared by both loops, so it is reset before each one.
			index = 0;
			while (true) {
				// The only way out of this loop is the "File Closed" entry. The key list is one
				// entry longer than the time list, so without that marker the index runs past the
				// end and throws.
				if (data.lkey [index].ToString () != "File Closed") {
					temp.delT = (float)data.ltime [index];
					temp.key = (string)data.lkey [index];
					// Playback replays a note by calling the handler whose name was saved, after
					// the saved delay. Every key string must match a method name in this class
					// exactly, so renaming a handler stops saved recordings that use it from
					// replaying that note.
					Invoke (temp.key, temp.delT);
					clone.Enqueue (temp);
					index++;
				} else {
					// The marker sits one past the last event, so index - 1 is the last event's time.
					// Saving only happens after at least one event, so index is at least 1 here. For
					// times 0.5, 1.2 and 2.3 the marker is found at index = 3, and recordTime is
					// ceil(2.3) = 3.
					recordTime = (int)Math.Ceiling ((float)data.ltime [index - 1]);
					Debug.Log (recordTime);
					break;
				}
			}
			
			
			BinaryFormatter bfDrag = new BinaryFormatter ();
			FileStream fileDrag = File.Open (Application.persistentDataPath + "/Drag/" + fileName + "Drag.dat", FileMode.Open);
			PlayerDataDrag dataDrag = (PlayerDataDrag)bfDrag.Deserialize (fileDrag);
			fileDrag.Close ();
			tclone.Clear ();
			index = 0;
			while (true) {
				if ((float)dataDrag.lposx [index] != -9999.0F) {
					ttemp.x = (float)dataDrag.lposx [index];
					tclone.Enqueue (ttemp);
					index++;
				} else {
					ttemp.x = -9999;
					tclone.Enqueue (ttemp);
					break;
				}
			}
			
			
			
			// q and tq keep copies of the loaded data while Update consumes tclone.
			tq = (Queue)tclone.Clone ();
			
			index = 0;
			q = (Queue)clone.Clone ();
			
			// Replayed handlers check rec. Keeping it false stops them from adding the played-back
			// notes to q.
			rec = false;
			clone.Clear ();
			clone = (Queue)q.Clone ();
			firstPlay = false;
		}
	}
	
	/// <summary>
	/// Starts the note at full volume, logs the press when recording, and shows the pressed sprite.
	/// Every other key handler below repeats this pattern with its own names.
	/// </summary>
	void C1OnBtnDown()
	{ 
		// Key presses are ignored while a list or dialog is open. This also applies to replayed
		// presses, which is why picking a recording clears isListOpen before LoadRecording
		// schedules them.
		if (!isListOpen) {
			C1.volume=1;
			C1.Play();
			if ( rec ) //if recording is going on and button down event is triggered
			{
				// Seconds since recording began, because T is taken when Record is pressed. For
				// example, starting at 12.00 s and pressing at 13.25 s stores 1.25, and the note
				// replays 1.25 s after the file is loaded.
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "C1OnBtnDown";
				q.Enqueue(lok);
			}
			// Shows the pressed sprite. The up handler swaps it back.
			C1normal.SetActive(false);
			C1touch.SetActive(true);
		}
	}

	/// <summary>
	/// Logs the release when recording, restores the normal sprite and schedules the silencing
	/// call. It is replayed by name just like the down handler.
	/// </summary>
	void C1OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "C1OnBtnUp";
				q.Enqueue(lok);
			}
			C1touch.SetActive(false);
			C1normal.SetActive(true);

			// 0.0005 s is shorter than one frame at the 60 fps target (about 0.0167 s), so the
			// note is cut on the next pass where Unity runs pending invokes.
			Invoke("C1delayed", deltaTime);
		}
	}
	void C1delayed()
	{
		// The down handler only ever sets volume to 1, so one subtraction takes it to 0 and the
		// note falls silent.
		while(C1.volume>0)
			C1.volume-=1;
	}
	
	void C_1OnBtnDown()
	{
		if (!isListOpen) {
			C_1.volume=1;
			C_1.Play();
			if ( rec )
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "C_1OnBtnDown";
				q.Enqueue(lok);
			}
			C_1normal.SetActive(false);
			C_1touch.SetActive(true);
		}
	}

	void C_1OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec )
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "C_1OnBtnUp";
				q.Enqueue(lok);
			}
			C_1touch.SetActive(false);
			C_1normal.SetActive(true);

			Invoke("C_1delayed", deltaTime);
		}
	}
	void C_1delayed()
	{
		while(C_1.volume>0)
			C_1.volume-=1;
	}

	void D1OnBtnDown()
	{
		if (!isListOpen) {
			D1.volume=1;
			D1.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "D1OnBtnDown";
				q.Enqueue(lok);
			}
			D1normal.SetActive(false);
			D1touch.SetActive(true);
		}
	}

	void D1OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "D1OnBtnUp";
				q.Enqueue(lok);
			}
			D1touch.SetActive(false);
			D1normal.SetActive(true);

			Invoke("D1delayed", deltaTime);
		}
	}
	void D1delayed()
	{
		while(D1.volume>0)
			D1.volume-=1;
	}

	void D_1OnBtnDown()
	{
		if (!isListOpen) {
			D_1.volume=1;
			D_1.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "D_1OnBtnDown";
				q.Enqueue(lok);
			}
			D_1normal.SetActive(false);
			D_1touch.SetActive(true);
		}
	}

	void D_1OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "D_1OnBtnUp";
				q.Enqueue(lok);
			}
			D_1touch.SetActive(false);
			D_1normal.SetActive(true);

			Invoke("D_1delayed", deltaTime);
		}
	}
	void D_1delayed()
	{
		while(D_1.volume>0)
			D_1.volume-=1;
	}

	void E1OnBtnDown()
	{
		if (!isListOpen) {
			E1.volume=1;
			E1.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "E1OnBtnDown";
				q.Enqueue(lok);
			}
			E1normal.SetActive(false);
			E1touch.SetActive(true);
		}
	}

	void E1OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "E1OnBtnUp";
				q.Enqueue(lok);
			}
			E1touch.SetActive(false);
			E1normal.SetActive(true);

			Invoke("E1delayed", deltaTime);
		}
	}
	void E1delayed()
	{
		while(E1.volume>0)
			E1.volume-=1;
	}

	void F1OnBtnDown()
	{
		if (!isListOpen) {
			F1.volume=1;
			F1.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "F1OnBtnDown";
				q.Enqueue(lok);
			}
			F1normal.SetActive(false);
			F1touch.SetActive(true);
		}
	}

	void F1OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "F1OnBtnUp";
				q.Enqueue(lok);
			}
			F1touch.SetActive(false);
			F1normal.SetActive(true);

			Invoke("F1delayed", deltaTime);
		}
	}
	void F1delayed()
	{
		while(F1.volume>0)
			F1.volume-=1;
	}

	void F_1OnBtnDown()
	{
		if (!isListOpen) {
			F_1.volume=1;
			F_1.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "F_1OnBtnDown";
				q.Enqueue(lok);
			}
			F_1normal.SetActive(false);
			F_1touch.SetActive(true);
		}
	}

	void F_1OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "F_1OnBtnUp";
				q.Enqueue(lok);
			}
			F_1touch.SetActive(false);
			F_1normal.SetActive(true);

			Invoke("F_1delayed", deltaTime);
		}
	}
	void F_1delayed()
	{
		while(F_1.volume>0)
			F_1.volume-=1;
	}

	void G1OnBtnDown()
	{
		if (!isListOpen) {
			G1.volume=1;
			G1.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "G1OnBtnDown";
				q.Enqueue(lok);
			}
			G1normal.SetActive(false);
			G1touch.SetActive(true);
		}
	}

	void G1OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "G1OnBtnUp";
				q.Enqueue(lok);
			}
			G1touch.SetActive(false);
			G1normal.SetActive(true);

			Invoke("G1delayed", deltaTime);
		}
	}
	void G1delayed()
	{
		while(G1.volume>0)
			G1.volume-=1;
	}

	void G_1OnBtnDown()
	{
		if (!isListOpen) {
			G_1.volume=1;
			G_1.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "G_1OnBtnDown";
				q.Enqueue(lok);
			}
			G_1normal.SetActive(false);
			G_1touch.SetActive(true);
		}
	}

	void G_1OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "G_1OnBtnUp";
				q.Enqueue(lok);
			}
			G_1touch.SetActive(false);
			G_1normal.SetActive(true);

			Invoke("G_1delayed", deltaTime);
		}
	}
	void G_1delayed()
	{
		while(G_1.volume>0)
			G_1.volume-=1;
	}

	void A1OnBtnDown()
	{
		if (!isListOpen) {
			A1.volume=1;
			A1.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "A1OnBtnDown";
				q.Enqueue(lok);
			}
			A1normal.SetActive(false);
			A1touch.SetActive(true);
		}
	}

	void A1OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "A1OnBtnUp";
				q.Enqueue(lok);
			}
			A1touch.SetActive(false);
			A1normal.SetActive(true);

			Invoke("A1delayed", deltaTime);
		}
	}
	void A1delayed()
	{
		while(A1.volume>0)
			A1.volume-=1;
	}

	void A_1OnBtnDown()
	{
		if (!isListOpen) {
			A_1.volume=1;
			A_1.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "A_1OnBtnDown";
				q.Enqueue(lok);
			}
			A_1normal.SetActive(false);
			A_1touch.SetActive(true);
		}
	}

	void A_1OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "A_1OnBtnUp";
				q.Enqueue(lok);
			}
			A_1touch.SetActive(false);
			A_1normal.SetActive(true);

			Invoke("A_1delayed", deltaTime);
		}
	}
	void A_1delayed()
	{
		while(A_1.volume>0)
			A_1.volume-=1;
	}

	void B1OnBtnDown()
	{
		if (!isListOpen) {
			B1.volume=1;
			B1.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "B1OnBtnDown";
				q.Enqueue(lok);
			}
			B1normal.SetActive(false);
			B1touch.SetActive(true);
		}
	}

	void B1OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "B1OnBtnUp";
				q.Enqueue(lok);
			}
			B1touch.SetActive(false);
			B1normal.SetActive(true);

			Invoke("B1delayed", deltaTime);
		}
	}
	void B1delayed()
	{
		while(B1.volume>0)
			B1.volume-=1;
	}

	/// <summary>
	/// Octave 2 follows the C1 pattern. Each stored key string equals the method's own name so that
	/// replay can find it.
	/// </summary>
	void C2OnBtnDown()
	{
		if (!isListOpen) {
			C2.volume=1;
			C2.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "C2OnBtnDown";
				q.Enqueue(lok);
			}
			C2normal.SetActive(false);
			C2touch.SetActive(true);
		}
	}

	void C2OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "C2OnBtnUp";
				q.Enqueue(lok);
			}
			C2touch.SetActive(false);
			C2normal.SetActive(true);

			Invoke("C2delayed", deltaTime);
		}
	}
	void C2delayed()
	{
		while(C2.volume>0)
			C2.volume-=1;
	}

	void C_2OnBtnDown()
	{
		if (!isListOpen) {
			C_2.volume=1;
			C_2.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "C_2OnBtnDown";
				q.Enqueue(lok);
			}
			C_2normal.SetActive(false);
			C_2touch.SetActive(true);
		}
	}

	void C_2OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "C_2OnBtnUp";
				q.Enqueue(lok);
			}
			C_2touch.SetActive(false);
			C_2normal.SetActive(true);

			Invoke("C_2delayed", deltaTime);
		}
	}
	void C_2delayed()
	{
		while(C_2.volume>0)
			C_2.volume-=1;
	}

	void D2OnBtnDown()
	{
		if (!isListOpen) {
			D2.volume=1;
			D2.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "D2OnBtnDown";
				q.Enqueue(lok);
			}
			D2normal.SetActive(false);
			D2touch.SetActive(true);
		}
	}

	void D2OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "D2OnBtnUp";
				q.Enqueue(lok);
			}
			D2touch.SetActive(false);
			D2normal.SetActive(true);

			Invoke("D2delayed", deltaTime);
		}
	}
	void D2delayed()
	{
		while(D2.volume>0)
			D2.volume-=1;
	}

	void D_2OnBtnDown()
	{
		if (!isListOpen) {
			D_2.volume=1;
			D_2.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "D_2OnBtnDown";
				q.Enqueue(lok);
			}
			D_2normal.SetActive(false);
			D_2touch.SetActive(true);
		}
	}

	void D_2OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "D_2OnBtnUp";
				q.Enqueue(lok);
			}
			D_2touch.SetActive(false);
			D_2normal.SetActive(true);

			Invoke("D_2delayed", deltaTime);
		}
	}
	void D_2delayed()
	{
		while(D_2.volume>0)
			D_2.volume-=1;
	}

	void E2OnBtnDown()
	{
		if (!isListOpen) {
			E2.volume=1;
			E2.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "E2OnBtnDown";
				q.Enqueue(lok);
			}
			E2normal.SetActive(false);
			E2touch.SetActive(true);
		}
	}

	void E2OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "E2OnBtnUp";
				q.Enqueue(lok);
			}
			E2touch.SetActive(false);
			E2normal.SetActive(true);

			Invoke("E2delayed", deltaTime);
		}
	}
	void E2delayed()
	{
		while(E2.volume>0)
			E2.volume-=1;
	}

	void F2OnBtnDown()
	{
		if (!isListOpen) {
			F2.volume=1;
			F2.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "F2OnBtnDown";
				q.Enqueue(lok);
			}
			F2normal.SetActive(false);
			F2touch.SetActive(true);
		}
	}

	void F2OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "F2OnBtnUp";
				q.Enqueue(lok);
			}
			F2touch.SetActive(false);
			F2normal.SetActive(true);

			Invoke("F2delayed", deltaTime);
		}
	}
	void F2delayed()
	{
		while(F2.volume>0)
			F2.volume-=1;
	}

	void F_2OnBtnDown()
	{
		if (!isListOpen) {
			F_2.volume=1;
			F_2.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "F_2OnBtnDown";
				q.Enqueue(lok);
			}
			F_2normal.SetActive(false);
			F_2touch.SetActive(true);
		}
	}

	void F_2OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "F_2OnBtnUp";
				q.Enqueue(lok);
			}
			F_2touch.SetActive(false);
			F_2normal.SetActive(true);

			Invoke("F_2delayed", deltaTime);
		}
	}
	void F_2delayed()
	{
		while(F_2.volume>0)
			F_2.volume-=1;
	}

	void G2OnBtnDown()
	{
		if (!isListOpen) {
			G2.volume=1;
			G2.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "G2OnBtnDown";
				q.Enqueue(lok);
			}
			G2normal.SetActive(false);
			G2touch.SetActive(true);
		}
	}

	void G2OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "G2OnBtnUp";
				q.Enqueue(lok);
			}
			G2touch.SetActive(false);
			G2normal.SetActive(true);

			Invoke("G2delayed", deltaTime);
		}
	}
	void G2delayed()
	{
		while(G2.volume>0)
			G2.volume-=1;
	}

	void G_2OnBtnDown()
	{
		if (!isListOpen) {
			G_2.volume=1;
			G_2.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "G_2OnBtnDown";
				q.Enqueue(lok);
			}
			G_2normal.SetActive(false);
			G_2touch.SetActive(true);
		}
	}

	void G_2OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "G_2OnBtnUp";
				q.Enqueue(lok);
			}
			G_2touch.SetActive(false);
			G_2normal.SetActive(true);

			Invoke("G_2delayed", deltaTime);
		}
	}
	void G_2delayed()
	{
		while(G_2.volume>0)
			G_2.volume-=1;
	}

	void A2OnBtnDown()
	{
		if (!isListOpen) {
			A2.volume=1;
			A2.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "A2OnBtnDown";
				q.Enqueue(lok);
			}
			A2normal.SetActive(false);
			A2touch.SetActive(true);
		}
	}

	void A2OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "A2OnBtnUp";
				q.Enqueue(lok);
			}
			A2touch.SetActive(false);
			A2normal.SetActive(true);

			Invoke("A2delayed", deltaTime);
		}
	}
	void A2delayed()
	{
		while(A2.volume>0)
			A2.volume-=1;
	}

	void A_2OnBtnDown()
	{
		if (!isListOpen) {
			A_2.volume=1;
			A_2.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "A_2OnBtnDown";
				q.Enqueue(lok);
			}
			A_2normal.SetActive(false);
			A_2touch.SetActive(true);
		}
	}

	void A_2OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "A_2OnBtnUp";
				q.Enqueue(lok);
			}
			A_2touch.SetActive(false);
			A_2normal.SetActive(true);

			Invoke("A_2delayed", deltaTime);
		}
	}
	void A_2delayed()
	{
		while(A_2.volume>0)
			A_2.volume-=1;
	}

	void B2OnBtnDown()
	{
		if (!isListOpen) {
			B2.volume=1;
			B2.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "B2OnBtnDown";
				q.Enqueue(lok);
			}
			B2normal.SetActive(false);
			B2touch.SetActive(true);
		}
	}

	void B2OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "B2OnBtnUp";
				q.Enqueue(lok);
			}
			B2touch.SetActive(false);
			B2normal.SetActive(true);

			Invoke("B2delayed", deltaTime);
		}
	}
	void B2delayed()
	{
		while(B2.volume>0)
			B2.volume-=1;
	}

	/// <summary>
	/// Octave 3 follows the C1 pattern, and its key strings match its method names.
	/// </summary>
	void C3OnBtnDown()
	{
		if (!isListOpen) {
			C3.volume=1;
			C3.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "C3OnBtnDown";
				q.Enqueue(lok);
			}
			C3normal.SetActive(false);
			C3touch.SetActive(true);
		}
	}

	void C3OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "C3OnBtnUp";
				q.Enqueue(lok);
			}
			C3touch.SetActive(false);
			C3normal.SetActive(true);

			Invoke("C3delayed", deltaTime);
		}
	}
	void C3delayed()
	{
		while(C3.volume>0)
			C3.volume-=1;
	}

	void C_3OnBtnDown()
	{
		if (!isListOpen) {
			C_3.volume=1;
			C_3.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "C_3OnBtnDown";
				q.Enqueue(lok);
			}
			C_3normal.SetActive(false);
			C_3touch.SetActive(true);
		}
	}

	void C_3OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "C_3OnBtnUp";
				q.Enqueue(lok);
			}
			C_3touch.SetActive(false);
			C_3normal.SetActive(true);

			Invoke("C_3delayed", deltaTime);
		}
	}
	void C_3delayed()
	{
		while(C_3.volume>0)
			C_3.volume-=1;
	}

	void D3OnBtnDown()
	{
		if (!isListOpen) {
			D3.volume=1;
			D3.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "D3OnBtnDown";
				q.Enqueue(lok);
			}
			D3normal.SetActive(false);
			D3touch.SetActive(true);
		}
	}

	void D3OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "D3OnBtnUp";
				q.Enqueue(lok);
			}
			D3touch.SetActive(false);
			D3normal.SetActive(true);

			Invoke("D3delayed", deltaTime);
		}
	}
	void D3delayed()
	{
		while(D3.volume>0)
			D3.volume-=1;
	}

	void D_3OnBtnDown()
	{
		if (!isListOpen) {
			D_3.volume=1;
			D_3.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "D_3OnBtnDown";
				q.Enqueue(lok);
			}
			D_3normal.SetActive(false);
			D_3touch.SetActive(true);
		}
	}

	void D_3OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "D_3OnBtnUp";
				q.Enqueue(lok);
			}
			D_3touch.SetActive(false);
			D_3normal.SetActive(true);

			Invoke("D_3delayed", deltaTime);
		}
	}
	void D_3delayed()
	{
		while(D_3.volume>0)
			D_3.volume-=1;
	}

	void E3OnBtnDown()
	{
		if (!isListOpen) {
			E3.volume=1;
			E3.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "E3OnBtnDown";
				q.Enqueue(lok);
			}
			E3normal.SetActive(false);
			E3touch.SetActive(true);
		}
	}

	void E3OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "E3OnBtnUp";
				q.Enqueue(lok);
			}
			E3touch.SetActive(false);
			E3normal.SetActive(true);

			Invoke("E3delayed", deltaTime);
		}
	}
	void E3delayed()
	{
		while(E3.volume>0)
			E3.volume-=1;
	}

	void F3OnBtnDown()
	{
		if (!isListOpen) {
			F3.volume=1;
			F3.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "F3OnBtnDown";
				q.Enqueue(lok);
			}
			F3normal.SetActive(false);
			F3touch.SetActive(true);
		}
	}

	void F3OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "F3OnBtnUp";
				q.Enqueue(lok);
			}
			F3touch.SetActive(false);
			F3normal.SetActive(true);

			Invoke("F3delayed", deltaTime);
		}
	}
	void F3delayed()
	{
		while(F3.volume>0)
			F3.volume-=1;
	}

	void F_3OnBtnDown()
	{
		if (!isListOpen) {
			F_3.volume=1;
			F_3.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "F_3OnBtnDown";
				q.Enqueue(lok);
			}
			F_3normal.SetActive(false);
			F_3touch.SetActive(true);
		}
	}

	void F_3OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "F_3OnBtnUp";
				q.Enqueue(lok);
			}
			F_3touch.SetActive(false);
			F_3normal.SetActive(true);

			Invoke("F_3delayed", deltaTime);
		}
	}
	void F_3delayed()
	{
		while(F_3.volume>0)
			F_3.volume-=1;
	}

	void G3OnBtnDown()
	{
		if (!isListOpen) {
			G3.volume=1;
			G3.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "G3OnBtnDown";
				q.Enqueue(lok);
			}
			G3normal.SetActive(false);
			G3touch.SetActive(true);
		}
	}

	void G3OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "G3OnBtnUp";
				q.Enqueue(lok);
			}
			G3touch.SetActive(false);
			G3normal.SetActive(true);

			Invoke("G3delayed", deltaTime);
		}
	}
	void G3delayed()
	{
		while(G3.volume>0)
			G3.volume-=1;
	}

	void G_3OnBtnDown()
	{
		if (!isListOpen) {
			G_3.volume=1;
			G_3.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "G_3OnBtnDown";
				q.Enqueue(lok);
			}
			G_3normal.SetActive(false);
			G_3touch.SetActive(true);
		}
	}

	void G_3OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "G_3OnBtnUp";
				q.Enqueue(lok);
			}
			G_3touch.SetActive(false);
			G_3normal.SetActive(true);

			Invoke("G_3delayed", deltaTime);
		}
	}
	void G_3delayed()
	{
		while(G_3.volume>0)
			G_3.volume-=1;
	}

	void A3OnBtnDown()
	{
		if (!isListOpen) {
			A3.volume=1;
			A3.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "A3OnBtnDown";
				q.Enqueue(lok);
			}
			A3normal.SetActive(false);
			A3touch.SetActive(true);
		}
	}

	void A3OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "A3OnBtnUp";
				q.Enqueue(lok);
			}
			A3touch.SetActive(false);
			A3normal.SetActive(true);

			Invoke("A3delayed", deltaTime);
		}
	}
	void A3delayed()
	{
		while(A3.volume>0)
			A3.volume-=1;
	}

	void A_3OnBtnDown()
	{
		if (!isListOpen) {
			A_3.volume=1;
			A_3.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "A_3OnBtnDown";
				q.Enqueue(lok);
			}
			A_3normal.SetActive(false);
			A_3touch.SetActive(true);
		}
	}

	void A_3OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "A_3OnBtnUp";
				q.Enqueue(lok);
			}
			A_3touch.SetActive(false);
			A_3normal.SetActive(true);

			Invoke("A_3delayed", deltaTime);
		}
	}
	void A_3delayed()
	{
		while(A_3.volume>0)
			A_3.volume-=1;
	}

	void B3OnBtnDown()
	{
		if (!isListOpen) {
			B3.volume=1;
			B3.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "B3OnBtnDown";
				q.Enqueue(lok);
			}
			B3normal.SetActive(false);
			B3touch.SetActive(true);
		}
	}

	void B3OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "B3OnBtnUp";
				q.Enqueue(lok);
			}
			B3touch.SetActive(false);
			B3normal.SetActive(true);

			Invoke("B3delayed", deltaTime);
		}
	}
	void B3delayed()
	{
		while(B3.volume>0)
			B3.volume-=1;
	}

	/// <summary>
	/// Octave 4 follows the C1 pattern, and its key strings match its method names.
	/// </summary>
	void C4OnBtnDown()
	{
		if (!isListOpen) {
			C4.volume=1;
			C4.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "C4OnBtnDown";
				q.Enqueue(lok);
			}
			C4normal.SetActive(false);
			C4touch.SetActive(true);
		}
	}

	void C4OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "C4OnBtnUp";
				q.Enqueue(lok);
			}
			C4touch.SetActive(false);
			C4normal.SetActive(true);

			Invoke("C4delayed", deltaTime);
		}
	}
	void C4delayed()
	{
		while(C4.volume>0)
			C4.volume-=1;
	}

	void C_4OnBtnDown()
	{
		if (!isListOpen) {
			C_4.volume=1;
			C_4.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "C_4OnBtnDown";
				q.Enqueue(lok);
			}
			C_4normal.SetActive(false);
			C_4touch.SetActive(true);
		}
	}

	void C_4OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "C_4OnBtnUp";
				q.Enqueue(lok);
			}
			C_4touch.SetActive(false);
			C_4normal.SetActive(true);

			Invoke("C_4delayed", deltaTime);
		}
	}
	void C_4delayed()
	{
		while(C_4.volume>0)
			C_4.volume-=1;
	}

	void D4OnBtnDown()
	{
		if (!isListOpen) {
			D4.volume=1;
			D4.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "D4OnBtnDown";
				q.Enqueue(lok);
			}
			D4normal.SetActive(false);
			D4touch.SetActive(true);
		}
	}

	void D4OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "D4OnBtnUp";
				q.Enqueue(lok);
			}
			D4touch.SetActive(false);
			D4normal.SetActive(true);

			Invoke("D4delayed", deltaTime);
		}
	}
	void D4delayed()
	{
		while(D4.volume>0)
			D4.volume-=1;
	}

	void D_4OnBtnDown()
	{
		if (!isListOpen) {
			D_4.volume=1;
			D_4.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "D_4OnBtnDown";
				q.Enqueue(lok);
			}
			D_4normal.SetActive(false);
			D_4touch.SetActive(true);
		}
	}

	void D_4OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "D_4OnBtnUp";
				q.Enqueue(lok);
			}
			D_4touch.SetActive(false);
			D_4normal.SetActive(true);

			Invoke("D_4delayed", deltaTime);
		}
	}
	void D_4delayed()
	{
		while(D_4.volume>0)
			D_4.volume-=1;
	}

	void E4OnBtnDown()
	{
		if (!isListOpen) {
			E4.volume=1;
			E4.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "E4OnBtnDown";
				q.Enqueue(lok);
			}
			E4normal.SetActive(false);
			E4touch.SetActive(true);
		}
	}

	void E4OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "E4OnBtnUp";
				q.Enqueue(lok);
			}
			E4touch.SetActive(false);
			E4normal.SetActive(true);

			Invoke("E4delayed", deltaTime);
		}
	}
	void E4delayed()
	{
		while(E4.volume>0)
			E4.volume-=1;
	}

	void F4OnBtnDown()
	{
		if (!isListOpen) {
			F4.volume=1;
			F4.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "F4OnBtnDown";
				q.Enqueue(lok);
			}
			F4normal.SetActive(false);
			F4touch.SetActive(true);
		}
	}

	void F4OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "F4OnBtnUp";
				q.Enqueue(lok);
			}
			F4touch.SetActive(false);
			F4normal.SetActive(true);

			Invoke("F4delayed", deltaTime);
		}
	}
	void F4delayed()
	{
		while(F4.volume>0)
			F4.volume-=1;
	}

	void F_4OnBtnDown()
	{
		if (!isListOpen) {
			F_4.volume=1;
			F_4.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "F_4OnBtnDown";
				q.Enqueue(lok);
			}
			F_4normal.SetActive(false);
			F_4touch.SetActive(true);
		}
	}

	void F_4OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "F_4OnBtnUp";
				q.Enqueue(lok);
			}
			F_4touch.SetActive(false);
			F_4normal.SetActive(true);

			Invoke("F_4delayed", deltaTime);
		}
	}
	void F_4delayed()
	{
		while(F_4.volume>0)
			F_4.volume-=1;
	}

	void G4OnBtnDown()
	{
		if (!isListOpen) {
			G4.volume=1;
			G4.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "G4OnBtnDown";
				q.Enqueue(lok);
			}
			G4normal.SetActive(false);
			G4touch.SetActive(true);
		}
	}

	void G4OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "G4OnBtnUp";
				q.Enqueue(lok);
			}
			G4touch.SetActive(false);
			G4normal.SetActive(true);

			Invoke("G4delayed", deltaTime);
		}
	}
	void G4delayed()
	{
		while(G4.volume>0)
			G4.volume-=1;
	}

	void G_4OnBtnDown()
	{
		if (!isListOpen) {
			G_4.volume=1;
			G_4.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "G_4OnBtnDown";
				q.Enqueue(lok);
			}
			G_4normal.SetActive(false);
			G_4touch.SetActive(true);
		}
	}

	void G_4OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "G_4OnBtnUp";
				q.Enqueue(lok);
			}
			G_4touch.SetActive(false);
			G_4normal.SetActive(true);

			Invoke("G_4delayed", deltaTime);
		}
	}
	void G_4delayed()
	{
		while(G_4.volume>0)
			G_4.volume-=1;
	}

	void A4OnBtnDown()
	{
		if (!isListOpen) {
			A4.volume=1;
			A4.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "A4OnBtnDown";
				q.Enqueue(lok);
			}
			A4normal.SetActive(false);
			A4touch.SetActive(true);
		}
	}

	void A4OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "A4OnBtnUp";
				q.Enqueue(lok);
			}
			A4touch.SetActive(false);
			A4normal.SetActive(true);

			Invoke("A4delayed", deltaTime);
		}
	}
	void A4delayed()
	{
		while(A4.volume>0)
			A4.volume-=1;
	}

	void A_4OnBtnDown()
	{
		if (!isListOpen) {
			A_4.volume=1;
			A_4.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "A_4OnBtnDown";
				q.Enqueue(lok);
			}
			A_4normal.SetActive(false);
			A_4touch.SetActive(true);
		}
	}

	void A_4OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "A_4OnBtnUp";
				q.Enqueue(lok);
			}
			A_4touch.SetActive(false);
			A_4normal.SetActive(true);

			Invoke("A_4delayed", deltaTime);
		}
	}
	void A_4delayed()
	{
		while(A_4.volume>0)
			A_4.volume-=1;
	}

	void B4OnBtnDown()
	{
		if (!isListOpen) {
			B4.volume=1;
			B4.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "B4OnBtnDown";
				q.Enqueue(lok);
			}
			B4normal.SetActive(false);
			B4touch.SetActive(true);
		}
	}

	void B4OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "B4OnBtnUp";
				q.Enqueue(lok);
			}
			B4touch.SetActive(false);
			B4normal.SetActive(true);

			Invoke("B4delayed", deltaTime);
		}
	}
	void B4delayed()
	{
		while(B4.volume>0)
			B4.volume-=1;
	}

	/// <summary>
	/// Octave 5 follows the C1 pattern, and its key strings match its method names.
	/// </summary>
	void C5OnBtnDown()
	{
		if (!isListOpen) {
			C5.volume=1;
			C5.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "C5OnBtnDown";
				q.Enqueue(lok);
			}
			C5normal.SetActive(false);
			C5touch.SetActive(true);
		}
	}

	void C5OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "C5OnBtnUp";
				q.Enqueue(lok);
			}
			C5touch.SetActive(false);
			C5normal.SetActive(true);

			Invoke("C5delayed", deltaTime);
		}
	}
	void C5delayed()
	{
		while(C5.volume>0)
			C5.volume-=1;
	}

	void C_5OnBtnDown()
	{
		if (!isListOpen) {
			C_5.volume=1;
			C_5.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "C_5OnBtnDown";
				q.Enqueue(lok);
			}
			C_5normal.SetActive(false);
			C_5touch.SetActive(true);
		}
	}

	void C_5OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "C_5OnBtnUp";
				q.Enqueue(lok);
			}
			C_5touch.SetActive(false);
			C_5normal.SetActive(true);

			Invoke("C_5delayed", deltaTime);
		}
	}
	void C_5delayed()
	{
		while(C_5.volume>0)
			C_5.volume-=1;
	}

	void D5OnBtnDown()
	{
		if (!isListOpen) {
			D5.volume=1;
			D5.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "D5OnBtnDown";
				q.Enqueue(lok);
			}
			D5normal.SetActive(false);
			D5touch.SetActive(true);
		}
	}

	void D5OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "D5OnBtnUp";
				q.Enqueue(lok);
			}
			D5touch.SetActive(false);
			D5normal.SetActive(true);

			Invoke("D5delayed", deltaTime);
		}
	}
	void D5delayed()
	{
		while(D5.volume>0)
			D5.volume-=1;
	}

	void D_5OnBtnDown()
	{
		if (!isListOpen) {
			D_5.volume=1;
			D_5.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "D_5OnBtnDown";
				q.Enqueue(lok);
			}
			D_5normal.SetActive(false);
			D_5touch.SetActive(true);
		}
	}

	void D_5OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "D_5OnBtnUp";
				q.Enqueue(lok);
			}
			D_5touch.SetActive(false);
			D_5normal.SetActive(true);

			Invoke("D_5delayed", deltaTime);
		}
	}
	void D_5delayed()
	{
		while(D_5.volume>0)
			D_5.volume-=1;
	}

	void E5OnBtnDown()
	{
		if (!isListOpen) {
			E5.volume=1;
			E5.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "E5OnBtnDown";
				q.Enqueue(lok);
			}
			E5normal.SetActive(false);
			E5touch.SetActive(true);
		}
	}

	void E5OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "E5OnBtnUp";
				q.Enqueue(lok);
			}
			E5touch.SetActive(false);
			E5normal.SetActive(true);

			Invoke("E5delayed", deltaTime);
		}
	}
	void E5delayed()
	{
		while(E5.volume>0)
			E5.volume-=1;
	}

	void F5OnBtnDown()
	{
		if (!isListOpen) {
			F5.volume=1;
			F5.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "F5OnBtnDown";
				q.Enqueue(lok);
			}
			F5normal.SetActive(false);
			F5touch.SetActive(true);
		}
	}

	void F5OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "F5OnBtnUp";
				q.Enqueue(lok);
			}
			F5touch.SetActive(false);
			F5normal.SetActive(true);

			Invoke("F5delayed", deltaTime);
		}
	}
	void F5delayed()
	{
		while(F5.volume>0)
			F5.volume-=1;
	}

	void F_5OnBtnDown()
	{
		if (!isListOpen) {
			F_5.volume=1;
			F_5.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "F_5OnBtnDown";
				q.Enqueue(lok);
			}
			F_5normal.SetActive(false);
			F_5touch.SetActive(true);
		}
	}

	void F_5OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "F_5OnBtnUp";
				q.Enqueue(lok);
			}
			F_5touch.SetActive(false);
			F_5normal.SetActive(true);

			Invoke("F_5delayed", deltaTime);
		}
	}
	void F_5delayed()
	{
		while(F_5.volume>0)
			F_5.volume-=1;
	}

	void G5OnBtnDown()
	{
		if (!isListOpen) {
			G5.volume=1;
			G5.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "G5OnBtnDown";
				q.Enqueue(lok);
			}
			G5normal.SetActive(false);
			G5touch.SetActive(true);
		}
	}

	void G5OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "G5OnBtnUp";
				q.Enqueue(lok);
			}
			G5touch.SetActive(false);
			G5normal.SetActive(true);

			Invoke("G5delayed", deltaTime);
		}
	}
	void G5delayed()
	{
		while(G5.volume>0)
			G5.volume-=1;
	}

	void G_5OnBtnDown()
	{
		if (!isListOpen) {
			G_5.volume=1;
			G_5.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "G_5OnBtnDown";
				q.Enqueue(lok);
			}
			G_5normal.SetActive(false);
			G_5touch.SetActive(true);
		}
	}

	void G_5OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "G_5OnBtnUp";
				q.Enqueue(lok);
			}
			G_5touch.SetActive(false);
			G_5normal.SetActive(true);

			Invoke("G_5delayed", deltaTime);
		}
	}
	void G_5delayed()
	{
		while(G_5.volume>0)
			G_5.volume-=1;
	}

	void A5OnBtnDown()
	{
		if (!isListOpen) {
			A5.volume=1;
			A5.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "A5OnBtnDown";
				q.Enqueue(lok);
			}
			A5normal.SetActive(false);
			A5touch.SetActive(true);
		}
	}

	void A5OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "A5OnBtnUp";
				q.Enqueue(lok);
			}
			A5touch.SetActive(false);
			A5normal.SetActive(true);

			Invoke("A5delayed", deltaTime);
		}
	}
	void A5delayed()
	{
		while(A5.volume>0)
			A5.volume-=1;
	}

	void A_5OnBtnDown()
	{
		if (!isListOpen) {
			A_5.volume=1;
			A_5.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "A_5OnBtnDown";
				q.Enqueue(lok);
			}
			A_5normal.SetActive(false);
			A_5touch.SetActive(true);
		}
	}

	void A_5OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "A_5OnBtnUp";
				q.Enqueue(lok);
			}
			A_5touch.SetActive(false);
			A_5normal.SetActive(true);

			Invoke("A_5delayed", deltaTime);
		}
	}
	void A_5delayed()
	{
		while(A_5.volume>0)
			A_5.volume-=1;
	}

	void B5OnBtnDown()
	{
		if (!isListOpen) {
			B5.volume=1;
			B5.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "B5OnBtnDown";
				q.Enqueue(lok);
			}
			B5normal.SetActive(false);
			B5touch.SetActive(true);
		}
	}

	void B5OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "B5OnBtnUp";
				q.Enqueue(lok);
			}
			B5touch.SetActive(false);
			B5normal.SetActive(true);

			Invoke("B5delayed", deltaTime);
		}
	}
	void B5delayed()
	{
		while(B5.volume>0)
			B5.volume-=1;
	}

	/// <summary>
	/// Octave 6 follows the C1 pattern, and its key strings match its method names.
	/// </summary>
	void C6OnBtnDown()
	{
		if (!isListOpen) {
			C6.volume=1;
			C6.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "C6OnBtnDown";
				q.Enqueue(lok);
			}
			C6normal.SetActive(false);
			C6touch.SetActive(true);
		}
	}

	void C6OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "C6OnBtnUp";
				q.Enqueue(lok);
			}
			C6touch.SetActive(false);
			C6normal.SetActive(true);

			Invoke("C6delayed", deltaTime);
		}
	}
	void C6delayed()
	{
		while(C6.volume>0)
			C6.volume-=1;
	}

	void C_6OnBtnDown()
	{
		if (!isListOpen) {
			C_6.volume=1;
			C_6.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "C_6OnBtnDown";
				q.Enqueue(lok);
			}
			C_6normal.SetActive(false);
			C_6touch.SetActive(true);
		}
	}

	void C_6OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "C_6OnBtnUp";
				q.Enqueue(lok);
			}
			C_6touch.SetActive(false);
			C_6normal.SetActive(true);

			Invoke("C_6delayed", deltaTime);
		}
	}
	void C_6delayed()
	{
		while(C_6.volume>0)
			C_6.volume-=1;
	}

	void D6OnBtnDown()
	{
		if (!isListOpen) {
			D6.volume=1;
			D6.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "D6OnBtnDown";
				q.Enqueue(lok);
			}
			D6normal.SetActive(false);
			D6touch.SetActive(true);
		}
	}

	void D6OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "D6OnBtnUp";
				q.Enqueue(lok);
			}
			D6touch.SetActive(false);
			D6normal.SetActive(true);

			Invoke("D6delayed", deltaTime);
		}
	}
	void D6delayed()
	{
		while(D6.volume>0)
			D6.volume-=1;
	}

	void D_6OnBtnDown()
	{
		if (!isListOpen) {
			D_6.volume=1;
			D_6.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "D_6OnBtnDown";
				q.Enqueue(lok);
			}
			D_6normal.SetActive(false);
			D_6touch.SetActive(true);
		}
	}

	void D_6OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "D_6OnBtnUp";
				q.Enqueue(lok);
			}
			D_6touch.SetActive(false);
			D_6normal.SetActive(true);

			Invoke("D_6delayed", deltaTime);
		}
	}
	void D_6delayed()
	{
		while(D_6.volume>0)
			D_6.volume-=1;
	}

	void E6OnBtnDown()
	{
		if (!isListOpen) {
			E6.volume=1;
			E6.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "E6OnBtnDown";
				q.Enqueue(lok);
			}
			E6normal.SetActive(false);
			E6touch.SetActive(true);
		}
	}

	void E6OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "E6OnBtnUp";
				q.Enqueue(lok);
			}
			E6touch.SetActive(false);
			E6normal.SetActive(true);

			Invoke("E6delayed", deltaTime);
		}
	}
	void E6delayed()
	{
		while(E6.volume>0)
			E6.volume-=1;
	}

	void F6OnBtnDown()
	{
		if (!isListOpen) {
			F6.volume=1;
			F6.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "F6OnBtnDown";
				q.Enqueue(lok);
			}
			F6normal.SetActive(false);
			F6touch.SetActive(true);
		}
	}

	void F6OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "F6OnBtnUp";
				q.Enqueue(lok);
			}
			F6touch.SetActive(false);
			F6normal.SetActive(true);

			Invoke("F6delayed", deltaTime);
		}
	}
	void F6delayed()
	{
		while(F6.volume>0)
			F6.volume-=1;
	}

	void F_6OnBtnDown()
	{
		if (!isListOpen) {
			F_6.volume=1;
			F_6.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "F_6OnBtnDown";
				q.Enqueue(lok);
			}
			F_6normal.SetActive(false);
			F_6touch.SetActive(true);
		}
	}

	void F_6OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "F_6OnBtnUp";
				q.Enqueue(lok);
			}
			F_6touch.SetActive(false);
			F_6normal.SetActive(true);

			Invoke("F_6delayed", deltaTime);
		}
	}
	void F_6delayed()
	{
		while(F_6.volume>0)
			F_6.volume-=1;
	}

	void G6OnBtnDown()
	{
		if (!isListOpen) {
			G6.volume=1;
			G6.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "G6OnBtnDown";
				q.Enqueue(lok);
			}
			G6normal.SetActive(false);
			G6touch.SetActive(true);
		}
	}

	void G6OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "G6OnBtnUp";
				q.Enqueue(lok);
			}
			G6touch.SetActive(false);
			G6normal.SetActive(true);

			Invoke("G6delayed", deltaTime);
		}
	}
	void G6delayed()
	{
		while(G6.volume>0)
			G6.volume-=1;
	}

	void G_6OnBtnDown()
	{
		if (!isListOpen) {
			G_6.volume=1;
			G_6.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "G_6OnBtnDown";
				q.Enqueue(lok);
			}
			G_6normal.SetActive(false);
			G_6touch.SetActive(true);
		}
	}

	void G_6OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "G_6OnBtnUp";
				q.Enqueue(lok);
			}
			G_6touch.SetActive(false);
			G_6normal.SetActive(true);

			Invoke("G_6delayed", deltaTime);
		}
	}
	void G_6delayed()
	{
		while(G_6.volume>0)
			G_6.volume-=1;
	}

	void A6OnBtnDown()
	{
		if (!isListOpen) {
			A6.volume=1;
			A6.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "A6OnBtnDown";
				q.Enqueue(lok);
			}
			A6normal.SetActive(false);
			A6touch.SetActive(true);
		}
	}

	void A6OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "A6OnBtnUp";
				q.Enqueue(lok);
			}
			A6touch.SetActive(false);
			A6normal.SetActive(true);

			Invoke("A6delayed", deltaTime);
		}
	}
	void A6delayed()
	{
		while(A6.volume>0)
			A6.volume-=1;
	}

	void A_6OnBtnDown()
	{
		if (!isListOpen) {
			A_6.volume=1;
			A_6.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "A_6OnBtnDown";
				q.Enqueue(lok);
			}
			A_6normal.SetActive(false);
			A_6touch.SetActive(true);
		}
	}

	void A_6OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "A_6OnBtnUp";
				q.Enqueue(lok);
			}
			A_6touch.SetActive(false);
			A_6normal.SetActive(true);

			Invoke("A_6delayed", deltaTime);
		}
	}
	void A_6delayed()
	{
		while(A_6.volume>0)
			A_6.volume-=1;
	}

	void B6OnBtnDown()
	{
		if (!isListOpen) {
			B6.volume=1;
			B6.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "B6OnBtnDown";
				q.Enqueue(lok);
			}
			B6normal.SetActive(false);
			B6touch.SetActive(true);
		}
	}

	void B6OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "B6OnBtnUp";
				q.Enqueue(lok);
			}
			B6touch.SetActive(false);
			B6normal.SetActive(true);

			Invoke("B6delayed", deltaTime);
		}
	}
	void B6delayed()
	{
		while(B6.volume>0)
			B6.volume-=1;
	}

	/// <summary>
	/// Octave 7 follows the C1 pattern, and its key strings match its method names.
	/// </summary>
	void C7OnBtnDown()
	{
		if (!isListOpen) {
			C7.volume=1;
			C7.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "C7OnBtnDown";
				q.Enqueue(lok);
			}
			C7normal.SetActive(false);
			C7touch.SetActive(true);
		}
	}

	void C7OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "C7OnBtnUp";
				q.Enqueue(lok);
			}
			C7touch.SetActive(false);
			C7normal.SetActive(true);

			Invoke("C7delayed", deltaTime);
		}
	}
	void C7delayed()
	{
		while(C7.volume>0)
			C7.volume-=1;
	}

	void C_7OnBtnDown()
	{
		if (!isListOpen) {
			C_7.volume=1;
			C_7.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "C_7OnBtnDown";
				q.Enqueue(lok);
			}
			C_7normal.SetActive(false);
			C_7touch.SetActive(true);
		}
	}

	void C_7OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "C_7OnBtnUp";
				q.Enqueue(lok);
			}
			C_7touch.SetActive(false);
			C_7normal.SetActive(true);

			Invoke("C_7delayed", deltaTime);
		}
	}
	void C_7delayed()
	{
		while(C_7.volume>0)
			C_7.volume-=1;
	}

	void D7OnBtnDown()
	{
		if (!isListOpen) {
			D7.volume=1;
			D7.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "D7OnBtnDown";
				q.Enqueue(lok);
			}
			D7normal.SetActive(false);
			D7touch.SetActive(true);
		}
	}

	void D7OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "D7OnBtnUp";
				q.Enqueue(lok);
			}
			D7touch.SetActive(false);
			D7normal.SetActive(true);

			Invoke("D7delayed", deltaTime);
		}
	}
	void D7delayed()
	{
		while(D7.volume>0)
			D7.volume-=1;
	}

	void D_7OnBtnDown()
	{
		if (!isListOpen) {
			D_7.volume=1;
			D_7.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "D_7OnBtnDown";
				q.Enqueue(lok);
			}
			D_7normal.SetActive(false);
			D_7touch.SetActive(true);
		}
	}

	void D_7OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "D_7OnBtnUp";
				q.Enqueue(lok);
			}
			D_7touch.SetActive(false);
			D_7normal.SetActive(true);

			Invoke("D_7delayed", deltaTime);
		}
	}
	void D_7delayed()
	{
		while(D_7.volume>0)
			D_7.volume-=1;
	}

	void E7OnBtnDown()
	{
		if (!isListOpen) {
			E7.volume=1;
			E7.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "E7OnBtnDown";
				q.Enqueue(lok);
			}
			E7normal.SetActive(false);
			E7touch.SetActive(true);
		}
	}

	void E7OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "E7OnBtnUp";
				q.Enqueue(lok);
			}
			E7touch.SetActive(false);
			E7normal.SetActive(true);

			Invoke("E7delayed", deltaTime);
		}
	}
	void E7delayed()
	{
		while(E7.volume>0)
			E7.volume-=1;
	}

	void F7OnBtnDown()
	{
		if (!isListOpen) {
			F7.volume=1;
			F7.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "F7OnBtnDown";
				q.Enqueue(lok);
			}
			F7normal.SetActive(false);
			F7touch.SetActive(true);
		}
	}

	void F7OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "F7OnBtnUp";
				q.Enqueue(lok);
			}
			F7touch.SetActive(false);
			F7normal.SetActive(true);

			Invoke("F7delayed", deltaTime);
		}
	}
	void F7delayed()
	{
		while(F7.volume>0)
			F7.volume-=1;
	}

	void F_7OnBtnDown()
	{
		if (!isListOpen) {
			F_7.volume=1;
			F_7.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "F_7OnBtnDown";
				q.Enqueue(lok);
			}
			F_7normal.SetActive(false);
			F_7touch.SetActive(true);
		}
	}

	void F_7OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "F_7OnBtnUp";
				q.Enqueue(lok);
			}
			F_7touch.SetActive(false);
			F_7normal.SetActive(true);

			Invoke("F_7delayed", deltaTime);
		}
	}
	void F_7delayed()
	{
		while(F_7.volume>0)
			F_7.volume-=1;
	}

	void G7OnBtnDown()
	{
		if (!isListOpen) {
			G7.volume=1;
			G7.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "G7OnBtnDown";
				q.Enqueue(lok);
			}
			G7normal.SetActive(false);
			G7touch.SetActive(true);
		}
	}

	void G7OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "G7OnBtnUp";
				q.Enqueue(lok);
			}
			G7touch.SetActive(false);
			G7normal.SetActive(true);

			Invoke("G7delayed", deltaTime);
		}
	}
	void G7delayed()
	{
		while(G7.volume>0)
			G7.volume-=1;
	}

	void G_7OnBtnDown()
	{
		if (!isListOpen) {
			G_7.volume=1;
			G_7.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "G_7OnBtnDown";
				q.Enqueue(lok);
			}
			G_7normal.SetActive(false);
			G_7touch.SetActive(true);
		}
	}

	void G_7OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "G_7OnBtnUp";
				q.Enqueue(lok);
			}
			G_7touch.SetActive(false);
			G_7normal.SetActive(true);

			Invoke("G_7delayed", deltaTime);
		}
	}
	void G_7delayed()
	{
		while(G_7.volume>0)
			G_7.volume-=1;
	}

	void A7OnBtnDown()
	{
		if (!isListOpen) {
			A7.volume=1;
			A7.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "A7OnBtnDown";
				q.Enqueue(lok);
			}
			A7normal.SetActive(false);
			A7touch.SetActive(true);
		}
	}

	void A7OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "A7OnBtnUp";
				q.Enqueue(lok);
			}
			A7touch.SetActive(false);
			A7normal.SetActive(true);

			Invoke("A7delayed", deltaTime);
		}
	}
	void A7delayed()
	{
		while(A7.volume>0)
			A7.volume-=1;
	}

	void A_7OnBtnDown()
	{
		if (!isListOpen) {
			A_7.volume=1;
			A_7.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "A_7OnBtnDown";
				q.Enqueue(lok);
			}
			A_7normal.SetActive(false);
			A_7touch.SetActive(true);
		}
	}

	void A_7OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "A_7OnBtnUp";
				q.Enqueue(lok);
			}
			A_7touch.SetActive(false);
			A_7normal.SetActive(true);

			Invoke("A_7delayed", deltaTime);
		}
	}
	void A_7delayed()
	{
		while(A_7.volume>0)
			A_7.volume-=1;
	}

	void B7OnBtnDown()
	{
		if (!isListOpen) {
			B7.volume=1;
			B7.Play();
			if ( rec ) // if recording is going on and button down event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "B7OnBtnDown";
				q.Enqueue(lok);
			}
			B7normal.SetActive(false);
			B7touch.SetActive(true);
		}
	}

	void B7OnBtnUp()
	{
		if (!isListOpen) {
			if ( rec ) // if recording is going on and button up event is triggered
			{
				lok.delT = Time.realtimeSinceStartup - T;
				lok.key = "B7OnBtnUp";
				q.Enqueue(lok);
			}
			B7touch.SetActive(false);
			B7normal.SetActive(true);

			Invoke("B7delayed", deltaTime);
		}
	}
	void B7delayed()
	{
		while(B7.volume>0)
			B7.volume-=1;
	}

	/// <summary>
	/// Unity calls OnGUI several times per frame, for layout and for drawing. The state flags carry
	/// decisions from one pass to the next, and dialog boxes are simply redrawn on each pass.
	/// </summary>
	void OnGUI()
	{
   
        // All on-screen controls are drawn only while flag is false.
        if (flag == false )
        {
            if (isKeyboardLocked)
            {
                // GUI.Button is evaluated first, so the button is always drawn and its click
                // consumed. The other conditions only decide whether the click does anything.
                if (GUI.Button(new Rect(Screen.width * 0.85f, Screen.height * 0.27f, Screen.width * 0.1f, Screen.height * 0.15f), string.Empty, keyboardLockedStyle) && !isDisplayRecording && !isDelete)
                {
                    panel.GetComponent<UIDraggablePanel>().enabled = true;
                    isKeyboardLocked = false;
                }
            }
            else
            {
                // Locking turns off NGUI dragging, so touches on the keys play notes instead of
                // scrolling the keyboard.
                if (GUI.Button(new Rect(Screen.width * 0.85f, Screen.height * 0.27f, Screen.width * 0.1f, Screen.height * 0.15f), string.Empty, keyboardUnlockedStyle) && !isDisplayRecording && !isDelete)
                {
                    panel.GetComponent<UIDraggablePanel>().enabled = false;
                    isKeyboardLocked = true;
                }
            }

            if (rec)
            {
                // isMoreGames is tested before GUI.Button, so while a dialog has cleared it this
                // button is not drawn at all.
                if (isMoreGames && GUI.Button(new Rect(Screen.width * 0.225f, Screen.height * 0.27f, Screen.width * 0.1f, Screen.height * 0.15f), string.Empty, recOnStyle) && !isDelete && !isDisplayRecording && !inPlayMode && !isKeyboardShown)
                {
                    // Scroll returns to the start when recording stops. Playback restores the
                    // recorded positions from its first sample.
                    panel.transform.position = new Vector3(0, 0, 0);
                    panel.GetComponent<UIPanel>().clipRange = new Vector4(0, 0, 0, 0);
                    isDelete = false;
                    isDisplayRecording = false;
                    rec = false;
                    play = false;
                    recTime = false;
                    // An empty take is never saved. This is what guarantees LoadRecording finds at
                    // least one event before its end marker.
                    if (q.Count > 0)
                    {
                        isKeyboardRequested = true;
                    }
                    else
                    {
                        emptyRec = true;
                    }
                }
            }
            else if (isMoreGames && GUI.Button(new Rect(Screen.width * 0.225f, Screen.height * 0.27f, Screen.width * 0.1f, Screen.height * 0.15f), string.Empty, recOffStyle) && !isDelete && !inPlayMode && !isDisplayRecording && !isKeyboardShown)
            {
                // Starting a take closes any open list, so key presses are heard and recorded.
                isListOpen = false;
                isDelete = false;
                isDisplayRecording = false;
                rec = true;
                // Empties both event queues and both scroll queues, so a new take never carries
                // events from an earlier one.
                clone.Clear();
                q.Clear();
                tclone.Clear();
                tq.Clear();
                play = false;
                firstPlay = false;
                // Baseline for every key event's time offset. It must be taken when recording
                // starts.
                T = Time.realtimeSinceStartup;

                timer = 0;
                displayTime = 0;
                recTime = true;
            }

            // Runs once, because the flag is cleared right away. recCounter in PlayerPrefs numbers
            // the suggested names, so the fifth prompt offers "Recording 5".
            if (isKeyboardRequested)
            {
                isKeyboardShown = true;
                PlayerPrefs.SetInt("recCounter", PlayerPrefs.GetInt("recCounter") + 1);
                keyboardInput = "Recording " + PlayerPrefs.GetInt("recCounter");
                // While isKeyboardShown is set, Record, Play and Delete are blocked until the
                // keyboard closes.
                keyboard = TouchScreenKeyboard.Open(keyboardInput, TouchScreenKeyboardType.ASCIICapable, false, false, false, false);
                isKeyboardRequested = false;
                isNamePending = true;
            }

            if (isNamePending)
            {
                // Cancelling discards the take from all four queues.
                if (keyboard.wasCanceled)
                {
                    q.Clear();
                    tq.Clear();
                    clone.Clear();
                    tclone.Clear();
                    isKeyboardShown = false;
                    isNamePending = false;

                    int number = UnityEngine.Random.Range(0, 10);
                    if (number < 5 && ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Default)) {
                        ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
                    } else
                    {
                        StartApp.StartAppWrapper.showAd();
                        StartApp.StartAppWrapper.loadAd();
                    }
                }
            }

            if (isNamePending)
            {
                if (keyboard.done)
                {
                    isKeyboardShown = false;
                    keyboardInput = keyboard.text;
                    // A slash would point into a subfolder, so the keyboard is reopened instead.
                    // That also advances recCounter for the suggested name.
                    if (keyboardInput.Contains("/"))
                    {
                        isNamePending = false;
                        isKeyboardRequested = true;
                    }
                    else if (File.Exists(Application.persistentDataPath + "/" + keyboardInput + ".dat"))
                    {
                        // Name clash. keyboard.done and isNamePending both stay true, so this
                        // branch redraws the Replace/Rename box on every OnGUI pass until one of
                        // them is pressed.
                        isMoreGames = false;
                        isListOpen = true;
                        // Setting isListOpen makes key presses behind the box be ignored.
                        GUI.Box(new Rect(Screen.width * 0.2f, Screen.height * 0.3f, Screen.width * 0.6f, Screen.height * 0.15f), string.Empty, sameNameStyle);

                        if (GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0.38f, Screen.width * 0.275f, Screen.height * 0.075f), string.Empty, replaceStyle))
                        {
                            isMoreGames = true;
                            isListOpen = false;
                            SaveRecording();
                            isNamePending = false;

                            int number = UnityEngine.Random.Range(0, 10);
                            if (number < 5 && ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Default) ) {
                                ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
                            } else
                            {
                                StartApp.StartAppWrapper.showAd();
                                StartApp.StartAppWrapper.loadAd();
                            }
                        }
                        // Rename reopens the keyboard. The take stays in q and tq until a name is
                        // accepted or the keyboard is cancelled.
                        if (GUI.Button(new Rect(Screen.width * 0.525f, Screen.height * 0.38f, Screen.width * 0.275f, Screen.height * 0.075f), string.Empty, renameStyle))
                        {
                            isMoreGames = true;
                            isListOpen = false;
                            isKeyboardRequested = true;
                            isNamePending = false;
                        }
                    }
                    else
                    {
                        // A new name saves straight away without asking.
                        SaveRecording();
                        isNamePending = false;

                        int number = UnityEngine.Random.Range(0, 10);
                        if (number < 5 && ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Default)) {
                            ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
                        } else
                        {
                            StartApp.StartAppWrapper.showAd();
                            StartApp.StartAppWrapper.loadAd();
                        }
                    }
                }
            }

            if (inPlayMode)
            {
                // Stop reloads the scene, which destroys this object along with every pending
                // Invoke, so queued notes stop at once.
                if (isMoreGames && GUI.Button(new Rect(Screen.width * 0.375f, Screen.height * 0.27f, Screen.width * 0.1f, Screen.height * 0.15f), string.Empty, stopStyle))
                {
                    int number = UnityEngine.Random.Range(0, 10);
                    if ( number < 5 && ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Default)) {
                        ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
                    } else
                    {
                        StartApp.StartAppWrapper.showAd();
                        StartApp.StartAppWrapper.loadAd();
                    }

                    Application.LoadLevel(Application.loadedLevel);
                }
            }
            else if (play)
            {
                // play is true only while the list is open. Pressing the button again closes the
                // list and resets the clock.
                if (isMoreGames && GUI.Button(new Rect(Screen.width * 0.375f, Screen.height * 0.27f, Screen.width * 0.1f, Screen.height * 0.15f), string.Empty, playOnStyle) && !isDelete && !rec && !inPlayMode && !isKeyboardShown)
                {
                    isListOpen = false;
                    isDelete = false;
                    play = false;
                    rec = false;
                    firstPlay = true;
                    isDisplayRecording = false;
                    playTime = false;
                    timer = 0;
                    displayTime = 0;
                    isMoreGames = true;
                }
            }
            else
            {
                if (isMoreGames && GUI.Button(new Rect(Screen.width * 0.375f, Screen.height * 0.27f, Screen.width * 0.1f, Screen.height * 0.15f), string.Empty, playOffStyle) && !isDelete && !rec && !inPlayMode && !isKeyboardShown)
                {
                    isMoreGames = true;
                    isDelete = false;
                    play = true;
                    rec = false;
                    firstPlay = true;
                    // Sorted newest first by creation time. The Delete list uses the same order.
                    filePaths = System.IO.Directory.GetFiles(Application.persistentDataPath + "/", "*.dat")
                        .OrderByDescending(file => new System.IO.FileInfo(file).CreationTime)
                            .ToArray();
                    // No saved files, so the notice is shown and the Play state is undone.
                    if (filePaths.Length == 0)
                    {
                        emptyPlay = true;
                        play = false;
                        firstPlay = false;
                    }
                    else
                    {
                        isListOpen = true;
                        for (int i = 0; i < filePaths.Length; i++)
                        {
                            // Keeps the bare names. LoadRecording and the delete code rebuild full
                            // paths from them.
                            filePaths[i] = System.IO.Path.GetFileNameWithoutExtension(filePaths[i]);
                        }
                        isDisplayRecording = true;
                    }
                }
            }
				
            if (isDisplayRecording)
            {
                // Each row is 75 pixels high. Four recordings make 300 px of content inside a view
                // 0.65 of the screen tall, and scrolling appears once the rows are taller than the
                // view.
                gridRect = new Rect(Screen.width * 0.35f, Screen.height * 0.45f, Screen.width * 0.15f, 75 * filePaths.Length);
                scrollPos = GUI.BeginScrollView(new Rect(Screen.width * 0.35f, Screen.height * 0.45f, Screen.width * 0.1625f, Screen.height - (Screen.height * 0.35f)), scrollPos, gridRect);
                selectionGridInt = GUI.SelectionGrid(new Rect(Screen.width * 0.35f, Screen.height * 0.45f, Screen.width * 0.15f, 75 * filePaths.Length), selectionGridInt, filePaths, 1);
                GUI.EndScrollView();
                // A row was picked. Resetting selectionGridInt to -1 afterwards stops the next
                // OnGUI pass from loading it again.
                if (selectionGridInt != -1)
                {
                    isListOpen = false;
                    play = false;
                    isDisplayRecording = false;
                    q.Clear();
                    tq.Clear();
                    clone.Clear();
                    tclone.Clear();
                    playTime = true;
                    timer = 0;
                    displayTime = 0;
                    // The queues are cleared and the clock reset before loading, because
                    // LoadRecording refills them only when firstPlay is true.
                    LoadRecording(filePaths[selectionGridInt]);
                    selectionGridInt = -1;
                }
            }

            if (isDelete && !rec && !inPlayMode)
            {
                // With the delete list open, the same button closes it without deleting anything.
                if (isMoreGames && GUI.Button(new Rect(Screen.width * 0.525f, Screen.height * 0.27f, Screen.width * 0.1f, Screen.height * 0.15f), string.Empty, deleteStyle) && !isDisplayRecording && !rec && !inPlayMode && !isKeyboardShown)
                {
                    isDisplayRecording = false;
                    isListOpen = false;
                    isDelete = false;
                    isMoreGames = true;
                }
            }
            else if (!rec && !inPlayMode && isMoreGames && GUI.Button(new Rect(Screen.width * 0.525f, Screen.height * 0.27f, Screen.width * 0.1f, Screen.height * 0.15f), string.Empty, deleteStyle) && !isDisplayRecording && !rec && !inPlayMode && !isKeyboardShown)
            {
                // Opens the delete list. Pressing Delete again while it is open runs the branch
                // above and closes it.
                isDisplayRecording = false;
                isListOpen = true;
                isDelete = true;
                isMoreGames = true;
            }
			
            // The list is re-read from disk on every OnGUI pass while deleting, so a deletion
            // shows up on the next pass.
            if (isDelete)
            {
                filePaths = System.IO.Directory.GetFiles(Application.persistentDataPath + "/", "*.dat")
                    .OrderByDescending(file => new System.IO.FileInfo(file).CreationTime)
                        .ToArray();
                if (filePaths.Length == 0)
                {
                    emptyDelete = true;
                }
                else
                {
                    for (int i = 0; i < filePaths.Length; i++)
                    {
                        filePaths[i] = System.IO.Path.GetFileNameWithoutExtension(filePaths[i]);
                    }
                    // isMoreGames is false while the confirm box is up. The list is hidden then,
                    // but selectionGridInt keeps the chosen row.
                    if ( isMoreGames  )
                    {
                        gridRect = new Rect(Screen.width * 0.5125f, Screen.height * 0.45f, Screen.width * 0.15f, 75 * filePaths.Length);
                        scrollPos = GUI.BeginScrollView(new Rect(Screen.width * 0.5125f, Screen.height * 0.45f, Screen.width * 0.1625f, Screen.height - (Screen.height * 0.35f)), scrollPos, gridRect);
                        selectionGridInt = GUI.SelectionGrid(new Rect(Screen.width * 0.5125f, Screen.height * 0.45f, Screen.width * 0.15f, 75 * filePaths.Length), selectionGridInt, filePaths, 1);
                        GUI.EndScrollView();
                    }
                    // The confirm box stays up across passes because selectionGridInt remains set
                    // until Yes or No is pressed.
                    if (selectionGridInt != -1)
                    {
                        isMoreGames = false;
                        isListOpen = true;
                        play = false;
                        GUI.Box(new Rect(Screen.width * 0.2f, Screen.height * 0.2f, Screen.width * 0.6f, Screen.height * 0.15f), string.Empty, reallyDeleteStyle);
                        if (GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0.38f, Screen.width * 0.275f, Screen.height * 0.075f), string.Empty, yesStyle))
                        {
                            isMoreGames = true;
                            isListOpen = false;
                            // Deletes the main file, then its Drag file, both by the take's name as
                            // SaveRecording named them, since the Drag folder's order need not
                            // match the list.
                            System.IO.File.Delete(Application.persistentDataPath + "/" + filePaths[selectionGridInt] + ".dat");
                            System.IO.File.Delete(Application.persistentDataPath + "/Drag/" + filePaths[selectionGridInt] + "Drag.dat");

                            int number = UnityEngine.Random.Range(0, 10);
                            if (number < 5 && ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Default)) {
                                ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
                            } else
                            {
                                StartApp.StartAppWrapper.showAd();
                                StartApp.StartAppWrapper.loadAd();
                            }
                            // Closes delete mode and clears the pick, so the list does not reopen
                            // on the next pass.
                            isDelete = false;
                            selectionGridInt = -1;
                        }
                        else if (GUI.Button(new Rect(Screen.width * 0.525f, Screen.height * 0.38f, Screen.width * 0.275f, Screen.height * 0.075f), string.Empty, noStyle))
                        {
                            int number = UnityEngine.Random.Range(0, 10);
                            if (number < 5 && ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Default)) {
                                ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
                            } else
                            {
                                StartApp.StartAppWrapper.showAd();
                                StartApp.StartAppWrapper.loadAd();
                            }
                            isMoreGames = true;
                            isListOpen = false;
                            isDelete = false;
                            selectionGridInt = -1;
                        }
                    }
                }
            }
	
            if (recTime)
            {
                // displayTime = 125 gives minutes 2.08 and seconds 5, which is shown as "02:05".
                float minutes = displayTime / 60;
                float seconds = displayTime % 60;
                text = string.Format("{0:00}:{1:00}", (int)minutes, (int)seconds);
                GUI.Label(new Rect(Screen.width * 0.6f, Screen.height * 0.3f, Screen.width * 0.15f, Screen.height * 0.1f), text, timeTraveller);
            }
		
            if (playTime)
            {
                float minutes = displayTime / 60;
                float seconds = displayTime % 60;
                text = string.Format("{0:00}:{1:00}", (int)minutes, (int)seconds);
                GUI.Label(new Rect(Screen.width * 0.6f, Screen.height * 0.3f, Screen.width * 0.15f, Screen.height * 0.1f), text, timeTraveller);
            }
			
            if (emptyRec)
            {
                isMoreGames = false;
                GUI.Box(new Rect(Screen.width * 0.2f, Screen.height * 0.25f, Screen.width * 0.6f, Screen.height * 0.15f), string.Empty, emptyRecStyle);
                // Restart reloads the scene after 1.5 s. Invoke is called on every OnGUI pass
                // while the flag is set, and the first one to fire ends the rest by reloading.
                Invoke("Restart", 1.5f);
            }
			
            if (emptyPlay)
            {
                isMoreGames = false;
                GUI.Box(new Rect(Screen.width * 0.2f, Screen.height * 0.25f, Screen.width * 0.6f, Screen.height * 0.15f), string.Empty, emptyPlayStyle);
                Invoke("Restart", 1.5f);
            }
            if (emptyDelete)
            {
                isMoreGames = false;
                GUI.Box(new Rect(Screen.width * 0.2f, Screen.height * 0.25f, Screen.width * 0.6f, Screen.height * 0.15f), string.Empty, emptyDeleteStyle);
                Invoke("Restart", 1.5f);
            }
				
            // The more-games button is hidden while either clock runs and while a dialog has
            // cleared isMoreGames.
            if (isMoreGames && !recTime && !playTime)
            {
                if ( GUI.Button(new Rect(Screen.width * 0.675f, Screen.height * 0.27f, Screen.width * 0.1f, Screen.height * 0.15f), string.Empty, moreGamesStyle)) 
                {
                    // Opens the developer's store listing.
                    Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Games&hl=en");
                }
            }
        }
	}
	
	/// <summary>
	/// Reloading the level resets all instance fields. Static fields such as flag, clone, tclone
	/// and index keep their values.
	/// </summary>
	void Restart()
	{
		Application.LoadLevel(Application.loadedLevel);
	}
}
