// Stand-in for the Twitter add-on's Demo script (a sign-in service, absent here): the link is never made.
using UnityEngine;

public class Demo : MonoBehaviour
{
	public string TwitterName = string.Empty;
	public string TwitterMessage = string.Empty;
	public string TwitterMessage2 = string.Empty;

	/// <summary>The add-on would open the sign-in page; here it only asks for the PIN.</summary>
	public void TwitterButton()
	{
		TwitterMessage = "PINを入力してください";
		TwitterMessage2 = string.Empty;
	}

	/// <summary>There is no sign-in service to check the PIN with, so the link cannot be made.</summary>
	public void PINButton()
	{
		TwitterMessage = "PIN " + GetComponent<TitleOption>().PINStr + " : Twitterと連携できませんでした";
		TwitterMessage2 = "(Twitterの代わりの部品です)";
	}
}
