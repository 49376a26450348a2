// The scenes, built in code as the scene files would hold them: the objects the scripts look up,
// with their names, tags, parents, components and inspector values.
using System;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// Each scene name is mapped to a builder that creates that scene's objects when Engine loads
	/// the scene. Program starts with "TitleInitialize".
	/// </summary>
	public static void Register()
	{
		Engine.Scenes["TitleInitialize"] = TitleInitialize;
		// Scenes whose only object is their script are built inline.
		Engine.Scenes["NameEntry"] = () => Obj("NameEntry", typeof(NameEntryScript));
		Engine.Scenes["Title"] = Title;
		Engine.Scenes["Title2"] = () => Obj("Title2", typeof(Title2Script));
		Engine.Scenes["TitleDifficult"] = TitleDifficult;
		Engine.Scenes["TitleOption"] = TitleOption;
		Engine.Scenes["StageLoad"] = StageLoad;
		Engine.Scenes["StageSave"] = StageSave;
		Engine.Scenes["StageInitialize"] = () => Obj("StageInitialize", typeof(StageInitializeScript));
		Engine.Scenes["TrackRecord"] = TrackRecord;
		Engine.Scenes["PlayerRecord"] = PlayerRecord;
		Engine.Scenes["Adventure"] = Adventure;
		Engine.Scenes["Credit"] = Credit;
		// Fifty names share the single Stage layout. The "00" format pads the number, so i = 1
		// gives "Stage01" and i = 50 gives "Stage50".
		for (int i = 1; i <= 50; i++) Engine.Scenes["Stage" + i.ToString("00")] = Stage;
		Engine.Scenes["GameMenu"] = GameMenu;
	}

	/// <summary>A root object with the given components.</summary>
	public static GameObject Obj(string name, params Type[] components)
	{
		// The new object has no parent, and its components are added in the order given.
		GameObject go = new GameObject(name);
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}

	/// <summary>A child object with the given components, where its parent stands.</summary>
	public static GameObject Child(GameObject parent, string name, params Type[] components)
	{
		GameObject go = Obj(name, components);
		// Assigning a parent keeps the child's world position.
		go.transform.parent = parent.transform;
		// Resetting the local transform here places the child exactly on its parent. Without the
		// reset, a child of a parent at (5, 0, 0) would keep the origin and get a local position
		// of (-5, 0, 0).
		go.transform.localPosition = Vector3.zero;
		go.transform.localRotation = Quaternion.identity;
		return go;
	}

	static void TitleInitialize()
	{
		Obj("TitleInitialize", typeof(TitleInitializeScript));
		// BlackPlane carries only a Renderer and no script.
		Obj("BlackPlane", typeof(Renderer));
	}

	static void Title()
	{
		// Each of the seven title buttons is its own root object with its own script type.
		Obj("Title", typeof(TitleScript));
		Obj("TitleButton1", typeof(TitleButton1));
		Obj("TitleButton2", typeof(TitleButton2));
		Obj("TitleButton3", typeof(TitleButton3));
		Obj("TitleButton4", typeof(TitleButton4));
		Obj("TitleButton5", typeof(TitleButton5));
		Obj("TitleButton6", typeof(TitleButton6));
		Obj("TitleButton7", typeof(TitleButton7));
	}

	static void TitleDifficult()
	{
		Obj("TitleDifficult", typeof(TitleDifficultScript));
		Obj("TitleDifficultButtonE", typeof(TitleDifficultButtonE));
		Obj("TitleDifficultButtonN", typeof(TitleDifficultButtonN));
		Obj("TitleDifficultButtonH", typeof(TitleDifficultButtonH));
		Obj("TitleDifficultButtonExit", typeof(TitleDifficultButtonExit));
	}

	static void TitleOption()
	{
		// The three components share one object, so each can reach the others through
		// GetComponent.
		Obj("TitleOption", typeof(TitleOption), typeof(Demo), typeof(AudioSource));
		Obj("TitleOptionEnd", typeof(TitleOptionEnd));
	}

	static void StageLoad()
	{
		// The StageLoad object must exist before the buttons, because each button receives it
		// directly through its stageLoad field.
		GameObject stageLoad = Obj("StageLoad", typeof(StageLoadScript));
		Obj("StageLoadButton1", typeof(StageLoadButton1)).GetComponent<StageLoadButton1>().stageLoad = stageLoad;
		Obj("StageLoadButton2", typeof(StageLoadButton2)).GetComponent<StageLoadButton2>().stageLoad = stageLoad;
		Obj("StageLoadButton3", typeof(StageLoadButton3)).GetComponent<StageLoadButton3>().stageLoad = stageLoad;
	}

	static void StageSave()
	{
		// The three slot buttons get the StageSave object the same way, while Next and Title get
		// no reference.
		GameObject stageSave = Obj("StageSave", typeof(StageSaveScript));
		Obj("StageSaveButton1", typeof(StageSaveButton1)).GetComponent<StageSaveButton1>().stageSave = stageSave;
		Obj("StageSaveButton2", typeof(StageSaveButton2)).GetComponent<StageSaveButton2>().stageSave = stageSave;
		Obj("StageSaveButton3", typeof(StageSaveButton3)).GetComponent<StageSaveButton3>().stageSave = stageSave;
		Obj("StageSaveButtonNext", typeof(StageSaveButtonNext));
		Obj("StageSaveButtonTitle", typeof(StageSaveButtonTitle));
	}

	static void TrackRecord()
	{
		Obj("TrackRecord", typeof(TrackRecordScript));
		Obj("TrackRecordEnd", typeof(TrackRecordEnd));
	}

	static void PlayerRecord()
	{
		// SavingLoadingScript shares the PlayerRecord object with PlayerRecordScript.
		// PlayerRecordK is handed that object through its playerRecord field.
		GameObject playerRecord = Obj("PlayerRecord", typeof(PlayerRecordScript), typeof(SavingLoadingScript));
		Obj("PlayerRecordK", typeof(PlayerRecordK)).GetComponent<PlayerRecordK>().playerRecord = playerRecord;
		Obj("PlayerRecordEnd", typeof(PlayerRecordEnd));
	}
}
