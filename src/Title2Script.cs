/*
 * Maintenance-mode start screen: a slider picks a stage from 1 to 50 and a toolbar picks the
 * difficulty by index (0 Easy, 1 Normal, 2 Hard). Confirming writes these to GameData, resets play
 * time, hides the cursor and loads the stage initialization scene.
 */
using UnityEngine;

public class Title2Script : MonoBehaviour {

    private string[] ToolbarStrings;
    private int selectedToolbar;
    public GUISkin mainmenuSkin;

    private float slidervalue;

	// Use this for initialization

    void Awake()
    {
        ToolbarStrings = new string[] { "Easy", "Normal", "Hard" };
        // Starts on Normal.
        selectedToolbar = 1;
    }
	void Start () {
        Screen.showCursor = true;     
	}

    void OnGUI()
    {
        GUI.skin = mainmenuSkin;
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3((Screen.width / 1024f), (Screen.height / 768f), 1));
        GUILayout.BeginArea(new Rect(100, 20, 500, 800));

        GUILayout.Label("フェアリーゲーム");
        GUILayout.Label("メンテナンスモード");
        GUILayout.Label(string.Empty);

        GUILayout.Label("ステージを選んでね");
        slidervalue = GUILayout.HorizontalSlider(slidervalue, 1f, 50f);
        // The float field starts at 0, which is below the slider range, so it is raised to 1.
        if (slidervalue == 0)
        {
            slidervalue = 1;
        }
        GUILayout.Label("ステージ " + slidervalue.ToString("0"));
        GUILayout.Label(string.Empty);


        GUILayout.Label("難易度を選んでね");
        selectedToolbar = GUILayout.Toolbar(selectedToolbar, ToolbarStrings);
        GUILayout.Label(string.Empty);

        if (GUILayout.Button("もどる"))
        {
            Application.LoadLevel("Title");
        }

        if (GUILayout.Button("決定"))
        {
            // The slider value is rounded through the "0" format, so 12.6 becomes stage 13.
            GameData.StageNo = int.Parse(slidervalue.ToString("0"));
            GameData.Difficult = selectedToolbar;
            GameData.GamePlayTimeStart = Time.time;
            GameData.GamePlayTimeTotal = 0;
            Screen.showCursor = false;
            Application.LoadLevel("StageInitialize");
        }

        GUILayout.EndArea();

    }
}
