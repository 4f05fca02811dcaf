// Stand-in for the Heyzap leaderboard service, which is not rebuilt here: this is not Heyzap's code.
using System;

public class Heyzap
{
	public static void showLeaderboards()
	{
		Console.WriteLine("Heyzap would show the leaderboards");
	}
}
