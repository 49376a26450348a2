// The scenes, built in code as the scene files would hold them: the objects the scripts look up,
// with their names, tags, parents, components and inspector values.
using System;
using UnityEngine;

public static partial class Scenes
{
	public static void Register()
	{
		Engine.Scenes["TitleInitialize"] = TitleInitialize;
		Engine.Scenes["NameEntry"] = () => Obj("NameEntry", typeof(NameEntryScript));
		Engine.Scenes["Title"] = Title;
	}

	/// <summary>A root object with the given components.</summary>
	public static GameObject Obj(string name, params Type[] components)
	{
		GameObject go = new GameObject(name);
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}

	/// <summary>A child object with the given components.</summary>
	public static GameObject Child(GameObject parent, string name, params Type[] components)
	{
		GameObject go = Obj(name, components);
		go.transform.parent = parent.transform;
		return go;
	}

	static void TitleInitialize()
	{
		Obj("TitleInitialize", typeof(TitleInitializeScript));
		Obj("BlackPlane", typeof(Renderer));
	}

	static void Title()
	{
		Obj("Title", typeof(TitleScript));
		Obj("TitleButton1", typeof(TitleButton1));
		Obj("TitleButton2", typeof(TitleButton2));
		Obj("TitleButton3", typeof(TitleButton3));
		Obj("TitleButton4", typeof(TitleButton4));
		Obj("TitleButton5", typeof(TitleButton5));
		Obj("TitleButton6", typeof(TitleButton6));
		Obj("TitleButton7", typeof(TitleButton7));
	}
}
