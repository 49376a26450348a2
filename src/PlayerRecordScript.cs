/*
 * Runs a menu scene that shows the player's records across five pages. Page 0 holds overall play
 * statistics and medal counts, pages 1 and 2 hold local time-attack grids of 50 stages, and pages
 * 3 and 4 hold online time-attack rankings for the normal and hard difficulty. Update turns
 * edge-detected axis and button input into changes of page, selectIndex (Change/Return buttons) or
 * selectOnlineIndex (a 5×10 stage grid), and OnGUI draws whatever those fields currently hold. Two
 * coroutines post WWWForm requests: GetScore fills the per-stage ranking rows, and GetScore2
 * builds the stage-grid labels. Start must run first, since it loads the textures and clips that
 * OnGUI and Update use.
 */
using UnityEngine;
using System.Collections;
using System.Security.Cryptography;
using System.Text;

public class PlayerRecordScript : MonoBehaviour
{

    #region MainMenu

    public GUISkin mainmenuSkin;

    /// <summary>
    /// Which screen is shown: 0 player record, 1 and 2 local time attack, 3 and 4 online ranking.
    /// The Change action cycles it 0→1→2→3→4→0.
    /// </summary>
    int page = 0;

    Texture2D title_background;
    Texture2D blackFullScreen;
    Texture2D playerRecord_Button_Change;
    Texture2D playerRecord_Button_Change2;
    Texture2D playerRecord_Button_Return;
    Texture2D playerRecord_Button_Return2;
    Texture2D platinumMedalTex;
    Texture2D goldMedalTex;
    Texture2D silverMedalTex;
    Texture2D bronzeMedalTex;
    //マウスを離した時のサウンド
    AudioClip seClip;
    AudioClip seClipSelect;

    /// <summary>
    /// Scratch texture chosen per grid cell in OnGUI from medalKindNo.
    /// </summary>
    Texture2D medalTex;

    public int Page
    {
        get { return page; }
        set { page = value; }
    }

    #endregion

    #region OnlineRanking

    /// <summary>
    /// Holds the list returned by SaveLoadScript.GetTimeAttackRecords; RecordUpdate reads only
    /// element 0.
    /// </summary>
    ArrayList score = new ArrayList();

    /// <summary>
    /// Time per stage, index 0..49, for the difficulty last loaded by RecordUpdate. OnGUI treats
    /// values below 3600 as an existing record.
    /// </summary>
    int[] scoreNo = new int[50];

    /// <summary>
    /// Medal code per stage, mapped in OnGUI as 0 none, 1 bronze, 2 silver, 3 gold, 4 platinum.
    /// </summary>
    int[] medalKindNo = new int[50];

    string secretKey = string.Empty;
    string getStatusUrl = string.Empty;
    string getHighscoreUrl = string.Empty;
    string getAllRankUrl = string.Empty;
    string name = "Name";
    string gameScore = "Score";
    string WindowTitel = string.Empty;
    string Score = string.Empty;
    public float windowWidth = 380f;
    float windowHeight = 500f;
    public int maxNameLength = 10;
    /// <summary>
    /// Sent as limitUp and limitDown in GetScore's request.
    /// </summary>
    public int getLimitScoreUp = 10;
    public int getLimitScoreDown = 5;

    /// <summary>
    /// 0 = Change button, 1 = Return button, -1 = buttons inactive while the stage grid or a stage
    /// ranking has the input.
    /// </summary>
    int selectIndex = 1;

    /// <summary>
    /// Parallel lists filled by GetScore: entry i of the name, score and unique-key lists, together
    /// with dataRank[i.ToString()], make up ranking row i.
    /// </summary>
    readonly ArrayList dataNameArray = new ArrayList();
    readonly ArrayList dataScoreArray = new ArrayList();
    readonly ArrayList dataUniqueKeyArray = new ArrayList();
    private readonly Hashtable dataRank = new Hashtable();
    /// <summary>
    /// 1 = normal, 2 = hard. Set when page 3 or 4 is entered, and sent with both online requests.
    /// </summary>
    private int onlineDifficult = 1;
    private int selected = -1;
    /// <summary>
    /// Focused cell 0..49 of the stage grid, or -1 when the grid is not taking input.
    /// </summary>
    private int selectOnlineIndex = -1;

    string[] stArrayData;

    string[] stArrayRank;

    /// <summary>
    /// Base grid labels. GetScore2 copies them into texts2 with the player's rank appended, and the
    /// SelectionGrid shows texts2.
    /// </summary>
    string[] texts = new string[] { "S 1", "S 2", "S 3", "S 4", "S 5", "S 6", "S 7", "S 8", "S 9", "S10", "S11", "S12", "S13", "S14", "S15", "S16", "S17", "S18", "S19", "S20", "S21", "S22", "S23", "S24", "S25", "S26", "S27", "S28", "S29", "S30", "S31", "S32", "S33", "S34", "S35", "S36", "S37", "S38", "S39", "S40", "S41", "S42", "S43", "S44", "S45", "S46", "S47", "S48", "S49", "S50" };
    string[] texts2 = new string[50];
    string onlineMessage = string.Empty;
    /// <summary>
    /// 1-based stage whose ranking is shown. 0 means the grid view.
    /// </summary>
    int onlineStage;
    /// <summary>
    /// Grid cell to restore when Fire2 leaves a stage ranking.
    /// </summary>
    int selectOnlineIndexBk;

    float oldHorizontal;
    float oldVertical;
    bool onlineDataGetFlg;
    bool MaintenanceFlg;
    /// <summary>
    /// allRankStatus and hiscoreStatus: 0 after a failed or offline request. hiscoreStatus 3 means
    /// GetScore parsed a ranking, which gates the list and the play prompt.
    /// </summary>
    int allRankStatus;
    int hiscoreStatus;
    bool onlineDataGet2;
    bool GetScoreFlg2;

    float oldInput;
    public Rect windowRect;

    #endregion

    /// <summary>
    /// Set on a fresh Fire1 press; the action runs on the following frame.
    /// </summary>
    bool loadflg;

    void Start()
    {
        // Saved options and the unique key are loaded before the URLs and key are copied from
        // GameData for later requests.
        SaveLoadScript.OptionLoad();
        SaveLoadScript.UniqueKeyLoad();
        getStatusUrl = GameData.GetStatusUrl;
        getHighscoreUrl = GameData.GetHighscoreUrl;
        getAllRankUrl = GameData.GetAllRankUrl;
        secretKey = GameData.SecretKey;
        print(getStatusUrl);
        print(getHighscoreUrl);
        print(getAllRankUrl);
        string pathName = "FG_menubotton_02b";
        pathName = "Graphics/" + pathName;
        playerRecord_Button_Change = Resources.Load(pathName, typeof(Texture2D)) as Texture2D;
        pathName = "FG_menubotton_02";
        pathName = "Graphics/" + pathName;
        playerRecord_Button_Change2 = Resources.Load(pathName, typeof(Texture2D)) as Texture2D;
        pathName = "FG_menubotton_01b";
        pathName = "Graphics/" + pathName;
        playerRecord_Button_Return = Resources.Load(pathName, typeof(Texture2D)) as Texture2D;
        pathName = "FG_menubotton_01";
        pathName = "Graphics/" + pathName;
        playerRecord_Button_Return2 = Resources.Load(pathName, typeof(Texture2D)) as Texture2D;
        pathName = "platinumMedal";
        pathName = "Graphics/" + pathName;
        platinumMedalTex = Resources.Load(pathName, typeof(Texture2D)) as Texture2D;
        pathName = "goldMedal";
        pathName = "Graphics/" + pathName;
        goldMedalTex = Resources.Load(pathName, typeof(Texture2D)) as Texture2D;
        pathName = "silverMedal";
        pathName = "Graphics/" + pathName;
        silverMedalTex = Resources.Load(pathName, typeof(Texture2D)) as Texture2D;
        pathName = "bronzeMedal";
        pathName = "Graphics/" + pathName;
        bronzeMedalTex = Resources.Load(pathName, typeof(Texture2D)) as Texture2D;
        pathName = "bkKoumakan";
        pathName = "Background/" + pathName;
        title_background = Resources.Load(pathName, typeof(Texture2D)) as Texture2D;
        pathName = "blackFullScreen";
        pathName = "Background/" + pathName;
        blackFullScreen = Resources.Load(pathName, typeof(Texture2D)) as Texture2D;

        string seName = "SE/A1_19293";
        seClip = Resources.Load(seName, typeof(AudioClip)) as AudioClip;
        seName = "SE/ta_ta_tyupi01";
        seClipSelect = Resources.Load(seName, typeof(AudioClip)) as AudioClip;
        // Return path from a time-attack run started by Update: the flag is cleared and the online
        // page for the same difficulty and stage is reopened. Example: difficulty 2, stage 12
        // gives page 4 and a restore cell of 11. With both selection indexes at -1, neither the
        // buttons nor the grid take input until Fire2. hiscoreStatus is preset to 3 so the ranking
        // area is considered loaded.
        if (GameData.TimeAttackModeFlg)
        {
            GameData.TimeAttackModeFlg = false;
            onlineStage = GameData.StageNo;
            hiscoreStatus = 3;
            onlineDifficult = GameData.Difficult;
            if (GameData.Difficult == 1)
            {
                page = 3;
            }
            if (GameData.Difficult == 2)
            {
                page = 4;
            }
            selectOnlineIndexBk = GameData.StageNo - 1;
            selectOnlineIndex = -1;
            selectIndex = -1;

            // GetScore fetches the stage's ranking and GetScore2 rebuilds the grid labels that
            // Fire2 returns to.
            StartCoroutine("GetScore");
            StartCoroutine("GetScore2");

        }
    }



    #region Main menu

    void Update()
    {
        // Button navigation runs only while a button is selected.
        if (selectIndex != -1)
        {
            #region key

            // Comparing against oldInput makes each tilt move once; holding the stick does not
            // repeat. -1 (down) moves from Change to Return.
            if (oldInput != Input.GetAxisRaw("Vertical") * GameData.VerticalInvert)
            {
                if (Input.GetAxisRaw("Vertical") * GameData.VerticalInvert == -1)
                {
                    //１）SEを鳴らす処理
                    if (selectIndex < 1)
                    {
                        AudioSource.PlayClipAtPoint(seClipSelect, transform.position, GameData.SeVolume);
                        selectIndex++;
                        print("down");
                    }
                }
            }
            if (oldInput != Input.GetAxisRaw("Vertical") * GameData.VerticalInvert)
            {
                // Up moves from Return to Change. On the online pages, up while on Change hands
                // input to the stage grid at cell 0 and refreshes its labels. Because selectIndex
                // becomes -1, the decrement check below does nothing on that frame.
                if (Input.GetAxisRaw("Vertical") * GameData.VerticalInvert == 1)
                {
                    //１）SEを鳴らす処理
                    if (page == 3 || page == 4)
                    {
                        if (selectIndex == 0)
                        {
                            StartCoroutine("GetScore2");
                            selectIndex = -1;
                            selectOnlineIndex = 0;

                        }
                    }
                    if (selectIndex > 0)
                    {
                        AudioSource.PlayClipAtPoint(seClipSelect, transform.position, GameData.SeVolume);
                        selectIndex--;
                        print("up");
                    }
                }
            }
            oldInput = Input.GetAxisRaw("Vertical") * GameData.VerticalInvert;
            #endregion
        }



        // While a stage ranking is open, a fresh Fire2 returns to the grid at the stored cell and
        // empties the ranking rows, so stale rows are not drawn.
        if (onlineStage != 0)
        {
            if (!GameData.OldButtonFire2 && Input.GetButton("Fire2"))
            {
                AudioSource.PlayClipAtPoint(seClip, transform.position, GameData.SeVolume);
                onlineMessage = string.Empty;
                onlineStage = 0;
                selectOnlineIndex = selectOnlineIndexBk;
                dataNameArray.Clear();
                dataScoreArray.Clear();
                dataUniqueKeyArray.Clear();
            }
            GameData.OldButtonFire2 = Input.GetButton("Fire2");
        }
        // Grid navigation. Moves are clamped to the 5×10 layout rather than wrapping.
        if (selectOnlineIndex >= 0)
        {
            #region key

            // 10 rows of 5, matching the SelectionGrid's 5 columns and 50 labels.
            int columns = 5;
            int cellCount = 50;

            if (oldHorizontal != Input.GetAxisRaw("Horizontal") * GameData.HorizontalInvert)
            {
                if (Input.GetAxisRaw("Horizontal") * GameData.HorizontalInvert == 1)
                {
                    // Right is blocked in the last column: cell 14 has remainder 4 and stays put,
                    // while cell 13 moves to 14.
                    var rem = selectOnlineIndex % columns;
                    if (rem < (columns - 1))
                    {
                        if (selectOnlineIndex < cellCount - 1)
                        {
                            AudioSource.PlayClipAtPoint(seClipSelect, transform.position, GameData.SeVolume);
                            selectOnlineIndex++;
                        }
                    }

                }
            }
            if (oldHorizontal != Input.GetAxisRaw("Horizontal") * GameData.HorizontalInvert)
            {
                if (Input.GetAxisRaw("Horizontal") * GameData.HorizontalInvert == -1)
                {
                    // Left is blocked in the first column, for example at cells 0, 5 and 10.
                    if (selectOnlineIndex % columns != 0)
                    {
                        AudioSource.PlayClipAtPoint(seClipSelect, transform.position, GameData.SeVolume);
                        selectOnlineIndex--;
                    }
                }
            }
            oldHorizontal = Input.GetAxisRaw("Horizontal") * GameData.HorizontalInvert;

            if (oldVertical != Input.GetAxisRaw("Vertical") * GameData.VerticalInvert)
            {
                if (Input.GetAxisRaw("Vertical") * GameData.VerticalInvert == 1)
                {
                    // Up moves one row back: cell 8 goes to 3, and cell 3 stays because 3 − 5 is
                    // negative.
                    if ((selectOnlineIndex - columns) >= 0)
                    {
                        AudioSource.PlayClipAtPoint(seClipSelect, transform.position, GameData.SeVolume);
                        selectOnlineIndex -= columns;
                    }
                }
            }

            if (oldVertical != Input.GetAxisRaw("Vertical") * GameData.VerticalInvert)
            {
                if (Input.GetAxisRaw("Vertical") * GameData.VerticalInvert == -1)
                {
                    // Down moves one row on: cell 43 goes to 48, and cell 47 stays because 52 is
                    // not below 50.
                    if ((selectOnlineIndex + columns) < cellCount)
                    {
                        AudioSource.PlayClipAtPoint(seClipSelect, transform.position, GameData.SeVolume);
                        selectOnlineIndex += columns;
                    }
                }
            }
            oldVertical = Input.GetAxisRaw("Vertical") * GameData.VerticalInvert;

            #endregion


            #region change
            // Selecting a cell opens that stage's ranking: cell 11 becomes stage 12. The grid is
            // deactivated and the status and score requests are started.
            if (!GameData.OldButtonFire1 && Input.GetButton("Fire1"))
            {


                print("lkj");
                onlineStage = selectOnlineIndex + 1;
                selectOnlineIndexBk = selectOnlineIndex;
                selectOnlineIndex = -1;

                StartCoroutine(GameData.GetStatus(getStatusUrl));
                StartCoroutine("GetScore");
            }
            // Updating OldButtonFire1 here means the same press is not seen again as fresh by the
            // loadflg check further down in this frame.
            GameData.OldButtonFire1 = Input.GetButton("Fire1");
            // Fire2 in the grid gives input back to the Change button and hides the grid until
            // GetScore2 succeeds again.
            if (!GameData.OldButtonFire2 && Input.GetButton("Fire2"))
            {
                AudioSource.PlayClipAtPoint(seClip, transform.position, GameData.SeVolume);
                selectIndex = 0;
                selectOnlineIndex = -1;
                print("sss");
                GetScoreFlg2 = false;
            }
            GameData.OldButtonFire2 = Input.GetButton("Fire2");
            #endregion
        }

        // A fresh Fire1 press only sets loadflg and ends the frame. The action runs on the next
        // frame, after the "loading" label has been drawn once by OnGUI, and clears it.
        if (!GameData.OldButtonFire1 && Input.GetButton("Fire1"))
        {
            loadflg = true;
            return;
        }

        if (loadflg)
        {

            // Clears the input state so the press that triggered the action is not read as
            // navigation again.
            Input.ResetInputAxes();
            AudioSource.PlayClipAtPoint(seClip, transform.position, GameData.SeVolume);

            // Fetches server status when leaving page 2 or page 3, which the switch below advances
            // to the two online pages.
            if (page == 2 || page == 3)
            {
                allRankStatus = 1;
                StartCoroutine(GameData.GetStatus(getStatusUrl));
            }

            // Only the selected button's action runs. With selectIndex at -1, only the stage-play
            // check below can act.
            switch (selectIndex)

            {
                case 0:

                    // RecordUpdate runs for both the old and the new page, so scoreNo and
                    // medalKindNo hold the newly shown difficulty's records.
                    RecordUpdate(page);
                    loadflg = false;

                    switch (page)
                    {
                        case 0:
                            page = 1;
                            break;
                        case 1:
                            page = 2;
                            break;
                        case 2:
                            onlineDifficult = 1;

                            page = 3;
                            break;
                        case 3:
                            onlineDifficult = 2;

                            page = 4;
                            break;
                        case 4:
                            page = 0;
                            break;
                    }

                    RecordUpdate(page);
                    break;

                case 1:

                    // Return leaves the scene for the title screen.
                    Application.LoadLevel("Title");
                    //Title画面遷移
                    break;
            }

            // Fire1 on an open ranking starts a time-attack run of that stage. It needs the
            // ranking to be loaded and the track-record flag for the difficulty (index 0 normal, 1
            // hard), the same condition that shows the play prompt in OnGUI.
            if (onlineStage != 0)
            {
                if ((hiscoreStatus == 3))
                {
                    if ((onlineDifficult == 1 && GameData.GetTrackRecordFlg(0)) || (onlineDifficult == 2 && GameData.GetTrackRecordFlg(1)))
                    {
                        print(onlineDifficult);
                        GameData.StageNo = onlineStage;
                        GameData.Difficult = onlineDifficult;
                        // The play timer is reset, and TimeAttackModeFlg makes Start reopen this
                        // ranking when the scene returns.
                        GameData.GamePlayTimeStart = Time.time;
                        GameData.GamePlayTimeTotal = 0f;
                        Application.LoadLevel("StageInitialize");
                        GameData.TimeAttackModeFlg = true;
                    }
                }
            }
            loadflg = false;
        }
        // Saved each frame so the next frame can detect a fresh press.
        GameData.OldButtonFire1 = Input.GetButton("Fire1");
    }



    void OnGUI()
    {
        GUI.skin = mainmenuSkin;
        // resize the window depending on the current screen resolution
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / 1024f, Screen.height / 768f, 1f));

        GUI.DrawTexture(new Rect(0, 0, 1024, 768), title_background);
        GUI.DrawTexture(new Rect(0, 0, 1024, 768), blackFullScreen);
        //changeボタン
        if (selectIndex == 0)
        {
            // The highlighted texture marks the selected button. No button is drawn while
            // selectIndex is -1.
            GUI.DrawTexture(new Rect(420, 600, 180, 40), playerRecord_Button_Change);
        }
        else
        {
            if (selectIndex != -1)
            {
                GUI.DrawTexture(new Rect(420, 600, 180, 40), playerRecord_Button_Change2);
            }
        }
        //returnボタン
        if (selectIndex == 1)
        {
            GUI.DrawTexture(new Rect(420, 660, 180, 40), playerRecord_Button_Return);
        }
        else
        {
            if (selectIndex != -1)
            {
                GUI.DrawTexture(new Rect(420, 660, 180, 40), playerRecord_Button_Return2);
            }
        }





        #region online page

        if (selectOnlineIndex >= 0)
        {
            // Text is drawn twice, black offset by one unit and then white, to give a shadow. Most
            // labels below repeat this.
            GUI.color = Color.black;
            GUI.Label(new Rect(361, 531 + 35, 400, 36), "Xｷｰ(Turn)で戻る");
            GUI.color = Color.white;
            GUI.Label(new Rect(360, 530 + 35, 400, 36), "Xｷｰ(Turn)で戻る");
        }

        if (page == 3 || page == 4)
        {
            if (onlineMessage != string.Empty)
            {
                GUI.color = Color.black;
                GUI.Label(new Rect(101, 351, 800, 40), onlineMessage);
                GUI.color = Color.white;
                GUI.Label(new Rect(100, 350, 800, 40), onlineMessage);
            }
            GUI.color = Color.black;
            GUI.Label(new Rect(11, 11, 800, 800), "オンラインタイムアタック（プラチナメダル）");
            GUI.color = Color.white;
            GUI.Label(new Rect(10, 10, 800, 800), "オンラインタイムアタック（プラチナメダル）");

            if (page == 3 || page == 4)
            {
                if (selectIndex == 0)
                {
                    GUI.Label(new Rect(300, 565, 600, 36), "上に移動でステージ選択切り替え");
                }
            }

            // Online content appears only when both a unique key and a name exist. Otherwise the
            // warnings below are shown.
            if (GameData.UniqueKey != string.Empty && GameData.Name != string.Empty)
            {
                int aCount = dataNameArray.Count;

                if (GetScoreFlg2)
                {
                    if (onlineStage == 0)
                    {
                        // Shown only after GetScore2 succeeded. The grid's return value is written
                        // back, so mouse clicks also move the focused cell.
                        selectOnlineIndex = GUI.SelectionGrid(new Rect(0 + 10, 50 + 10, 1000, 500), selectOnlineIndex, texts2, 5);
                    }
                    else
                    {
                        GUI.color = Color.black;
                        GUI.Label(new Rect(361, 531 + 35, 400, 36), "Xｷｰ(Turn)で戻る");
                        GUI.color = Color.white;
                        GUI.Label(new Rect(360, 530 + 35, 400, 36), "Xｷｰ(Turn)で戻る");
                    }
                }

                string st = string.Empty;
                if (onlineDifficult == 1)
                {
                    st = "Normal";
                }
                if (onlineDifficult == 2)
                {
                    st = "Hard";
                }

                GUI.color = Color.black;
                GUI.Label(new Rect(0 + 801, 11, 600, 50), st);
                GUI.color = Color.white;
                GUI.Label(new Rect(0 + 800, 10, 600, 50), st);

                if (onlineStage != 0)
                {
                    if ((hiscoreStatus == 3))
                    {
                        // Rows are 28 units apart starting at y = 100, so row 3 is drawn at y =
                        // 184. The score string is parsed as an int and formatted by GetHHMMSS in
                        // mode 1.
                        GUI.Label(new Rect(0 + 360, 50 + 10, 600, 50), "ステージ：" + onlineStage.ToString().PadLeft(2));
                        for (int iIndex = 0; iIndex < aCount; iIndex++)
                        {
                            int hh = 0;
                            int mm = 0;
                            int ss = 0;
                            int value = int.Parse(dataScoreArray[iIndex].ToString());
                            string scoreTime = GameData.GetHHMMSS(1, value, ref hh, ref mm, ref ss);
                            string userDispName = dataNameArray[iIndex].ToString();
                            GUI.Label(new Rect(150, 50 + 50 + 28 * iIndex, 600, 100), userDispName);
                            GUI.Label(new Rect(500, 50 + 50 + 28 * iIndex, 600, 50), scoreTime);
                            var rank = (string)dataRank[iIndex.ToString()];
                            GUI.Label(new Rect(10, 50 + 50 + 28 * iIndex, 600, 50), rank.PadLeft(6));

                            // The player's own row, matched by unique key, gets a platinum medal
                            // icon.
                            if (dataUniqueKeyArray[iIndex].ToString() == GameData.UniqueKey)
                            {
                                GUI.DrawTexture(new Rect(5, 50 + 52 + 28 * iIndex, 32, 32), platinumMedalTex);
                            }

                        }
                        // The play prompt uses the same difficulty/track-record test as the action
                        // in Update.
                        if ((onlineDifficult == 1 && GameData.GetTrackRecordFlg(0)) || (onlineDifficult == 2 && GameData.GetTrackRecordFlg(1)))
                        {
                            GUI.color = Color.black;
                            GUI.Label(new Rect(361, 462 + 139, 600, 36), "Zｷｰ(Shot)でステージをプレイ");
                            GUI.color = Color.white;
                            GUI.Label(new Rect(360, 461 + 139, 600, 36), "Zｷｰ(Shot)でステージをプレイ");

                        }
                    }
                }
            }
            if (GameData.UniqueKey == string.Empty)
            {
                GUI.Label(new Rect(0 + 330, 200 + 50, 1000, 50), "ユニークキーがありません");
            }
            if (GameData.Name == string.Empty)
            {
                GUI.Label(new Rect(0 + 330, 200 + 80, 1000, 50), "名前が登録されていません");
            }

            if (onlineDataGetFlg)
            {
                GUI.color = Color.black;
                GUI.Label(new Rect(0 + 301, 200 + 101, 400, 36), "オンラインデータ取得中・・・");
                GUI.color = Color.white;
                GUI.Label(new Rect(0 + 300, 200 + 100, 500, 36), "オンラインデータ取得中・・・");
            }
        }
        #endregion


        #region time attack
        //通常タイムアタック
        if (page == 1 || page == 2)
        {
            //タイムアタックの難易度名
            int difficult = page;
            // The difficulty passed to DifficultName is the page number itself, 1 or 2.
            string difficultName = GameData.DifficultName(difficult);
            GUI.color = Color.black;
            GUI.Label(new Rect(0 + 350 + 1, 0 + 50 + 1, 500, 800), "タイムアタック:" + difficultName);
            GUI.color = Color.white;
            GUI.Label(new Rect(0 + 350, 0 + 50, 500, 800), "タイムアタック:" + difficultName);

            int i = 0;
            //全てのレコードの合計
            int scoreTotalAll = 0;
            //全てのレコードの合計（時分秒表示用）
            int hh, mm, ss;

            // Cell i = y*5 + w, with columns 200 units apart and rows 40 apart. Stage 23 is i =
            // 22, y = 4, w = 2, so its number is drawn at (418, 310).
            for (int y = 0; y < 10; y++)
            {
                //最初のカラム位置
                int x = 0;
                for (int w = 0; w < 5; w++)
                {

                    hh = 0;
                    mm = 0;
                    ss = 0;


                    string timeText = GameData.GetHHMMSS(1, scoreNo[i], ref hh, ref mm, ref ss);
                    //記録があるとき
                    if (scoreNo[i] < 3600)
                    {

                        //全てのレコードの合計
                        scoreTotalAll = scoreTotalAll + scoreNo[i];

                        switch (medalKindNo[i])
                        {
                            case 0:
                                medalTex = null;
                                break;
                            case 1:
                                medalTex = bronzeMedalTex;
                                break;
                            case 2:
                                medalTex = silverMedalTex;
                                break;
                            case 3:
                                medalTex = goldMedalTex;
                                break;
                            case 4:
                                medalTex = platinumMedalTex;
                                break;
                        }

                        if (medalTex != null)
                        {
                            GUI.DrawTexture(new Rect(49 + x, 153 + y * 40, 32, 32), medalTex);
                        }


                        GUI.color = Color.black;

                        GUI.Label(new Rect(19 + x, 151 + y * 40, 500, 800), (i + 1).ToString("00"));
                        GUI.Label(new Rect(81 + x, 151 + y * 40, 500, 800), timeText);
                        GUI.color = Color.blue;

                        GUI.Label(new Rect(18 + x, 150 + y * 40, 500, 800), (i + 1).ToString("00"));
                        GUI.color = Color.white;
                        GUI.Label(new Rect(80 + x, 150 + y * 40, 500, 800), timeText);

                    }


                    //ｉを更新
                    i++;
                    x = x + 200;

                }
            }
            //全ての合計プレイ時間を表示
            if (scoreTotalAll != 0)
            {
                int totalHh = 0;
                int totalMm = 0;
                int totalSs = 0;
                string totalTimeText = GameData.GetHHMMSS(2, scoreTotalAll, ref totalHh, ref totalMm, ref totalSs);
                GUI.color = Color.black;
                GUI.Label(new Rect(0 + 640, 550, 500, 800), "ごうけい");
                GUI.Label(new Rect(0 + 770, 550, 500, 800), totalTimeText);
                GUI.color = Color.white;
                GUI.Label(new Rect(0 + 640, 550 + 1, 500, 800), "ごうけい");
                GUI.Label(new Rect(0 + 770, 550 + 1, 500, 800), totalTimeText);
            }
        }
        #endregion
        #region record

        if (page == 0)
        {
            // Saved play time plus time since launch, rounded to whole seconds through the "0"
            // format: 125.6 becomes "126" and then 126.
            float playTime = GameData.GameRecordTime + Time.time;
            int playSeconds = int.Parse(playTime.ToString("0"));
            //プレイ時間
            var fJikan = 0;
            var fFun = 0;
            var fByou = 0;
            var strTime = GameData.GetHHMMSS(2, playSeconds, ref fJikan, ref fFun, ref fByou);

            //レコード
            var deadText = string.Format("{0,5}", GameData.GameRecordDead + GameData.GameRecordDeadPlus);
            var maidFairyText = string.Format("{0,5}", GameData.GameMaidFairyNum + GameData.GameMaidFairyNumPlus);
            var kedamaText = string.Format("{0,5}", GameData.GameKedamaNum + GameData.GameKedamaNumPlus);
            var bigKedamaText = string.Format("{0,5}", GameData.GameBigKedamaNum + GameData.GameBigKedamaNumPlus);
            var frandreText = string.Format("{0,5}", GameData.GameFrandreNum + GameData.GameFrandreNumPlus);

            //メダルのマーク表示
            GUI.DrawTexture(new Rect(0 + 350 + 350, 100 + 50, 128, 128), platinumMedalTex);

            //プレイヤーがなったメダル
            int platinumMedal = GameData.PlatinumMedal + GameData.PlatinumMedalPlus;
            var platinumText = string.Format("{0,3}", platinumMedal);
            GUI.color = Color.black;
            GUI.Label(new Rect(0 + 350 + 350 + 1, 150 + 50 + 51, 100, 100), platinumText);
            GUI.color = Color.white;
            GUI.Label(new Rect(0 + 350 + 350, 150 + 50 + 50, 100, 100), platinumText);
            //メダルのマーク表示
            GUI.DrawTexture(new Rect(0 + 350 + 350, 180 + 50 + 100, 128, 128), goldMedalTex);
            //プレイヤーがなったメダル
            int goldMedal = GameData.GoldMedal + GameData.GoldMedalPlus;
            var goldText = string.Format("{0,3}", goldMedal);
            GUI.color = Color.black;
            GUI.Label(new Rect(0 + 350 + 350 + 1, 230 + 50 + 101, 100, 100), goldText);
            GUI.color = Color.white;
            GUI.Label(new Rect(0 + 350 + 350, 230 + 50 + 100, 100, 100), goldText);
            //メダルのマーク表示
            GUI.DrawTexture(new Rect(0 + 350 + 350, 250 + 50 + 150, 128, 128), silverMedalTex);
            //プレイヤーがなったメダル
            int silverMedal = GameData.SilverMedal + GameData.SilverMedalPlus;
            var silverText = string.Format("{0,3}", silverMedal);
            GUI.color = Color.black;
            GUI.Label(new Rect(0 + 350 + 350 + 1, 280 + 50 + 151, 100, 100), silverText);
            GUI.color = Color.white;
            GUI.Label(new Rect(0 + 350 + 350, 280 + 50 + 150, 100, 100), silverText);
            //メダルのマーク表示
            GUI.DrawTexture(new Rect(0 + 350 + 350, 300 + 50 + 200, 128, 128), bronzeMedalTex);
            //プレイヤーがなったメダル
            int bronzeMedal = GameData.BronzeMedal + GameData.BronzeMedalPlus;
            var bronzeText = string.Format("{0,3}", bronzeMedal);
            GUI.color = Color.black;
            GUI.Label(new Rect(0 + 350 + 350, 330 + 50 + 200 + 1, 100, 100), bronzeText);
            GUI.color = Color.white;
            GUI.Label(new Rect(0 + 350 + 350 + 1, 330 + 50 + 200 + 1, 100, 100), bronzeText);
            // iIndex 1 draws the black shadow offset by one, then iIndex 0 draws the white text on
            // top.
            for (int iIndex = 1; iIndex >= 0; iIndex--)
            {
                {
                    GUI.color = Color.white;
                    if (iIndex == 1)
                    {
                        GUI.color = Color.black;
                    }
                    GUI.Label(new Rect(0 + 350 + iIndex, 50 + 50 + iIndex, 500, 800), "プレイヤーきろく");
                    GUI.Label(new Rect(0 + 350 + iIndex, 120 + 50 + iIndex, 500, 800), "プレイじかん");
                    GUI.Label(new Rect(0 + 350 + iIndex, 160 + 50 + iIndex, 500, 800), strTime);

                    GUI.Label(new Rect(0 + 350 + iIndex, 200 + 50 + iIndex, 500, 800), "たおされたかず");
                    GUI.Label(new Rect(0 + 350 + iIndex, 240 + 50 + iIndex, 500, 800), "" + deadText + "回休み");

                    GUI.Label(new Rect(0 + 350 + iIndex, 280 + 50 + iIndex, 500, 800), "たおしたかず");
                    GUI.Label(new Rect(0 + 350 + iIndex, 320 + 50 + iIndex, 500, 800), "メイド妖精   " + maidFairyText);
                    // The later enemy rows are shown only when their count is above zero, which
                    // leaves gaps in the fixed row positions.
                    if (GameData.GameKedamaNum + GameData.GameKedamaNumPlus > 0)
                    {
                        GUI.Label(new Rect(0 + 350 + iIndex, 360 + 50 + iIndex, 500, 800), "毛玉         " + kedamaText);
                    }
                    if (GameData.GameBigKedamaNum + GameData.GameBigKedamaNumPlus > 0)
                    {
                        GUI.Label(new Rect(0 + 350 + iIndex, 400 + 50 + iIndex, 500, 800), "巨大毛玉     " + bigKedamaText);
                    }
                    if (GameData.GameFrandreNum + GameData.GameFrandreNumPlus > 0)
                    {
                        GUI.Label(new Rect(0 + 350 + iIndex, 440 + 50 + iIndex, 500, 800), "フランドール " + frandreText);
                    }
                }
            }

        }

        #endregion
        // Drawn during the frame in which Update has set loadflg but not yet acted.
        if (loadflg)
        {
            GUI.color = Color.black;
            GUI.Label(new Rect(1 + 700, 0 + 640 + 49, 500, 100), "少女読み込み中・・・");
            GUI.color = Color.white;
            GUI.Label(new Rect(0 + 700, 0 + 640 + 48, 500, 100), "少女読み込み中・・・");
        }

    }
    #endregion

    /// <summary>
    /// Loads the local records of all 50 stages for the given difficulty. Difficulty 0, the record
    /// page, loads nothing.
    /// </summary>
    public void RecordUpdate(int difficult)
    {
        if (difficult != 0)
        {
            SaveLoadScript.NowLoding = true;
            for (int i = 1; i < 50 + 1; i++)
            {
                score.Clear();
                score = SaveLoadScript.GetTimeAttackRecords(difficult, i);
                // Stage i (1..50) is stored at index i − 1. Its medal code is taken from
                // GameData.OldMedalKind right after that stage's GetTimeAttackRecords call.
                scoreNo[i - 1] = int.Parse(score[0].ToString());
                medalKindNo[i - 1] = GameData.OldMedalKind;
            }
        }
    }

    /// <summary>
    /// Fetches the ranking around the player for onlineDifficult and onlineStage. The response is
    /// comma-separated: field 0 is a version string, then (name, score, unique key) triples, and
    /// the last field is the rank of the first row.
    /// </summary>
    IEnumerator GetScore()
    {
        if (GameData.OnlineMode)
        {
            // onlineDataGetFlg shows the "fetching" label. Every path clears it at the end.
            onlineDataGetFlg = true;
            Score = string.Empty;
            WindowTitel = "Loading";

            WWWForm form = new WWWForm();
            form.AddField("difficult", onlineDifficult);
            form.AddField("stage", onlineStage);
            form.AddField("limitUp", getLimitScoreUp);
            form.AddField("limitDown", getLimitScoreDown);
            form.AddField("uniqueKey", GameData.UniqueKey);
            form.AddField("version", GameData.Version);

            WWW www = new WWW(getHighscoreUrl, form);
            yield return www;


            // Rows are cleared only after the response arrives, so an error or empty reply leaves
            // no rows.
            dataNameArray.Clear();
            dataScoreArray.Clear();
            dataUniqueKeyArray.Clear();

            if (www.error == null)
            {
                if (www.text == string.Empty)
                {
                    print("There was an error getting the high score: " + www.error);
                    WindowTitel = "There was an error getting the high score";
                    hiscoreStatus = 0;
                }
                else
                {
                    stArrayData = www.text.Split(',');
                    GameData.NewVersion = stArrayData[0].ToString().Trim();
                    // Rows are parsed only when OnlineState returns 0, checked after NewVersion
                    // has been set from field 0.
                    if (GameData.OnlineState() == 0)
                    {
                        // count is the index of the last field, so fields 1..count−1 are the
                        // triples. For "v,A,120,k1,B,130,k2,5" (8 fields), count is 7 and the rank
                        // start is 5.
                        var count = stArrayData.Length - 1;
                        int playerIndex = 0;
                        int j = 0;
                        for (int i = 1; i < count; i++)
                        {
                            if ((i - 1) % 3 == 0)
                            {
                                dataNameArray.Add(stArrayData[i].ToString().Trim());
                            }
                            if ((i - 1) % 3 == 1)
                            {
                                dataScoreArray.Add(stArrayData[i]);
                            }

                            if ((i - 1) % 3 == 2)
                            {
                                dataUniqueKeyArray.Add(stArrayData[i]);
                                if (stArrayData[i].ToString() == GameData.UniqueKey)
                                {
                                    playerIndex = j;
                                }
                                j++;
                            }
                        }

                        //１ページ目データ表示	
                        int rankStart = -1;
                        if (stArrayData[count].ToString() != string.Empty)
                        {
                            rankStart = int.Parse(stArrayData[count].ToString());
                        }

                        // Equal scores share a displayed rank. With start 5 and scores 120, 120,
                        // 130, the ranks are 5, 5, 7. scoreBk starts at 9999 so the first row
                        // takes its own rank.
                        int scoreBk = 9999;
                        int rankDsp = rankStart - 1;
                        int rank = rankStart - 1;
                        for (int i = 0; i < dataNameArray.Count; i++)
                        {
                            rank++;
                            if (int.Parse(dataScoreArray[i].ToString()) != scoreBk)
                            {
                                rankDsp = rank;
                            }
                            dataRank[i.ToString()] = rankDsp.ToString();
                            scoreBk = int.Parse(dataScoreArray[i].ToString());
                        }

                        hiscoreStatus = 3;
                        WindowTitel = "Done";
                        Score = www.text;

                    }
                }
            }
            else
            {
                hiscoreStatus = 0;
            }

        }
        else
        {
            hiscoreStatus = 0;
        }

        onlineDataGetFlg = false;
    }

    /// <summary>
    /// Builds the stage-grid labels for onlineDifficult. Field 0 of the reply is a version string,
    /// and fields 1..50 are the player's rank per stage. It expects at least 51 fields.
    /// </summary>
    IEnumerator GetScore2()
    {
        if (GameData.OnlineMode)
        {
            // GetScoreFlg2 is cleared first so OnGUI hides the grid until the new labels are
            // complete.
            GetScoreFlg2 = false;
            onlineDataGetFlg = true;
            Score = string.Empty;
            WindowTitel = "Loading";

            WWWForm form = new WWWForm();
            form.AddField("difficult", onlineDifficult);
            form.AddField("uniqueKey", GameData.UniqueKey);
            form.AddField("version", GameData.Version);

            WWW www = new WWW(getAllRankUrl, form);
            yield return www;

            if (www.error == null && GameData.OnlineMode)
            {
                if (www.text == string.Empty)
                {
                    allRankStatus = 0;
                    print("ook");
                    print("There was an error getting the high score: " + www.error);
                    WindowTitel = "There was an error getting the high score";
                }
                else
                {
                    stArrayRank = www.text.Split(',');
                    GameData.NewVersion = stArrayRank[0].ToString().Trim();
                    if (GameData.OnlineState() == 0)
                    {
                        var count = stArrayRank.Length;
                        for (int i = 1; i <= 50; i++)
                        {

                            var rank = stArrayRank[i].ToString().Trim();
                            int intRank = 0;
                            if (rank == string.Empty)
                            {
                                intRank = 0;
                            }
                            else
                            {
                                intRank = int.Parse(rank);
                            }
                            // Ranks 1..999 are appended right-aligned in 3 characters: stage 7
                            // with rank "42" gives "S 7 R 42". Empty, zero or larger ranks get
                            // five spaces instead, keeping the labels a similar width.
                            if (intRank != 0 && intRank < 1000)
                            {
                                texts2[i - 1] = texts[i - 1] + " R" + rank.PadLeft(3);
                            }
                            else
                            {
                                texts2[i - 1] = texts[i - 1] + "     ";
                            }
                        }
                        GetScoreFlg2 = true;
                    }
                }
            }
            else
            {
                allRankStatus = 0;
            }

        }
        else
        {
            allRankStatus = 0;
        }
        onlineDataGetFlg = false;
    }

    /// <summary>
    /// Window callback whose Refresh button reruns GetScore for the current stage and difficulty.
    /// </summary>
    void DoMyWindow(int windowID)
    {
        GUI.skin = mainmenuSkin;

        if (GUI.Button(new Rect(0 + 15, 650 + 60, 150, 50), "Refresh"))
        {
            StartCoroutine("GetScore");
        }
    }

    /// <summary>
    /// Returns the MD5 digest of the input as uppercase hex: two characters per byte, 32 characters
    /// for the 16-byte hash. The input is encoded as ASCII, so non-ASCII characters are replaced
    /// with '?' before hashing.
    /// </summary>
    public string Md5Sum(string input)
    {
        // Create a new instance of the MD5 object.
        var md5Hasher = MD5.Create();

        // Convert the input string to a byte array and compute the hash.

        var data = md5Hasher.ComputeHash(Encoding.ASCII.GetBytes(input));

        // Create a new Stringbuilder to collect the bytes
        // and create a string.
        var sBuilder = new StringBuilder();

        // Loop through each byte of the hashed data 
        // and format each one as a hexadecimal string.
        for (var i = 0; i < data.Length; i++)
        {
            sBuilder.Append(data[i].ToString("X2"));
        }
        // Return the hexadecimal string.
        return sBuilder.ToString();
    }
}
