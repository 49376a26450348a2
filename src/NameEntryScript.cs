/*
 * Runs a name-entry screen. Update reads the axes and buttons each frame and switches between two
 * modes. Mode 1 is a menu that picks a character set, deletes a character or confirms. Mode 0 is a
 * grid that moves a cursor and appends the chosen character to name. OnGUI draws the background,
 * the name and the current set as a selection grid, and writes the grid's clicked index into
 * selected and the set's length into total, which Update then uses as bounds.
 */
using UnityEngine;

public class NameEntryScript : MonoBehaviour {
	public GUISkin skin;
	/// <summary>
	/// Cursor index into the current set; -1 means no cell is highlighted.
	/// </summary>
	int selected = -1;
	/// <summary>
	/// Cells per row. The menu sets it to 13 for the first set and 10 for the other two.
	/// </summary>
	int columns = 13;
	/// <summary>
	/// Cell count of the drawn set. OnGUI reassigns it from the array length, and Update uses it as
	/// the cursor's upper bound.
	/// </summary>
	int total = 37;
	int size = 60;
	/// <summary>
	/// Last frame's axis values after inversion. A move fires only when the value changes to ±1, so
	/// holding the stick steps once.
	/// </summary>
	float oldHorizontal;
	float oldVertical;
	string[] alphanumerics = {
		"Ａ","Ｂ","Ｃ","Ｄ","Ｅ","Ｆ","Ｇ",
		"Ｈ","Ｉ","Ｊ","Ｋ","Ｌ","Ｍ","Ｎ",
		"Ｏ","Ｐ","Ｑ","Ｒ","Ｓ","Ｔ","Ｕ",
		"Ｖ","Ｗ","Ｘ","Ｙ","Ｚ","０","１",
		"２","３","４","５","６","７","８",
		"９","　"
	};
	/// <summary>
	/// Entries of spaces or empty strings fill grid cells that hold no character. With 10 columns,
	/// や, ゆ and よ land at indices 35, 37 and 39.
	/// </summary>
	string[] hiragana = {
		"あ","い","う","え","お","か","き",
		"く","け","こ","さ","し","す","せ",
		"そ","た","ち","つ","て","と","な",
		"に","ぬ","ね","の","は","ひ","ふ",
		"へ","ほ","ま","み","む","め","も",
		"や"," ","ゆ"," ","よ","ら","り",
		"る","れ","ろ","わ","　","を","" ,
		"ん","が","ぎ","ぐ","げ","ご","ざ",
		"じ","ず","ぜ","ぞ","だ","ぢ","づ",
		"で","ど","ば","び","ぶ","べ","ぼ",
		"ぱ","ぴ","ぷ","ぺ","ぽ","ゃ","  ",
		"ゅ","  ","ょ","ぁ","ぃ","ぅ","ぇ",
		"ぉ","ー","～","" 
	};
	string[] katakana = {
		"ア","イ","ウ","エ","オ","カ","キ",
		"ク","ケ","コ","サ","シ","ス","セ",
		"ソ","タ","チ","ツ","テ","ト","ナ",
		"ニ","ヌ","ネ","ノ","ハ","ヒ","フ",
		"ヘ","ホ","マ","ミ","ム","メ","モ",
		"ヤ"," ","ユ"," ","ヨ","ラ","リ",
		"ル","レ","ロ","ワ","　","ヲ","",
		"ン","ガ","ギ","グ","ゲ","ゴ","ザ",
		"ジ","ズ","ゼ","ゾ","ダ","ヂ","ヅ",
		"デ","ド","バ","ビ","ブ","ベ","ボ",
		"パ","ピ","プ","ペ","ポ","ャ","  ",
		"ュ","  ","ョ","ァ","ィ","ゥ","ェ",
		"ォ","ー",""
	};
	string[] menuItems = {"英数字","ひらがな","カタカナ","削除","決定"};
	string name = "";
	/// <summary>
	/// 1 is the menu and 0 is the character grid; the screen starts in the menu.
	/// </summary>
	int mode = 1;
	/// <summary>
	/// Set drawn in OnGUI (0, 1 or 2). Any other value, such as -1 while nothing in the menu is
	/// highlighted, draws no grid.
	/// </summary>
	int kind;
	int menuSelected = -1;
	/// <summary>
	/// Set chosen on the last menu confirm; grid input appends from this set.
	/// </summary>
	int menuSelectedOld = -1;
	Texture2D title_background;
	Texture2D blackFullScreen;
	/// <summary>
	/// Left edge of the grid in the 1024-wide layout.
	/// </summary>
	int xRect;
	AudioClip seClip;
	AudioClip seClipSelect;

	// Use this for initialization
	void Start () {
		// Loads saved options and the stored name, so a previous name starts in the field and can
		// be edited.
		SaveLoadScript.OptionLoad();
		SaveLoadScript.UniqueKeyLoad();
		name = GameData.Name;
		
		var file2 = "bkKoumakan";
		file2 = "Background/" + file2;
		title_background = Resources.Load(file2, typeof(Texture2D)) as Texture2D;
		
		file2 = "blackFullScreen";
		file2 = "Background/" + file2;
		blackFullScreen = Resources.Load(file2, typeof(Texture2D)) as Texture2D;
		
		var file = "SE/A1_19293";
		seClip=Resources.Load(file, typeof(AudioClip)) as AudioClip;
		
		file = "SE/ta_ta_tyupi01";
		seClipSelect=Resources.Load(file, typeof(AudioClip)) as AudioClip;
		
	}
	
	// Update is called once per frame
	void Update () {
		// V and H flip the sign of the axis multipliers, which every axis read below applies, and
		// save the option at once.
		if(Input.GetKeyDown("v")) {	// 12.03.22 check axis invert
			AudioSource.PlayClipAtPoint(seClip, transform.position, GameData.SeVolume);
			GameData.VerticalInvert = GameData.VerticalInvert * -1;
			SaveLoadScript.OptionSave();
		}
		if(Input.GetKeyDown("h")) {	// 12.03.22 check axis invert
			AudioSource.PlayClipAtPoint(seClip, transform.position, GameData.SeVolume);
			GameData.HorizontalInvert = GameData.HorizontalInvert * -1;
			SaveLoadScript.OptionSave();
		}
		
		switch(mode){
		case 0:
			// ** left axis move right **
			if(oldHorizontal != Input.GetAxisRaw("Horizontal")*GameData.HorizontalInvert && Input.GetAxisRaw("Horizontal")*GameData.HorizontalInvert == 1 &&selected<total-1 ){
				// Column within the row; with 13 columns, cell 25 is column 12, so moving right stops
				// at the row end instead of wrapping.
				int column = selected%columns;
				if(column<columns-1){
					AudioSource.PlayClipAtPoint(seClipSelect, transform.position, GameData.SeVolume);
					selected++;	
				}
			}
			// ** left axis move left **
			if(oldHorizontal != Input.GetAxisRaw("Horizontal")*GameData.HorizontalInvert && Input.GetAxisRaw("Horizontal")*GameData.HorizontalInvert == -1 ){
				// Column 0 blocks leftward moves, so the cursor never wraps to the previous row.
				int column = selected%columns;
				if(column!=0){
					AudioSource.PlayClipAtPoint(seClipSelect, transform.position, GameData.SeVolume);
					selected--;
				}
			}
			oldHorizontal = Input.GetAxisRaw("Horizontal")*GameData.HorizontalInvert;
			
			// Moving up needs a cell one row back, so the top row stays put.
			if(oldVertical != Input.GetAxisRaw("Vertical")*GameData.VerticalInvert && Input.GetAxisRaw("Vertical")*GameData.VerticalInvert == 1 && selected-columns>=0 ){
				AudioSource.PlayClipAtPoint(seClipSelect, transform.position, GameData.SeVolume);
				selected = selected-columns;
			}
			// Moving down needs a cell in the next row. In a 37-cell set with 13 columns, cell 25
			// cannot go down because 38 is past the end.
			if(oldVertical != Input.GetAxisRaw("Vertical")*GameData.VerticalInvert && Input.GetAxisRaw("Vertical")*GameData.VerticalInvert == -1 && selected+columns < total ){
				AudioSource.PlayClipAtPoint(seClipSelect, transform.position, GameData.SeVolume);
				selected = selected+columns;
			}
			
			oldVertical = Input.GetAxisRaw("Vertical")*GameData.VerticalInvert;
			// Fire1 acts only on the frame it goes down, judged against the previous state kept in
			// GameData.
			if(!GameData.OldButtonFire1 && Input.GetButton("Fire1")) {
				print ("jjj");
				// Appends only while the name is shorter than 8 characters.
				if(name.Length<8){
					AudioSource.PlayClipAtPoint(seClip, transform.position, GameData.SeVolume);
					// Uses the set confirmed from the menu, since menuSelected is cleared to -1 on
					// entering the grid.
					switch(menuSelectedOld){
					case 0:
						name += alphanumerics[selected];
						break;
					case 1:
						name += hiragana[selected];
						break;
					case 2:
						name += katakana[selected];
						break;
					}
				}
			}
			GameData.OldButtonFire1 = Input.GetButton("Fire1");
			// Fire2 returns to the menu with the last chosen set highlighted and the grid cursor
			// cleared.
			if(!GameData.OldButtonFire2 && Input.GetButton("Fire2")) {
				AudioSource.PlayClipAtPoint(seClip, transform.position, GameData.SeVolume);
				mode = 1;
				selected = -1;
				menuSelected = menuSelectedOld;
				
			}
			GameData.OldButtonFire2 = Input.GetButton("Fire2");
		break;
		case 1:
			// Up stops at the first item and down at the last, index 4.
			if(oldVertical != Input.GetAxisRaw("Vertical")*GameData.VerticalInvert && Input.GetAxisRaw("Vertical")*GameData.VerticalInvert == 1 && menuSelected>0 ){ // **** 項目選択
				AudioSource.PlayClipAtPoint(seClipSelect, transform.position, GameData.SeVolume);
				menuSelected--;
			}
			if(oldVertical != Input.GetAxisRaw("Vertical")*GameData.VerticalInvert && Input.GetAxisRaw("Vertical")*GameData.VerticalInvert == -1 && menuSelected<4 ){
				AudioSource.PlayClipAtPoint(seClipSelect, transform.position, GameData.SeVolume);
				menuSelected++;
			}
			
			oldVertical = Input.GetAxisRaw("Vertical")*GameData.VerticalInvert;
			// kind keeps the drawn set while menuSelected moves onto delete or confirm (3 or 4),
			// which leave columns and xRect unchanged.
			if(menuSelected < 3){
				kind = menuSelected;
			}
			switch(menuSelected){
			case 0:
				xRect = 50;
				columns = 13;
				break;
			case 1:
				xRect = 150;
				columns = 10;
				break;
			case 2:
				xRect = 150;
				columns = 10;
				break;
			}
			// Items 0–2 open the grid on that set at its first cell, item 3 deletes the last
			// character, and item 4 saves.
			if(!GameData.OldButtonFire1 && Input.GetButton("Fire1")) { // 項目実行
				AudioSource.PlayClipAtPoint(seClip, transform.position, GameData.SeVolume);
				if(menuSelected<3){
					mode = 0;
					selected = 0;
					menuSelectedOld = menuSelected;
					menuSelected = -1;
				} else {
					int length = name.Length;
					// Deleting from an empty name does nothing.
					if(menuSelected == 3 && length > 0){ // *** remove
						name = name.Remove(length-1,1);
					}
					// Reloads the stored key data, replaces the name, saves, then leaves for the
					// Title scene.
					if(menuSelected == 4){ // *** save and back title
						AudioSource.PlayClipAtPoint(seClip, transform.position, GameData.SeVolume);
						SaveLoadScript.UniqueKeyLoad();
						GameData.Name = name;
						SaveLoadScript.UniqueKeySave();
						Application.LoadLevel("Title");
					}
					
				}
			}
			GameData.OldButtonFire1 = Input.GetButton("Fire1");
			
		break;
		}

		
	}
	void OnGUI(){
		GUI.skin = skin;
		// Scales a fixed 1024×768 layout to the current screen size, so every Rect below is in
		// layout units.
		float xa = Screen.width/1024f;
		float ya = Screen.height/768f;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0), Quaternion.identity, new Vector3(xa,ya,1));
		GUI.DrawTexture(new Rect(0,0,1024,768),title_background);
		GUI.DrawTexture(new Rect(0,0,1024,768),blackFullScreen);
		//---
		GUI.color = Color.black;
		GUI.Label(new Rect(431,41,650,150),"なまえ入力");
		GUI.Label(new Rect(381,101,650,150),"＿＿＿＿＿＿＿＿");
		GUI.Label(new Rect(381,101,650,150),name);
		//---
		GUI.color = Color.white;
		GUI.Label(new Rect(430,40,650,150),"なまえ入力");
		GUI.Label(new Rect(380,100,650,150),"＿＿＿＿＿＿＿＿");
		GUI.Label(new Rect(380,100,650,150),name);
		int rows = 0;
		switch(kind){
		case 0:
			total = alphanumerics.Length;
			// A partial last row counts as a row; 37 cells in rows of 13 take 3 rows.
			rows = (total + columns - 1) / columns;
			// SelectionGrid returns the clicked cell, so the mouse can also move the cursor.
			selected = GUI.SelectionGrid(new Rect(xRect,200,size*columns,size*rows),selected,alphanumerics,columns);
			break;
		case 1:
			// Hiragana has 95 cells, so at 10 columns it takes 10 rows, a 600×600 grid starting at
			// x 150.
			total = hiragana.Length;
			rows = (total + columns - 1) / columns;
			selected = GUI.SelectionGrid(new Rect(xRect,200,size*columns,size*rows),selected,hiragana,columns);
			break;
		case 2:
			total = katakana.Length;
			rows = (total + columns - 1) / columns;
			selected = GUI.SelectionGrid(new Rect(xRect,200,size*columns,size*rows),selected,katakana,columns);
			break;
		}
			// The menu column is always drawn, and a click on it changes menuSelected just as the
			// stick does.
			menuSelected = GUI.SelectionGrid(new Rect(850,200,150,200),menuSelected,menuItems,1);
		
		// The control hint is shown only in grid mode.
		switch(mode){
		case 0:
			GUI.color = Color.black;
			GUI.Label(new Rect(1 + 400,701,650,150),"Xｷｰ(Run) 切り替え");
			GUI.color = Color.white;
			GUI.Label(new Rect(400,700,650,150),"Xｷｰ(Run) 切り替え");
		break;
		}
	}
}
