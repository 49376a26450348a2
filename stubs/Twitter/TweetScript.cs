// Stand-in for the Twitter add-on's TweetScript (a sign-in service, absent here): prints the post.
using UnityEngine;

public class TweetScript : MonoBehaviour
{
	public void PostTweet(string text)
	{
		print("tweet: " + text);
	}
}
