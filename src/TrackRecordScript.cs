/*
 * Shows the track record list over the title background. Start loads the options and the track
 * records. OnGUI draws six rows, each holding a name with its first value and a second value in a
 * right-hand column. Update moves the cursor with the vertical axis, and Fire1 with the cursor at
 * 0 loads the title scene.
 */
using UnityEngine;

public class TrackRecordScript : MonoBehaviour
{
    public GUISkin skin;
    private Texture2D blackFullScreen;
    private Texture2D title_background;
    private Texture2D playerRecord_Button_Return;
    private Texture2D playerRecord_Button_Return2;
    private AudioClip seClip;//決定ＳＥ

    /// <summary>
    /// Starts at 0, the only index the Fire1 switch handles.
    /// </summary>
    private int selectIndex;
    private float oldInput;
    private string ok = string.Empty;

    void Start()
    {
        SaveLoadScript.OptionLoad();
        SaveLoadScript.TrackRecordLoad();

        //ボタン関連の読み込み
        string tmp = "FG_menubotton_01b";
        string texpath = "Graphics/" + tmp;
        playerRecord_Button_Return = Resources.Load(texpath, typeof(Texture2D)) as Texture2D;
        tmp = "FG_menubotton_01";
        texpath = "Graphics/" + tmp;
        playerRecord_Button_Return2 = Resources.Load(texpath, typeof(Texture2D)) as Texture2D;
        tmp = "blackFullScreen";
        texpath = "Background/" + tmp;
        blackFullScreen = Resources.Load(texpath, typeof(Texture2D)) as Texture2D;
        tmp = "bkKoumakan";
        texpath = "Background/" + tmp;
        title_background = Resources.Load(texpath, typeof(Texture2D)) as Texture2D;

        string SE_Path = "SE/A1_19293";
        seClip = Resources.Load(SE_Path, typeof(AudioClip)) as AudioClip;

    }
    void Update()
    {

        // Moves only when the axis value changes to exactly -1 or 1, so a held direction counts
        // once.
        if (oldInput != Input.GetAxisRaw("Vertical") * GameData.VerticalInvert &&
            Input.GetAxisRaw("Vertical") * GameData.VerticalInvert == -1.0f && selectIndex < 0)
        {
       
            selectIndex++;
        }
        if (oldInput != Input.GetAxisRaw("Vertical") * GameData.VerticalInvert &&
            Input.GetAxisRaw("Vertical") * GameData.VerticalInvert == 1.0f && selectIndex > 0)
        {
      
            selectIndex--;
        }
        oldInput = Input.GetAxisRaw("Vertical") * GameData.VerticalInvert;


        if (Input.GetButton("Fire1"))
        {
            // Clears input for a frame so the press is not seen again, then plays the confirm
            // sound.
            Input.ResetInputAxes();
            AudioSource.PlayClipAtPoint(seClip, transform.position, GameData.SeVolume);
            switch (selectIndex)
            {
                case 0:
                    Application.LoadLevel("Title");
                    break;
            }
            
        }    
    }

    void OnGUI()
    {
        GUI.skin = skin;

        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3((Screen.width / 1024f), (Screen.height / 768f), 1));

        GUI.DrawTexture(new Rect(0, 0, 1024, 768), title_background);
        GUI.DrawTexture(new Rect(0, 0, 1024, 768), blackFullScreen);
        GUI.color = Color.black;
        GUI.Label(new Rect(401, 51,  500, 800), "実績一覧");        
        GUI.color = Color.white;
        GUI.Label(new Rect(400, 50,  500, 800), "実績一覧");

        // Rows are 60 apart, so the six rows start at y 120 through 420; each line is drawn in
        // black one pixel offset and then in white, giving a shadow.
        for (int i = 0; i < 6; i++)
        {
            GUI.color = Color.black;
            GUI.Label(new Rect(21, 121 + i * 60,  1000, 100), GameData.GetTrackRecordName(i) + " " + GameData.GetTrackRecord1(i));
            GUI.Label(new Rect(501, 121 + i * 60,  1000, 100), GameData.GetTrackRecord2(i));
            GUI.color = Color.white;
            GUI.Label(new Rect(20, 120 + i * 60, 1000, 800), GameData.GetTrackRecordName(i) + " " + GameData.GetTrackRecord1(i));
            GUI.Label(new Rect(500, 120 + i * 60, 1000, 800), GameData.GetTrackRecord2(i));
        }

        // Picks which of the two return-button textures to draw based on the cursor.
        if (selectIndex == 1)//たいとるへ行く
        {
            GUI.DrawTexture(new Rect(420, 660, 180, 40), playerRecord_Button_Return2);
        }
        else
        {
            GUI.DrawTexture(new Rect(420, 660, 180, 40), playerRecord_Button_Return);
        }
        

    }
}
