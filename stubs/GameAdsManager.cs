// Stand-in for the ads and store SDK: it shows no ad and opens no store, it prints what it is asked.
using System;

public static class GameAdsManager
{
    static string package;

    public static void SetPackage(string name)
    {
        package = name;
        Console.WriteLine("ads: package " + name);
    }

    public static void GameStart() => Console.WriteLine("ads: start ad");

    public static void LoadGame() => Console.WriteLine("ads: level ad");

    public static void RateGame() => Console.WriteLine("store: rate " + package);

    public static void ShareOther() => Console.WriteLine("store: more games");

    public static void OpenDownload(string name) => Console.WriteLine("store: open " + name);
}

// The SDK's callback into the game: it calls AddCoins when a reward video has been watched.
public abstract class GameInterface
{
    public static GameInterface Current;

    public void SetInterface(GameInterface gameInterface)
    {
        Current = gameInterface;
    }

    public abstract void AddCoins(int num);
}
