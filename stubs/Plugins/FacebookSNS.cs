// A plain stand-in for the Facebook plug-in, a sign-in service that is not rebuilt here: each call
// prints one line with its arguments, says that nobody is signed in, and does nothing more.
using System;

public class FacebookSNS
{
	static FacebookSNS instance;

	public static FacebookSNS Instance()
	{
		if (instance == null)
			instance = new FacebookSNS();
		return instance;
	}

	static void Say(string call)
	{
		Console.WriteLine("FacebookSNS." + call + ": nobody is signed in");
	}

	public void InviteFriends(string to, string title, string message, bool frictionless)
	{
		Say("InviteFriends(" + to + ", " + title + ", " + message + ", " + frictionless + ")");
	}

	public void PostScore(int score)
	{
		Say("PostScore(" + score + ")");
	}

	public void Login()
	{
		Say("Login()");
	}

	public void Logout()
	{
		Say("Logout()");
	}

	public void ShowLeaderboard(int count)
	{
		Say("ShowLeaderboard(" + count + ")");
	}

	public void PostStoryWithFeedDialog(string to, string name, string caption, string description, string link, string picture, string source)
	{
		Say("PostStoryWithFeedDialog(" + string.Join(", ", to, name, caption, description, link, picture, source) + ")");
	}
}
