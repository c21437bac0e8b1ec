/*
 * Shows online high-score tables for three chapters and uploads the player's score for the chapter
 * on screen. Start scales the skins, loads the saved name, fills the display strings and starts
 * fetching chapter 1. OnGUI then draws the chapter buttons, name field, score and submit button,
 * and DoMyWindow draws the fetched table for currentPage. The GetScore and PostScore coroutines
 * share WindowTitel, canSubmit and the Score strings with OnGUI. A post the server answers with
 * "done" starts the matching GetScore, and a failure turns submitting back on.
 */
using System;
using System.Collections;
using System.Text;
using System.Security.Cryptography;
using UnityEngine;

public class Highscore : MonoBehaviour {
	
	public GUISkin customSkin;
	public GUISkin customSkinHighlighted;
	private Rect windowRect;
	
	/// <summary>
	/// Appended to the name and score before hashing in each PostScore; only the hash goes into the
	/// form, never the key itself.
	/// </summary>
	private string secretKey = "YOUR_SECRET_KEY"; // Edit this value and make sure it's the same as the one stored on the server
	/// <summary>
	/// Each chapter has its own post and fetch address, and the data goes in a POST form body
	/// rather than the query string.
	/// </summary>
	private string PostScoreUrl1 = "http://www.scores.example/highscores/dmh/postScore.php?";
	private string GetHighscoreUrl1 = "http://www.scores.example/highscores/dmh/getHighscore.php?";
	
	private string PostScoreUrl2 = "http://www.scores.example/highscores/dmh/postScore2.php?";
	private string GetHighscoreUrl2 = "http://www.scores.example/highscores/dmh/getHighscore2.php?";
	
	private string PostScoreUrl3 = "http://www.scores.example/highscores/dmh/postScore3.php?";
	private string GetHighscoreUrl3 = "http://www.scores.example/highscores/dmh/getHighscore3.php?";
	
	/// <summary>
	/// Field initializers run when the component is created, so these copy the static name and
	/// chapter totals at that moment; the submit handler tests the live statics for "too low" but
	/// uploads these snapshots.
	/// </summary>
	private string inputField = staticC.playerName; 
	private string chapter1score = ""+staticC.totalScoreChapter1;
	private string chapter2score = ""+staticC.totalScoreChapter2;
	private string chapter3score = ""+staticC.totalScoreChapter3;
	
	/// <summary>
	/// The heading drawn above the table, reused by the coroutines and the submit handler as the
	/// status line (loading, error, wait, too low and so on).
	/// </summary>
	private string WindowTitel = "DMH Chapter 1 High Scores";
	
	/// <summary>
	/// Raw response text of each chapter's fetch, shown unparsed as one label.
	/// </summary>
	private string Score1 = "0";
	private string Score2 = "0";
	private string Score3 = "0";
	
	/// <summary>
	/// Layout is authored for a 480 by 320 screen and every rect multiplies by these; on 960 by 640
	/// both are 2, so the window from Start becomes 300, 200, 600, 400.
	/// </summary>
	private float widthScale { get { return Screen.width/480F; } }
	private float heightScale { get { return Screen.height/320F; } }
	
	private int maxNameLength = 10;
	/// <summary>
	/// Sent as the "limit" form field of every fetch.
	/// </summary>
	private int getLimitScore = 100;
	/// <summary>
	/// Cleared when a post starts and set again by a failed post or fetch or by any chapter button,
	/// so after a successful post no further submit runs until a chapter is chosen.
	/// </summary>
	private bool canSubmit = true;
	
	private Vector2 scrollPosition = Vector2.zero;
	
	
	//Language variables
	private string recent = "";
	private string loading = "";
	private string error = "";
	private string dmh1 = "";
	private string dmh2 = "";
	private string dmh3 = "";
	private string chapter1 = "";
	private string chapter2 = "";
	private string chapter3 = "";
	private string submit = "";
	
	private string toolow = "";
	private string nameme = "";
	
	/// <summary>
	/// Holds "c1", "c2" or "c3". It picks the highlighted button, the score shown, the table drawn
	/// and the post started, and lets fetches drop late responses.
	/// </summary>
	private string currentPage = "c1";
	
	void Start () {
		
		windowRect = new Rect((150)*widthScale, (100)*heightScale, (300)*widthScale, (200)*heightScale);
		customSkin.verticalScrollbarThumb.fixedWidth = 35*widthScale;
		customSkin.verticalScrollbar.fixedWidth = 35*widthScale;
		
		// Overwrites the static name with the saved one, or an empty string if none was saved;
		// inputField keeps the value it copied at creation.
		staticC.playerName = PlayerPrefs.GetString("PLAYERNAME");
		
		//Scale custom skin font sizes etc.
		customSkin.button.fontSize = 16 * Convert.ToInt32 (widthScale);
		// Each size is a base times the scale rounded by Convert.ToInt32 to the nearest integer,
		// ties to even: a scale of 1.4 gives 1 and 2.5 gives 2.
		customSkinHighlighted.button.fontSize = 20 * Convert.ToInt32 (widthScale);
		customSkin.label.fontSize = 14 * Convert.ToInt32 (widthScale);
		customSkin.textField.fontSize = 16 * Convert.ToInt32 (widthScale);
		
		// Fills the labels and status strings before GetScore1, which sets WindowTitel to loading
		// at once.
		selectLanguage();
		
		// Chapter 1 is fetched first to match currentPage's starting value.
		StartCoroutine("GetScore1");
	}
	
	
	// Get the scores from the server to display in the score window.
	IEnumerator GetScore1() {
		// Blanking the table before the request means DoMyWindow shows nothing while it is out.
		Score1 = "";
		WindowTitel = loading;
		
		WWWForm form = new WWWForm();
		form.AddField( "limit", getLimitScore );
		
		WWW www = new WWW(GetHighscoreUrl1, form);
		yield return www;
		if (currentPage != "c1") yield break; // another chapter was chosen meanwhile
		// An empty body is the only error test; any other reply is shown as the table as it
		// stands.
		if (www.text == String.Empty) {
			canSubmit = true;
			print("There was an error getting the high score: " + www.error);
			WindowTitel = error;
		} else {
			WindowTitel = "DMH "+dmh1;
			Score1 = www.text;
		}
	}
	
	/// <summary>
	/// Same as GetScore1 for chapter 2; it answers only while currentPage is "c2".
	/// </summary>
	IEnumerator GetScore2() {
		Score2 = "";
		WindowTitel = loading;
		
		WWWForm form = new WWWForm();
		form.AddField( "limit", getLimitScore );
		
		WWW www = new WWW(GetHighscoreUrl2, form);
		yield return www;
		if (currentPage != "c2") yield break; // another chapter was chosen meanwhile
		if (www.text == String.Empty) {
			canSubmit = true;
			print("There was an error getting the high score: " + www.error);
			WindowTitel = error;
		} else {
			WindowTitel = "DMH "+dmh2;
			Score2 = www.text;
		}
	}
	
	/// <summary>
	/// Same as GetScore1 for chapter 3; it answers only while currentPage is "c3".
	/// </summary>
	IEnumerator GetScore3() {
		Score3 = "";
		WindowTitel = loading;
		
		WWWForm form = new WWWForm();
		form.AddField( "limit", getLimitScore );
		
		WWW www = new WWW(GetHighscoreUrl3, form);
		yield return www;
		if (currentPage != "c3") yield break; // another chapter was chosen meanwhile
		if (www.text == String.Empty) {
			canSubmit = true;
			print("There was an error getting the high score: " + www.error);
			WindowTitel = error;
		} else {
			WindowTitel = "DMH "+dmh3;
			Score3 = www.text;
		}
	}
	
	/// <summary>
	/// The hash input is the name, the score's decimal text and the key run together: name "bob"
	/// with 250 hashes "bob250" followed by the key. The uppercase hex from Md5Sum is then
	/// lowercased.
	/// </summary>
	IEnumerator PostScore1(string inputField, int chapter1score) {
		string _name = inputField;
		int _chapter1score = chapter1score;
		
		// Create a Hash with the name, score and your Secret Key using the Md5Sum function of this script
		string hash = Md5Sum(_name + _chapter1score + secretKey).ToLower();
		
		WWWForm form = new WWWForm();
		form.AddField( "name", _name );
		form.AddField( "chapter1score", _chapter1score );
		form.AddField( "hash", hash );
		
		WWW www = new WWW(PostScoreUrl1, form);
		WindowTitel = "Wait";
		yield return www;
		// Only the exact reply "done" counts as success and triggers a refetch; if the page has
		// changed meanwhile, that refetch drops its result through its currentPage check.
		if (www.text == "done"){
			StartCoroutine("GetScore1");
		} else {
			canSubmit = true;
			print("There was an error posting the high score: " + www.error);
			WindowTitel = error;
		}
	}
	
	/// <summary>
	/// Chapter 2 version of PostScore1, with the score sent as "chapter2score".
	/// </summary>
	IEnumerator PostScore2(string inputField, int chapter2score) {
		string _name = inputField;
		int _chapter2score = chapter2score;
		// Create a Hash with the name, score and your Secret Key using the Md5Sum function of this script
		string hash = Md5Sum(_name + _chapter2score + secretKey).ToLower();
		
		WWWForm form = new WWWForm();
		form.AddField( "name", _name );
		form.AddField( "chapter2score", _chapter2score );
		form.AddField( "hash", hash );
		
		WWW www = new WWW(PostScoreUrl2, form);
		WindowTitel = "Wait";
		yield return www;
		if (www.text == "done"){
			StartCoroutine("GetScore2");
		} else {
			canSubmit = true;
			print("There was an error posting the high score: " + www.error);
			WindowTitel = error;
		}
	}
	
	/// <summary>
	/// Chapter 3 version of PostScore1, with the score sent as "chapter3score".
	/// </summary>
	IEnumerator PostScore3(string inputField, int chapter3score) {
		string _name = inputField;
		int _chapter3score = chapter3score;
		
		// Create a Hash with the name, score and your Secret Key using the Md5Sum function of this script
		string hash = Md5Sum(_name + _chapter3score + secretKey).ToLower();
		
		WWWForm form = new WWWForm();
		form.AddField( "name", _name );
		form.AddField( "chapter3score", _chapter3score );
		form.AddField( "hash", hash );
		
		WWW www = new WWW(PostScoreUrl3, form);
		WindowTitel = "Wait";
		yield return www;
		if (www.text == "done"){
			StartCoroutine("GetScore3");
		} else {
			canSubmit = true;
			print("There was an error posting the high score: " + www.error);
			WindowTitel = error;
		}
	}
	
	
	/// <summary>
	/// GUI.skin is set before each chapter button because a button takes whatever skin is current
	/// when it is called, which gives the current chapter the highlighted skin.
	/// </summary>
	void OnGUI () {
		
		if (currentPage == "c1") {
			GUI.skin = customSkinHighlighted;
		} else {
			GUI.skin = customSkin;
		}
		// A chapter button turns submitting back on, switches the page and refetches, even when
		// that chapter is already shown.
		if(GUI.Button(new Rect(5 * widthScale,95 * heightScale,130 * widthScale, 40 * heightScale), chapter1)) {
			canSubmit = true;
			audio.Play();
			currentPage = "c1";
			StartCoroutine("GetScore1");
			
		}
		if (currentPage == "c2") {
			GUI.skin = customSkinHighlighted;
		} else {
			GUI.skin = customSkin;
		}
		if(GUI.Button(new Rect(5 * widthScale,140 * heightScale,130 * widthScale, 40 * heightScale), chapter2)) {
			canSubmit = true;
			audio.Play();
			currentPage = "c2";
			StartCoroutine("GetScore2");
			
		}
		if (currentPage == "c3") {
			GUI.skin = customSkinHighlighted;
		} else {
			GUI.skin = customSkin;
		}
		if(GUI.Button(new Rect(5 * widthScale,185 * heightScale,130 * widthScale, 40 * heightScale), chapter3)) {
			canSubmit = true;
			audio.Play();
			currentPage = "c3";
			StartCoroutine("GetScore3");
			
		}
		
		// Reset so that the window, title, field and submit button use the normal skin whatever
		// the last chapter button set.
		GUI.skin = customSkin;
		
		windowRect = GUI.Window (0, windowRect, DoMyWindow, "");
		
		GUI.Label(new Rect(135*widthScale ,12*heightScale ,320*widthScale ,35*heightScale ), WindowTitel);
		
		// The field edits inputField, capped at maxNameLength characters; the name is stored only
		// when submit is pressed.
		inputField = GUI.TextField (new Rect(45*widthScale, 50*heightScale, 200*widthScale, 35*heightScale), inputField, maxNameLength);
		
		if (currentPage == "c1") {
			// Display only: the player's score is drawn as a button and its click result is
			// ignored.
			GUI.Button(new Rect(250*widthScale, 50*heightScale, 100*widthScale, 35*heightScale), chapter1score);
		}
		
		if (currentPage == "c2") {
			GUI.Button(new Rect(250*widthScale, 50*heightScale, 100*widthScale, 35*heightScale), chapter2score);
		}
		
		if (currentPage == "c3") {
			GUI.Button(new Rect(250*widthScale, 50*heightScale, 100*widthScale, 35*heightScale), chapter3score);
		}
		
		if(GUI.Button(new Rect(360*widthScale,50*heightScale, 110*widthScale, 35*heightScale), submit)) {
			// While a post is pending, or after a successful one, a click only shows the recent
			// message.
			if (canSubmit == true) {
				// checkWords runs first so the name tests below see the cleaned, lowercased name;
				// "Anonymous" becomes "anonymous" and is refused.
				checkWords();
				audio.Play();
				// The cleaned name is stored even when the checks below refuse the submission.
				staticC.playerName = inputField;
				PlayerPrefs.SetString("PLAYERNAME", staticC.playerName);
				if (currentPage == "c1") {
					// Uses the live static total, not the chapter1score snapshot; a total of 0 or
					// 1 is refused.
					if (staticC.totalScoreChapter1 <= 1) {
						WindowTitel = toolow;
					} else if (inputField == "xx name xx" || inputField == "" || inputField == "anonymous") { // "__ Name __" as checkWords leaves it
						WindowTitel = nameme;
					} else {
						canSubmit = false;
						// chapter1score was built from an int, so int.Parse gets a valid number.
						// canSubmit is cleared first, so clicks during the upload only show the
						// recent message.
						StartCoroutine(PostScore1(inputField, int.Parse (chapter1score)));
					}
				}
				// These are separate ifs, but currentPage holds one value, so only one block runs.
				if (currentPage == "c2") {
					if (staticC.totalScoreChapter2 <= 1) {
						WindowTitel = toolow;
					} else if (inputField == "xx name xx" || inputField == "" || inputField == "anonymous") {
						WindowTitel = nameme;
					} else {
						canSubmit = false;
						StartCoroutine(PostScore2(inputField, int.Parse (chapter2score)));
					}
				}
				if (currentPage == "c3") {
					if (staticC.totalScoreChapter3 <= 1) {
						WindowTitel = toolow;
					} else if (inputField == "xx name xx" || inputField == "" || inputField == "anonymous") {
						WindowTitel = nameme;
					} else {
						canSubmit = false;
						StartCoroutine(PostScore3(inputField, int.Parse (chapter3score)));
					}
				}
			} else {
				WindowTitel = recent;
			}
		}
		
	}
	
	/// <summary>
	/// Shows only the current chapter's response text as one label inside a scroll view, whose
	/// position carries across frames in scrollPosition.
	/// </summary>
	void DoMyWindow(int windowID) {
		GUI.skin = customSkin;
		scrollPosition = GUILayout.BeginScrollView(scrollPosition); 
		GUILayout.BeginHorizontal();
		if (currentPage == "c1") {GUILayout.Label(Score1);}
		if (currentPage == "c2") {GUILayout.Label(Score2);}
		if (currentPage == "c3") {GUILayout.Label(Score3);}
		GUILayout.EndHorizontal();
		GUILayout.EndScrollView();
	}
	
	// Find the Hash for a string
	public string Md5Sum(string input) {
		// ASCII encoding turns each non-ASCII character into '?', so "é" and "ü" hash alike.
		MD5 md5 = MD5.Create();
		byte[] inputBytes = Encoding.ASCII.GetBytes(input);
		byte[] hash = md5.ComputeHash(inputBytes);
		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < hash.Length; i++) {
			// X2 writes each byte as two uppercase hex digits, giving 32 characters for the
			// 16-byte digest.
			sb.Append(hash[i].ToString("X2"));
		}
		return sb.ToString();
	}
	
	/// <summary>
	/// Rewrites inputField in three passes: ASCII capitals to lowercase, listed offensive words to
	/// fixed harmless ones, then some punctuation to "x". Lowercasing must come first because
	/// Replace is case-sensitive and the list is lowercase; "Joe_Smith" becomes "joexsmith".
	/// Capitals outside A–Z are left as they are.
	/// </summary>
	void checkWords () {
		//Replace capitals with lowercase
		inputField = inputField.Replace("A", "a");
		inputField = inputField.Replace("B", "b");
		inputField = inputField.Replace("C", "c");		
		inputField = inputField.Replace("D", "d");
		inputField = inputField.Replace("E", "e");		
		inputField = inputField.Replace("F", "f");
		inputField = inputField.Replace("G", "g");		
		inputField = inputField.Replace("H", "h");
		inputField = inputField.Replace("I", "i");		
		inputField = inputField.Replace("J", "j");
		inputField = inputField.Replace("K", "k");		
		inputField = inputField.Replace("L", "l");
		inputField = inputField.Replace("M", "m");		
		inputField = inputField.Replace("N", "n");
		inputField = inputField.Replace("O", "o");		
		inputField = inputField.Replace("P", "p");
		inputField = inputField.Replace("Q", "q");		
		inputField = inputField.Replace("R", "r");
		inputField = inputField.Replace("S", "s");		
		inputField = inputField.Replace("T", "t");
		inputField = inputField.Replace("U", "u");		
		inputField = inputField.Replace("V", "v");
		inputField = inputField.Replace("W", "w");		
		inputField = inputField.Replace("X", "x");
		inputField = inputField.Replace("Y", "y");		
		inputField = inputField.Replace("Z", "z");
		
		// Each Replace works on the output of the one before it, in list order.
		inputField = inputField.Replace("penis", "pasta");
		inputField = inputField.Replace("vagina", "oreo");
		inputField = inputField.Replace("asshole", "bottom");
		
		inputField = inputField.Replace("fuck", "love");
		inputField = inputField.Replace("shit", "poo");
		inputField = inputField.Replace("bitch", "bunny");
		inputField = inputField.Replace("cock", "cake");
		inputField = inputField.Replace("twat", "fish");
		inputField = inputField.Replace("slut", "stig");
		inputField = inputField.Replace("dick", "sock");
		inputField = inputField.Replace("cunt", "nice");
		inputField = inputField.Replace("nigga", "bro");
		inputField = inputField.Replace("nigger", "pony");
		inputField = inputField.Replace("pussy", "kitty");
		inputField = inputField.Replace("bastard", "sausage");
		inputField = inputField.Replace("fag", "pug");
		inputField = inputField.Replace("gay", "joy");
		
		//Replace special characters
		inputField = inputField.Replace("/", "x");
		inputField = inputField.Replace(".", "x");
		inputField = inputField.Replace("_", "x");
		inputField = inputField.Replace(",", "x");
		
		inputField = inputField.Replace("{", "x");
		inputField = inputField.Replace("}", "x");
		inputField = inputField.Replace("\\", "x");
	}
	
	/// <summary>
	/// Each known language code fills the same twelve strings; any other code leaves them all
	/// empty, so buttons and status messages show blank text.
	/// </summary>
	void selectLanguage () {
		if (staticC.language == "uk") {
			recent = "Recently submitted score!";
			loading = "Loading";
			error = "Error, check connection";
			
			dmh1 = "Chapter 1 Scores";
			dmh2 = "Chapter 2 Scores";
			dmh3 = "Chapter 3 Scores";
			chapter1 = "Chapter 1";
			chapter2 = "Chapter 2";
			chapter3 = "Chapter 3";
			submit = "Submit";
			toolow = "Score too low to submit";
			nameme = "Choose name before submitting score";
		}
		
		if (staticC.language == "jp") {
			recent = "最近のスコアを提出した";
			loading = "荷重";
			error = "エラー、接続チェック";
			
			
			dmh1 = "第1章スコア";
			dmh2 = "第2章スコア";
			dmh3 = "第3章スコア";
			chapter1 = "第1章";
			chapter2 = "第2章";
			chapter3 = "第3章";
			submit = "提出する";
			toolow = "提出するには低すぎるスコア";
			nameme = "スコアを提出する前に、名前を選択してください";
		}
		
		if (staticC.language == "gr") {
			recent = "Kürzlich eingereichten Punktzahl!";
			loading = "Verladung";
			error = "Fehler, check-Verbindung";
			
			dmh1 = "Kapitel 1 der Bestenliste";
			dmh2 = "Kapitel 2 der Bestenliste";
			dmh3 = "Kapitel 3 der Bestenliste";
			chapter1 = "Kapitel 1";
			chapter2 = "Kapitel 2";
			chapter3 = "Kapitel 3";
			submit = "einreichen";
			toolow = "Ergebnis zu niedrig einreichen ";
			nameme = "Wählen Sie den Namen vor der Vorlage Punktzahl";
		}
		
		if (staticC.language == "fr") {
			recent = "Récemment soumis des notes ";
			loading = "Chargement en cours ";
			error = "Erreur, Chèque connexion";
			
			dmh1 = "Chapitre 1 scores";
			dmh2 = "Chapitre 2 scores";
			dmh3 = "Chapitre 3 scores";
			chapter1 = "chapitre 1";
			chapter2 = "chapitre 2";
			chapter3 = "chapitre 3";
			submit = "soumettre";
			toolow = "Note trop faible pour présenter";
			nameme = "Choisissez un nom avant de soumettre note";
		}
		
		if (staticC.language == "it") {
			recent = "Recentemente presentato punteggio!";
			loading = "Caricamento in corso ";
			error = "Errore, collegamento di controllo";
			
			dmh1 = "Capitolo 1 punteggi";
			dmh2 = "Capitolo 2 punteggi";
			dmh3 = "Capitolo 3 punteggi";
			chapter1 = "Capitolo 1";
			chapter2 = "Capitolo 2";
			chapter3 = "Capitolo 3";
			submit = "presentare";
			toolow = "Punteggio troppo basso per presentare";
			nameme = "Scegliere il nome prima di presentare punteggio";
		}
	}

}
