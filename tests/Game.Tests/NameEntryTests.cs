/*
 * Drives the name entry scene with menu and grid input. It checks that full-width characters typed
 * from three grids, plus deletion, build the name. It checks that confirming stores the name both
 * in GameData and in the key file, and that the name stops at eight characters.
 */
using Xunit;

public class NameEntryTests : GameTest
{
	[Fact]
	public void NameIsTypedFromTheGridsAndStored()
	{
		Start("TitleInitialize");
		Fire1();
		Assert.Equal("NameEntry", Scene);
		Down();                       // 英数字
		Assert.Contains(("selected", "英数字"), UnityEngine.Engine.Screen);
		Fire1();                      // into the letter grid
		Fire1();                      // Ａ
		Do("axis Horizontal 1", "axis Horizontal 0");
		Fire1();                      // Ｂ
		Do("axis Vertical -1", "axis Vertical 0");
		Fire1();                      // Ｏ, one row (13) below Ｂ
		Assert.True(Shows("ＡＢＯ"));
		Do("press Fire2");            // back to the menu
		Down();                       // ひらがな
		Fire1();
		Fire1();                      // あ
		Assert.True(Shows("ＡＢＯあ"));
		Do("press Fire2");
		Down();                       // カタカナ
		Fire1();
		Do("click ヒ");               // the cell after ハ
		Fire1();
		Assert.True(Shows("ＡＢＯあヒ"));
		Do("press Fire2");
		Down();                       // 削除
		Assert.Contains(("selected", "削除"), UnityEngine.Engine.Screen);
		Fire1();
		Fire1();
		Assert.True(Shows("ＡＢＯ"));
		Assert.False(Shows("ＡＢＯあ"));
		Down();                       // 決定
		Fire1();
		Assert.Equal("Title", Scene);
		Assert.Equal("ＡＢＯ", GameData.Name);
		Assert.Equal("ＡＢＯ", SaveLines("playerKey.dat")[1]);
		NoErrors();
	}

	[Fact]
	public void NameStopsAtEightCharacters()
	{
		Start("NameEntry");
		Down();
		Fire1();
		// Ten presses on the first letter cell, yet only eight Ａ may be shown.
		for (int i = 0; i < 10; i++) Fire1();
		Assert.True(Shows("ＡＡＡＡＡＡＡＡ"));
		Assert.False(Shows("ＡＡＡＡＡＡＡＡＡ"));
	}
}
