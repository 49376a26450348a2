using System.IO;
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
		Assert.Matches(new Regex("^[0-9a-f-]{36}[0-9]{8}$"), key[0]);
		Assert.DoesNotContain(key[0], File.ReadAllText(SavePath("playerKey.dat")));
		Do("press Fire1");
		Assert.Equal("NameEntry", Scene);
		NoErrors();
	}
}
