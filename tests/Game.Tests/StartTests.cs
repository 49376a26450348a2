/*
 * Starts from the logo scene and checks what it reads and writes. A new player gets a generated,
 * encrypted key and goes to name entry on Fire1. A returning player's options, achievements and
 * totals are loaded before the logo moves on to the title by itself. A first start sets default
 * options.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
	[Fact]
	public void LogoCreatesKeyAndGoesToNameEntry()
	{
		Start("TitleInitialize");
		string[] key = SaveLines("playerKey.dat");
		// The key is 36 characters of lowercase hex and hyphens, followed by eight digits.
		Assert.Matches(new Regex("^[0-9a-f-]{36}[0-9]{8}$"), key[0]);
		Assert.DoesNotContain(key[0], File.ReadAllText(SavePath("playerKey.dat")));
		Do("wait 0.5");
		Assert.Equal("TitleInitialize", Scene);
		Fire1();
		Assert.Equal("NameEntry", Scene);
		NoErrors();
	}

	[Fact]
	public void LogoLoadsTheSavesAndGoesOnByItselfToTheTitle()
	{
		GameData.UniqueKey = "key00000001";
		GameData.Name = "ＡＢ";
		SaveLoadScript.UniqueKeySave();
		GameData.TimeDisplay = true;
		GameData.BgmVolume = 0.4f;
		GameData.VerticalInvert = -1;
		SaveLoadScript.OptionSave();
		SaveLoadScript.TrackRecordTrueSave(2);
		GameData.GameKedamaNumPlus = 7;
		SaveLoadScript.PlayerRecordSave();
		GameData.TimeDisplay = false; GameData.BgmVolume = 0; GameData.VerticalInvert = 1; GameData.Name = "";
		GameData.GameKedamaNumPlus = 0;

		Start("TitleInitialize");
		Assert.True(GameData.TimeDisplay);
		Assert.Equal(0.4f, GameData.BgmVolume);
		Assert.Equal(-1, GameData.VerticalInvert);
		Assert.True(GameData.GetTrackRecordFlg(2));
		Assert.False(GameData.GetTrackRecordFlg(1));
		Assert.Equal(7, GameData.GameKedamaNum);
		Assert.Equal("key00000001", GameData.UniqueKey);
		// 6.1 s is too early and 6.3 s is enough, so the logo leaves on its own inside that
		// window.
		Do("wait 6.1");
		Assert.Equal("TitleInitialize", Scene);
		Do("wait 0.2");
		Assert.Equal("Title", Scene);
		NoErrors();
	}

	[Fact]
	public void FirstStartSetsDefaultOptions()
	{
		Start("TitleInitialize");
		Assert.False(GameData.TimeDisplay);
		Assert.Equal(1, GameData.HorizontalInvert);
		Assert.True(GameData.SeVolume > 0 && GameData.BgmVolume > 0);
	}
}
