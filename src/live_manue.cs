/*
 * Draws a main menu, a quit dialog, a help screen and a level-select screen with Unity's
 * immediate-mode GUI, showing one screen per frame according to a set of boolean flags. Start
 * loads every button texture from Resources and lays out all rectangles in an 800x480 reference
 * space, which GetWidth and GetHeight scale to the real screen. Level lock state lives in
 * PlayerPrefs under "LockedLevel" plus the level number, where 0 means locked. Choosing a list
 * item sets the selected level and its preview image, and the Play button loads that scene only if
 * its stored value is non-zero. Pressing Escape switches to the quit dialog.
 */
using UnityEngine;
using System;
using System.Linq;


[System.Serializable]
[RequireComponent (typeof(AudioSource))]
public class live_manue : MonoBehaviour {
	public GUIStyle playStyle;
	public GUIStyle startStyle;
	public GUIStyle moreStyle;

	public Texture2D left;
	public Texture2D right;

	public GUIStyle soundon;
	public GUIStyle soundoff;
	public GUIStyle backStyle;
	public GUIStyle sharebtn;
	public Texture2D title;
	public Texture2D aboutUs;
	public Texture2D dialogframe;
	public Texture2D backgroundScreen1;		
	public Texture2D levelbackgroundScreen1;	
	
	public GUIStyle yes;
	public GUIStyle no;

	public GUIStyle help;

	/// <summary>
	/// These rectangles, through backPos below, are all reassigned in Start from the 800x480
	/// layout, so any values set in the inspector are replaced at runtime.
	/// </summary>
	public Rect playPos;
	public Rect startPos ;
	/// <summary>
	/// True while the music is playing; it decides whether the speaker button draws the on or the
	/// off style.
	/// </summary>
	public bool IsSound=true;
	/// <summary>
	/// These three flags, together with showtitle, pick the screen; OnGUI tests them in a fixed
	/// order, so the earlier flag wins when several are set.
	/// </summary>
	public bool Isdialog;
	public bool helpdialog ;
	public bool levelshow ;

	
	public Rect morePos,titlePos;
	public Rect leftPos ;
	public Rect rightPos;
	public Rect helpose ;
	public Rect soundpos ;
	public  Rect sharepos;
	public Rect aboutCPos ;								
	public Rect backgroundScreenPos1;
	public Rect backPos ;
	public AudioClip onbuttonclick;
	/// <summary>
	/// Holds the level list's scroll offset between frames; BeginScrollView returns the updated
	/// value and it must be stored back here or the list cannot scroll.
	/// </summary>
	public Vector2 scrollPosition = Vector2.zero;
	
	public GUISkin SliderSkin;
	public GUIStyle labels;
	public GUIStyle labels1;
	
	private bool loadbar = false;
	/// <summary>
	/// Driven by Time.time in Update and clamped to 0..1 where it is drawn.
	/// </summary>
	public float progress = 0;

	/// <summary>
	/// The loading bar's pixel position and size, recomputed in Start as fractions of the screen.
	/// </summary>
	public Vector2 pos = new Vector2(0,0);
	public Vector2 size = new Vector2(0,0);

	public Texture2D progressBarEmpty;
	public Texture2D loadingtexture;
	public Texture2D progressBarFull;

	float w;
	float h;
	
	bool showtitle=true;


	public int counter;
	AsyncOperation async;
	public Texture2D[] imagearray;
	public Texture2D selectedImage;


	/// <summary>
	/// Level-select layout rectangles, assigned in Start with the same reference scaling.
	/// </summary>
	public Rect levelFramePos,listviewback,descriptionpos,descriptionimgpos,leveltextpos;
	public Rect buttonRect2;
	public GUIStyle startbtn;
	public Rect backPos1;
	bool isLoadingLevel;
	bool isLocked;
	/// <summary>
	/// The selected level number, used as the PlayerPrefs key suffix, the index into imagearray and
	/// the scene build index passed to LoadLevel.
	/// </summary>
	public int ISlevel;
	public GUIStyle buttonStyle;
	public GUIStyle backStyle1;
	public GUIStyle level1Texture;
	public GUIStyle level2Texture;
	public GUIStyle level3Texture;
    	public GUIStyle level4Texture;
	public GUIStyle level5Texture;
    	public GUIStyle level6Texture;
	public Texture2D levelFrame;
	public Texture2D listviewbg;
	public Texture2D desrptionbg;
    	public Texture LevelLockedTexture;
	private GameObject banner;
    	
    
	
	
	// Use this for initialization
	[System.NonSerialized]
	public static bool isMenuAds=true;
	public virtual void  Start (){
		GetComponent<AudioSource>().volume=0.6f;
		
		ISlevel=1;
		
		// imagearray needs at least two entries here, because index 1 is read for the default
		// selection.
		selectedImage=imagearray[ISlevel];
		showtitle=false;
		loadbar=true;
		labels.normal.textColor=Color.white;
		labels.fontSize=GetWidth(36);
		
		labels.fontSize = TimerFormat.getFontSize(25);
		labels1.normal.textColor=Color.white;
		labels1.fontSize=GetFontSize(50);
		// The screen size is read only once, so pos and size keep these values even if the
		// resolution changes later.
		w = Screen.width;
		h = Screen.height;
		// For an 800x480 screen this gives pos (240, 408) and size (280, 14.4), because w and h
		// are floats and the division is not truncated.
		pos = new Vector2((w*30/100), (h*85/100));
		size = new Vector2((w*35/100), (h*3/100));
		
		
		// Each button style gets a normal texture plus one highlighted texture that serves as both
		// hover and active, so a press looks the same as a hover; a missing asset leaves that
		// background null.
		playStyle.normal.background=Resources.Load("MainMenu/menu_Play_N") as Texture2D;
		playStyle.hover.background=Resources.Load("MainMenu/menu_Play_H") as Texture2D;
		playStyle.active.background=Resources.Load("MainMenu/menu_Play_H") as Texture2D;
		
		startStyle.normal.background=Resources.Load("MainMenu/start_n") as Texture2D;
		startStyle.hover.background=Resources.Load("MainMenu/start_h") as Texture2D;
		startStyle.active.background=Resources.Load("MainMenu/start_h") as Texture2D;
		
		sharebtn.normal.background=Resources.Load("MainMenu/Share_off") as Texture2D;
		sharebtn.hover.background=Resources.Load("MainMenu/Share_on")as Texture2D;
		sharebtn.active.background=Resources.Load("MainMenu/Share_on")as Texture2D;
		
		dialogframe=Resources.Load("dialog_frame")as Texture2D;
		left=Resources.Load("MainMenu/left") as Texture2D;
		right=Resources.Load("MainMenu/right") as Texture2D;
		
		aboutUs=Resources.Load("Help") as Texture2D;
		
		title=Resources.Load("title") as Texture2D;
		
		yes.normal.background=Resources.Load("Yes_OFF") as Texture2D;
		yes.hover.background=Resources.Load("Yes_ON") as Texture2D;
		yes.active.background=Resources.Load("Yes_ON") as Texture2D;
		
		no.normal.background=Resources.Load("No_OFF") as Texture2D;
		no.hover.background=Resources.Load("No_ON") as Texture2D;
		no.active.background=Resources.Load("No_ON") as Texture2D;
		
		moreStyle.normal.background=Resources.Load("MainMenu/more-games_off")as Texture2D;
		moreStyle.hover.background=Resources.Load("MainMenu/more-games_on")as Texture2D;
		moreStyle.active.background=Resources.Load("MainMenu/more-games_on")as Texture2D;
		
		soundon.normal.background=Resources.Load("MainMenu/music_on")as Texture2D;
		soundon.hover.background=Resources.Load("MainMenu/music_on")as Texture2D;
		soundon.active.background=Resources.Load("MainMenu/music_on")as Texture2D;
		
		soundoff.normal.background=Resources.Load("MainMenu/music_off")as Texture2D;
		soundoff.hover.background=Resources.Load("MainMenu/music_off")as Texture2D;
		soundoff.active.background=Resources.Load("MainMenu/music_off")as Texture2D;
		
		help.normal.background=Resources.Load("MainMenu/menu_Help_N")as Texture2D;
		help.hover.background=Resources.Load("MainMenu/menu_Help_H")as Texture2D;
		help.active.background=Resources.Load("MainMenu/menu_Help_H")as Texture2D;
		
		backStyle.normal.background=Resources.Load("back")as Texture2D;
		backStyle.hover.background=Resources.Load("back-on")as Texture2D;
		backStyle.active.background=Resources.Load("back-on")as Texture2D;
		backgroundScreen1=Resources.Load("MainMenu/menu bg")as Texture2D;
		levelbackgroundScreen1=Resources.Load("LevelsMenu/level BG")as Texture2D;
		
		 // All coordinates are written for an 800x480 design and scaled, so the full-screen
		 // background is always exactly Screen.width by Screen.height, apart from int truncation.
		 backgroundScreenPos1=new Rect(0, 0, GetWidth(800), GetHeight(480));
		 playPos=new Rect(GetWidth(610), GetHeight(280), GetWidth(150), GetHeight(150));
		 startPos=new Rect(GetWidth(600), GetHeight(280), GetWidth(150), GetHeight(150));
        
		 morePos=new Rect(GetWidth(40), GetHeight(330), GetWidth(170), GetHeight(75));
         titlePos=new Rect(GetWidth(300), GetHeight(10), GetWidth(220), GetHeight(130));
         leftPos=new Rect(GetWidth(5), GetHeight(250), GetWidth(100), GetHeight(300));
         rightPos=new Rect(GetWidth(680), GetHeight(250), GetWidth(100), GetHeight(300));
         helpose=new Rect(GetWidth(50), GetHeight(400), GetWidth(80), GetHeight(60));
         soundpos=new Rect(GetWidth(680), GetHeight(0), GetWidth(70), GetHeight(70));
         sharepos=new Rect(GetWidth(40), GetHeight(220), GetWidth(170), GetHeight(80));
         aboutCPos=new Rect(GetWidth(10), GetHeight(0), GetWidth(300), GetHeight(150));
        
         backPos=new Rect(GetWidth(730), GetHeight(5), GetWidth(70), GetHeight(70));
		 
		 levelFramePos =new Rect(GetWidth(55),GetHeight(30),GetWidth(210),GetHeight(65));
		listviewback =new Rect(GetWidth(58),GetHeight(85),GetWidth(210),GetHeight(250));
		 descriptionpos =new Rect(GetWidth(55),GetHeight(325),GetWidth(218),GetHeight(120));
		 descriptionimgpos =new Rect(GetWidth(69),GetHeight(333),GetWidth(190),GetHeight(101));
		leveltextpos =new Rect(GetWidth(75),GetHeight(420),GetWidth(50),GetHeight(50));
		 backPos1=new Rect(GetWidth(9), GetHeight(420), GetWidth(70), GetHeight(50));
		 
		 // Drawn over locked items in createLevelItem, where it is cast to Texture2D for a
		 // GUIStyle background.
		 LevelLockedTexture =Resources.Load("LevelsMenu/lock")as Texture;
		 
		 levelFrame =Resources.Load("LevelsMenu/level screen")as Texture2D;
		 listviewbg =Resources.Load("LevelsMenu/level box")as Texture2D;
		 desrptionbg =Resources.Load("LevelsMenu/mission details")as Texture2D;
		 
		 backStyle1.normal.background=Resources.Load("back")as Texture2D;
		backStyle1.hover.background=Resources.Load("back-on")as Texture2D;
		backStyle1.active.background=Resources.Load("back-on")as Texture2D;
		level1Texture.normal.background=Resources.Load("LevelsMenu/level Normal")as Texture2D;
		level1Texture.hover.background=Resources.Load("LevelsMenu/level Hover")as Texture2D;
		level1Texture.active.background=Resources.Load("LevelsMenu/level")as Texture2D;
		
		level2Texture.normal.background=Resources.Load("LevelsMenu/level Normal")as Texture2D;
		level2Texture.hover.background=Resources.Load("LevelsMenu/level Hover")as Texture2D;
		level2Texture.active.background=Resources.Load("LevelsMenu/Level")as Texture2D;
		
		level3Texture.normal.background=Resources.Load("LevelsMenu/level Normal")as Texture2D;
		level3Texture.hover.background=Resources.Load("LevelsMenu/level Hover")as Texture2D;
		level3Texture.active.background=Resources.Load("LevelsMenu/Level")as Texture2D;
		
		level4Texture.normal.background=Resources.Load("LevelsMenu/level Normal")as Texture2D;
		level4Texture.hover.background=Resources.Load("LevelsMenu/level Hover")as Texture2D;
		level4Texture.active.background=Resources.Load("LevelsMenu/Level")as Texture2D;
		
		level5Texture.normal.background=Resources.Load("LevelsMenu/level Normal")as Texture2D;
		level5Texture.hover.background=Resources.Load("LevelsMenu/level Hover")as Texture2D;
		level5Texture.active.background=Resources.Load("LevelsMenu/Level")as Texture2D;
		
		level6Texture.normal.background=Resources.Load("LevelsMenu/level Normal")as Texture2D;
		level6Texture.hover.background=Resources.Load("LevelsMenu/level Hover")as Texture2D;
		level6Texture.active.background=Resources.Load("LevelsMenu/Level")as Texture2D;
		
                     
                         // Level 1 is marked unlocked on every start, and Save writes it out; the
                         // values of the other levels are left as stored.
                         PlayerPrefs.SetInt("LockedLevel1",1);
                        PlayerPrefs.Save();
        
	}
	
    
      public virtual  void  Update () {
                // Grows with time since startup whatever screen is shown; at 0.09 per second the
                // bar fills after about 11.1 seconds.
                progress = Time.time*0.09f;
          // Only sets the flag; OnGUI then puts the quit dialog ahead of the help and level
          // screens, which keep their own flags.
          if( Input.GetKeyDown(KeyCode.Escape)){
			 Isdialog=true;
          }
    }

	
	
	
	
		
	/// <summary>
	/// Draws exactly one screen per GUI event, checked in priority order: title with loading bar,
	/// quit dialog, help, level select, and otherwise the main menu.
	/// </summary>
	public virtual void  OnGUI (){
			if(showtitle){
				
				showTitle();
				loadingbar();
			}
        else if( Isdialog) {
			quitdialog();
		}
        else if( helpdialog)
		{
			showAboutWindow();
		}
        else if( levelshow)
		{
			
			
			
			MapMenu();
		}
        else
            showgui();
    }
    
    /// <summary>
    /// Draws the main menu's background, title and buttons; each button plays the click sound
    /// through the same AudioSource that carries the music.
    /// </summary>
    public virtual void  showgui (){
			
			
			
		GUI.DrawTexture(backgroundScreenPos1,backgroundScreen1);
		GUI.DrawTexture(titlePos,title);
		// Start only switches to the level-select screen; no scene is loaded from here.
		if (GUI.Button (startPos, "", startStyle ))
		{
			levelshow=true;
			GetComponent<AudioSource>().PlayOneShot(onbuttonclick);
		}
		
		
		
		if (GUI.Button (sharepos, "", sharebtn ))
		{
			GetComponent<AudioSource>().PlayOneShot(onbuttonclick);
		}
		
		
		if (GUI.Button (morePos, "", moreStyle )) {
			Application.OpenURL("https://games.example/artist/more-games");
			GetComponent<AudioSource>().PlayOneShot(onbuttonclick);
		}
		 
		 
		 
		
		 // The "sound on" button pauses the AudioSource clip and sets IsSound false; the "sound off"
		 // button restarts it and sets IsSound true.
		 if (!IsSound)
		 {
		    if( GUI.Button(soundpos, "", soundoff))
		    {
		    	 IsSound=true;
			     GetComponent<AudioSource>().Play();
			     GetComponent<AudioSource>().PlayOneShot(onbuttonclick);
		    }
		 }
		 else if( GUI.Button(soundpos, "", soundon))
		 {
		    	 IsSound=false;
			     GetComponent<AudioSource>().Pause();
			     GetComponent<AudioSource>().PlayOneShot(onbuttonclick);
		 }
    	
    }
	
	
	/// <summary>
	/// Yes quits the application, and No clears Isdialog so OnGUI falls back to whichever screen
	/// flag is still set, for example the level list if levelshow is true.
	/// </summary>
	public virtual void  quitdialog (){
        GUI.DrawTexture(new Rect(GetWidth(130), GetHeight(100), GetWidth(550), GetHeight(350)),dialogframe);
        if (GUI.Button (new Rect(GetWidth(230), GetHeight(280), GetWidth(80), GetHeight(80)), "", yes)){
			Application.Quit();
			GetComponent<AudioSource>().PlayOneShot(onbuttonclick);
        }
        
        
        if (GUI.Button (new Rect(GetWidth(510), GetHeight(280), GetWidth(80), GetHeight(80)), "", no)){
			Isdialog=false;
			GetComponent<AudioSource>().PlayOneShot(onbuttonclick);
        }
    }
    
	/// <summary>
	/// Scales a y value from the 480-pixel reference height; on a 1080-pixel screen, 240 becomes 50
	/// percent, which gives 540, with the fraction dropped by the int cast.
	/// </summary>
	public virtual int GetHeight (float value)
	{
		float percent = ((value*100)/480);
		return (int)((Screen.height*percent)/100);
	}
	
	
	
	/// <summary>
	/// Scales an x value from the 800-pixel reference width; on a 1920-pixel screen, 400 becomes 50
	/// percent, which gives 960.
	/// </summary>
	public virtual int GetWidth (float value)
	{
		float percent = ((value*100)/800);
		return (int)((Screen.width*percent)/100);
	}
	
	
	/// <summary>
	/// Draws the level-select screen: the frame, the preview image of the selected level, its
	/// number, a scrollable list of level buttons and the Play button.
	/// </summary>
	public virtual void  MapMenu (){
			GUI.DrawTexture(backgroundScreenPos1, levelbackgroundScreen1);
		GUI.DrawTexture(levelFramePos, levelFrame);
		GUI.DrawTexture(listviewback, listviewbg);
		GUI.DrawTexture(descriptionpos, desrptionbg);
		GUI.DrawTexture(descriptionimgpos, selectedImage);
		GUI.Label(leveltextpos, "Level "+ISlevel, labels1);
	 		
         if (GUI.Button(backPos1, "",backStyle1)) {
           levelshow=false;
            GetComponent<AudioSource>().PlayOneShot(onbuttonclick);
        }
		
		  
		 // The skin is loaded and assigned on every frame this screen is drawn, and it applies to
		 // the controls drawn after this point, including the scroll view's scrollbar.
		 SliderSkin = Resources.Load("SliderSkin") as GUISkin;
		 GUI.skin=SliderSkin;
		  // A 200x220 viewport shows a 170x560 content area whose top is at reference y 80, and
		  // the final true always shows the vertical scrollbar.
		  scrollPosition = GUI.BeginScrollView(new Rect(GetWidth(60),GetHeight(90), GetWidth(200), GetHeight(220)), scrollPosition, new Rect(GetWidth(0), GetHeight(80),GetWidth(170), GetHeight(560)), false, true);
		  // Item positions are in the scroll view's content coordinates and are spaced 50
		  // reference units apart, starting at y 100 so they fall inside the content rectangle.
		  createLevelItem(1,GetWidth(10),GetHeight(100),GetWidth(180),GetHeight(50),level1Texture,"Level 1");
		  createLevelItem(2,GetWidth(10),GetHeight(150),GetWidth(180),GetHeight(50),level2Texture,"Level 2");
		  createLevelItem(3,GetWidth(10),GetHeight(200),GetWidth(180),GetHeight(50),level3Texture,"Level 3");
		  createLevelItem(4,GetWidth(10),GetHeight(250),GetWidth(180),GetHeight(50),level4Texture,"Level 4");
		  createLevelItem(5,GetWidth(10),GetHeight(300),GetWidth(180),GetHeight(50),level5Texture,"Level 5");
		  createLevelItem(6,GetWidth(10),GetHeight(350),GetWidth(180),GetHeight(50),level6Texture,"Level 6");
		  createLevelItem(6,GetWidth(10),GetHeight(400),GetWidth(180),GetHeight(50),level6Texture,"Level 7");
		  createLevelItem(6,GetWidth(10),GetHeight(450),GetWidth(180),GetHeight(50),level6Texture,"Level 8");
		  createLevelItem(6,GetWidth(10),GetHeight(500),GetWidth(180),GetHeight(50),level6Texture,"Level 9");
		  createLevelItem(6,GetWidth(10),GetHeight(550),GetWidth(180),GetHeight(50),level6Texture,"Level 10");
		  
		  
		  
		  
		  
		GUI.EndScrollView();
				
		// Loading is refused when the stored value for ISlevel is 0, so selecting a locked item
		// and pressing Play does nothing.
		if (GUI.Button (playPos, "", playStyle )) {	
			print ("level "+ISlevel+" islocked "+PlayerPrefs.GetInt("LockedLevel"+ISlevel));
			if(PlayerPrefs.GetInt("LockedLevel"+ISlevel) !=0)
			{
				print("not locked");
			// The level number is used directly as the build index, so level n loads the scene at
			// index n in the build settings.
			Application.LoadLevel(ISlevel);
			}
		}
    }
	
	
	/// <summary>
	/// Draws one list button for a level number and updates the shared selection when it is
	/// clicked; isLocked is a field that is overwritten on each call, so it only reflects the item
	/// currently being drawn.
	/// </summary>
	public virtual void createLevelItem ( int level,   float x, float y, float w,  float h,GUIStyle lvltextur,  string name){
                // A missing key reads as 0, so any level never unlocked counts as locked.
                if(PlayerPrefs.GetInt("LockedLevel"+level) ==0)
                    isLocked=true;
                else
                    isLocked=false;
				
				Rect rec1 = new Rect (x ,y ,w , h);
				
                // A click selects the level even when it is locked, but a locked level shows
                // imagearray[0] instead of its own preview.
                if (GUI.Button(rec1,"",lvltextur)) {
                    GetComponent<AudioSource>().PlayOneShot(onbuttonclick);
                    isLoadingLevel=true;
                    ISlevel=level;
                 print(ISlevel);
                    if(!isLocked){
                         print("unlock");
                        // The level number is used as an index, so imagearray must be longer than
                        // the highest level passed in.
                        selectedImage=imagearray[level];
                    }else{
                     	 print("lock");
                    	
                        selectedImage=imagearray[0];
                    }
			}
		
				// The name is drawn as a box over the same rectangle after the button, so the text
				// appears on top of the button texture.
				labels.alignment=TextAnchor.MiddleCenter;
               GUI.Box(rec1, name,labels);
                 if(isLocked){
					 
					 // x and y are already in pixels here, so the offsets are scaled separately
					 // before being added; the lock icon is drawn as a button whose click has no
					 // effect.
					 buttonStyle.normal.background = (Texture2D)LevelLockedTexture;
                    if( GUI.Button(new Rect(x+GetWidth(120), y + GetHeight(10), GetWidth(30), GetHeight(30)), "",  buttonStyle))
				{
				}
			}
				
        }
		
		
		
				

     /// <summary>
     /// Draws the empty bar, a loading caption and then the full bar, cut to the clamped progress
     /// fraction of the width.
     /// </summary>
     public virtual void  loadingbar (){
		GUI.DrawTexture(new Rect(pos.x, pos.y, size.x, size.y), progressBarEmpty);	
		GUI.DrawTexture(new Rect(GetWidth(290), GetHeight(430), GetWidth(200), GetHeight(40)), loadingtexture); 
		// The aspect argument size.x/size.y with ScaleAndCrop keeps the full texture's proportions
		// while the drawn width shrinks.
		GUI.DrawTexture(new Rect(pos.x, pos.y, size.x * Mathf.Clamp01(progress), size.y), progressBarFull, ScaleMode.ScaleAndCrop, false, size.x/size.y);
		print("prograssbar..."+Mathf.Clamp01(progress));
		// Clamp01 returns exactly 1 once progress reaches or passes 1, so the equality test is
		// reached and the title screen is dismissed.
		if (Mathf.Clamp01(progress) ==1 )
		{
			showtitle=false;
		}
	}
	
    public virtual void  loadDisplayAd (){
		
	}
	
	/// <summary>
	/// Integer division of the shorter screen side; on 1920x1080 with size 50 this gives 1080 / 50
	/// = 21.
	/// </summary>
	public  virtual int GetFontSize (int size)
    {
        return Mathf.Min(Screen.width, Screen.height) / size;
    }
	


    /// <summary>
    /// Shows the help image; its back button clears helpdialog, which returns the view to the main
    /// menu.
    /// </summary>
    public virtual void  showAboutWindow (){
			GUI.DrawTexture(aboutCPos, aboutUs);
         if (GUI.Button(backPos, "",backStyle)) {
			 helpdialog=false;
            GetComponent<AudioSource>().PlayOneShot(onbuttonclick);
        }
    }
    
    /// <summary>
    /// Draws the title texture in the help image's rectangle during the loading phase.
    /// </summary>
    public virtual void  showTitle (){
     GUI.DrawTexture(aboutCPos, title);
    }
    
   
   
   
   
    
   /// <summary>
   /// Draws only the level-screen back button, which clears levelshow just as it does in MapMenu.
   /// </summary>
   public virtual void  Main (){

      
          
         if (GUI.Button(backPos1, "",backStyle1)) {
           levelshow=false;
            GetComponent<AudioSource>().PlayOneShot(onbuttonclick);
        }

    }
}
