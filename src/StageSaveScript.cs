/*
 * Shows the save menu after a stage, with five stacked options: index 0 goes on to the next stage,
 * 1–3 save into slots 1–3, and 4 returns to the title. Start loads the options and the slot
 * summaries through DataRead, then the textures and sound clips. Update moves the cursor once per
 * press of the vertical axis, and Fire1 either loads a scene or raises a per-slot saveFlg.
 * StageSave consumes that flag, writes the slot, re-reads every summary and shows a confirmation
 * that the Time1 coroutine hides again. OnGUI draws everything in a 1024x768 layout scaled to the
 * real screen.
 */
using UnityEngine;
using System.Collections;

public class StageSaveScript : MonoBehaviour
{
    public GUISkin guiSkin;
    /// <summary>
    /// True while the confirmation label is shown; StageSave sets it and Time1 clears it two
    /// seconds later.
    /// </summary>
    private bool saveOk = false;
    private Texture2D save_Button_Next;
    private Texture2D save_Button_Next2;
    private Texture2D save_Button_Save;
    private Texture2D save_Button_Save2;
    private Texture2D save_Button_Title;
    private Texture2D save_Button_Title2;
    private Texture2D title_background;
    private Texture2D blackFullScreen;
    /// <summary>
    /// Cursor from 0 to 4: 0 next stage, 1–3 save slots 1–3, 4 title; OnGUI draws the matching
    /// button with its highlighted texture.
    /// </summary>
    private int selectIndex = 0;
    private AudioClip seClip;//決定ＳＥ
    private AudioClip seClipSelect;//選択ＳＥ
    /// <summary>
    /// Axis value from the previous frame, so a held direction moves the cursor only once.
    /// </summary>
    private float oldInput;

    /// <summary>
    /// Per-slot summaries, where index 0–2 holds slots 1–3; DataRead fills them and selectData[i]
    /// says whether slot i has data worth drawing.
    /// </summary>
    private int[] stageNo = new int[3];
    private int[] difficult = new int[3];
    private bool[] selectData = new bool[] { false, false, false };
    private int[] allStageDeadNum = new int[3];
    private float[] gamePlayTimeTotal = new float[3];
    /// <summary>
    /// Pending-save flags that Fire1 sets and StageSave clears.
    /// </summary>
    private bool[] saveFlg = new bool[] { false, false, false };

    void Start()
    {
        SaveLoadScript.OptionLoad();
        DataRead();

        //ボタン関連の読み込み
        string tmp = "FG_menubotton_12b";
        string texpath = "Graphics/" + tmp;
        save_Button_Next = Resources.Load(texpath, typeof(Texture2D)) as Texture2D;
        tmp = "FG_menubotton_12";
        texpath = "Graphics/" + tmp;
        save_Button_Next2 = Resources.Load(texpath, typeof(Texture2D)) as Texture2D;
        tmp = "FG_menubotton_07b";
        texpath = "Graphics/" + tmp;
        save_Button_Save = Resources.Load(texpath, typeof(Texture2D)) as Texture2D;
        tmp = "FG_menubotton_07";
        texpath = "Graphics/" + tmp;
        save_Button_Save2 = Resources.Load(texpath, typeof(Texture2D)) as Texture2D;
        tmp = "FG_menubotton_13b";
        texpath = "Graphics/" + tmp;
        save_Button_Title = Resources.Load(texpath, typeof(Texture2D)) as Texture2D;
        tmp = "FG_menubotton_13";
        texpath = "Graphics/" + tmp;
        save_Button_Title2 = Resources.Load(texpath, typeof(Texture2D)) as Texture2D;
        tmp = "bkKoumakan";
        texpath = "Background/" + tmp;
        title_background = Resources.Load(texpath, typeof(Texture2D)) as Texture2D;
   
        tmp = "blackFullScreen";
        texpath = "Background/" + tmp;
        blackFullScreen = Resources.Load(texpath, typeof(Texture2D)) as Texture2D;

        string SE_Path = "SE/A1_19293";
        seClip = Resources.Load(SE_Path, typeof(AudioClip)) as AudioClip;
        SE_Path = "SE/ta_ta_tyupi01";
        seClipSelect = Resources.Load(SE_Path, typeof(AudioClip)) as AudioClip;

        for (int i = 0; i < 3; i++)
        {
            saveFlg[i] = false;
        }

    }

    void Update()
    {
        // Example: pressing down gives -1 while oldInput is still 0, so the cursor moves from 1 to
        // 2; the next frame still reads -1, which now equals oldInput, so it stays. The bounds 4
        // and 0 keep the cursor on the five items.
        if (oldInput != Input.GetAxisRaw("Vertical") * GameData.VerticalInvert && 
            Input.GetAxisRaw("Vertical") * GameData.VerticalInvert == -1.0f && selectIndex < 4)
        {
            AudioSource.PlayClipAtPoint(seClipSelect, transform.position, GameData.SeVolume);
            selectIndex++;
        }
        if (oldInput != Input.GetAxisRaw("Vertical") * GameData.VerticalInvert && 
            Input.GetAxisRaw("Vertical") * GameData.VerticalInvert == 1.0f && selectIndex > 0)
        {
            AudioSource.PlayClipAtPoint(seClipSelect, transform.position, GameData.SeVolume);
            selectIndex--;
        }
        // Stored after both checks so they compare against the previous frame's value.
        oldInput = Input.GetAxisRaw("Vertical") * GameData.VerticalInvert;


        if (Input.GetButtonDown("Fire1"))
        {
            // Clears all input for a frame so this press is not seen again on the next frame or in
            // the newly loaded scene.
            Input.ResetInputAxes();
            AudioSource.PlayClipAtPoint(seClip, transform.position, GameData.SeVolume);


            switch (selectIndex)
            {
                case 0://つぎへ
                    // Advances the stage counter before reloading the stage initialization scene.
                    GameData.StageNo++;
                    Application.LoadLevel("StageInitialize");
                    break;
                // Returning skips the save loop below, so the slot is written on the next Update;
                // in between, OnGUI can draw the in-progress label.
                case 1://保存
                    saveFlg[0] = true;
                    return;
                case 2://保存
                    saveFlg[1] = true;
                    return;
                case 3://保存
                    saveFlg[2] = true;
                    return;
                case 4://タイトルへ
                    Application.LoadLevel("Title");
                    break;


            }

        }
        for (int i = 0; i < 3; i++)
        {
            if (saveFlg[i])
            {
                StageSave(i);
            }
        }




    
    }
    void OnApplicationQuit()
    {
        // Writes the player record if the application quits while this screen is open.
        SaveLoadScript.PlayerRecordSave();



    }

    void OnGUI()
    {
        GUI.skin = guiSkin;

        // Scales the fixed 1024x768 coordinates to the screen; on a 1280x960 screen both factors
        // are 1.25.
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3((Screen.width / 1024f), (Screen.height / 768f), 1));

        GUI.DrawTexture(new Rect(0, 0, 1024, 768), title_background);
        GUI.DrawTexture(new Rect(0, 0, 1024, 768), blackFullScreen);
        GUI.color = Color.black;
        // Text is drawn twice, black one pixel down and right and then white, to give a drop
        // shadow; the same pattern is used below.
        GUI.Label(new Rect(151, 51, 149, 100), "ほぞん");
        GUI.color = Color.white;
        GUI.Label(new Rect(150, 50, 149, 100), "ほぞん");


        if (selectIndex == 0)
        {
            GUI.DrawTexture(new Rect(150, 95, 180, 40), save_Button_Next);
        }
        else
        {
            GUI.DrawTexture(new Rect(150, 95, 180, 40), save_Button_Next2);
        }

        if (selectIndex == 4)
        {
            GUI.DrawTexture(new Rect(150, 655, 180, 40), save_Button_Title);
        }
        else
        {
            GUI.DrawTexture(new Rect(150, 655, 180, 40), save_Button_Title2);
        }


        for (int i = 0; i < 3; i++)
        {

            if (selectIndex == i + 1)
            {
                // Slot buttons sit at y 140, 310 and 480; each slot's summary lines sit 40, 70 and
                // 100 below its button.
                GUI.DrawTexture(new Rect(150, 140 + i * 170, 250, 40), save_Button_Save);
            }
            else
            {
                GUI.DrawTexture(new Rect(150, 140 + i * 170, 250, 40), save_Button_Save2);
            }

            if (selectData[i])
            {
                print(stageNo[i]);
                GUI.color = Color.black;
                GUI.Label(new Rect(151, 181 + i * 170, 400, 36), "難易度 " + GameData.DifficultName(difficult[i]));
                GUI.Label(new Rect(151, 211 + i * 170, 400, 36), "ステージ " + stageNo[i].ToString("00") + "までクリア");
                GUI.color = Color.white;
                GUI.Label(new Rect(150, 180 + i * 170, 400, 36), "難易度 " + GameData.DifficultName(difficult[i]));
                GUI.Label(new Rect(150, 210 + i * 170, 400, 36), "ステージ " + stageNo[i].ToString("00") + "までクリア");

                // Rounds the total play time to whole seconds through the "0" format, so 125.6
                // becomes "126" and then 126.
                int playSeconds = int.Parse(gamePlayTimeTotal[i].ToString("0"));
                int hour=0,minute=0,second=0;
				string hhmmss = GameData.GetHHMMSS(2, playSeconds, ref hour, ref minute, ref second);
                // The {0,5} format right-aligns the count in five characters, so 12 becomes "
                // 12" and the rows line up.
                string deadText = string.Format("{0,5}", allStageDeadNum[i]);
                GUI.color = Color.black;
                GUI.Label(new Rect(151, 241 + i * 170, 500, 36), deadText + "回休み " + hhmmss);

                GUI.color = Color.white;
                GUI.Label(new Rect(150, 240  + i * 170, 500, 36), deadText + "回休み " + hhmmss);
            }
        }

        if(saveOk)
        {
            GUI.color = Color.black;
            GUI.Label(new Rect(151, 701, 226, 36), "保存しました");
            GUI.color = Color.white;
            GUI.Label(new Rect(150, 700, 226, 36), "保存しました");

        }
        // The in-progress label uses the confirmation's rectangle and is drawn only while a save
        // is pending and no confirmation is showing.
        if (saveFlg[0] || saveFlg[1] || saveFlg[2])
        {
            if (!saveOk)
            {
                GUI.color = Color.black;
                GUI.Label(new Rect(151, 701, 226, 36), "少女保存中・・・");
                GUI.color = Color.white;
                GUI.Label(new Rect(150, 700, 226, 36), "少女保存中・・・");
            }
        }
    }

    private void DataRead()
    {
        // SaveLoadScript numbers slots from 1 while the arrays start at 0; the returned bool
        // decides whether OnGUI draws that slot's summary.
        selectData[0] = SaveLoadScript.StageData(1, ref stageNo[0], ref difficult[0], ref allStageDeadNum[0], ref gamePlayTimeTotal[0]);
        selectData[1] = SaveLoadScript.StageData(2, ref stageNo[1], ref difficult[1], ref allStageDeadNum[1], ref gamePlayTimeTotal[1]);
        selectData[2] = SaveLoadScript.StageData(3, ref stageNo[2], ref difficult[2], ref allStageDeadNum[2], ref gamePlayTimeTotal[2]);
    }

    /// <summary>
    /// Hides the confirmation after the given number of seconds; StageSave starts it with 2.
    /// </summary>
    IEnumerator Time1(float time)
    {
        yield return new WaitForSeconds(time);
        saveOk = false;
        StopCoroutine("Time1");
    }

    public void StageSave(int i)
    {
        // Writes slot i+1, starts the hide timer, re-reads the summaries so the new data shows at
        // once, and clears the flag so the slot is not written again on every Update.
        SaveLoadScript.StageSaveScript(i + 1);
        StartCoroutine(Time1(2.0f));
        DataRead();
        saveOk = true;
        saveFlg[i] = false;
    }
}
