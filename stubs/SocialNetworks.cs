using System;

// Stand-in for the share plug-in (not its code): prints what the phone's share sheet would get.
public static class SocialNetworks
{
    public static void ShareURL(string text, string url)
    {
        Console.WriteLine("> share " + text + " " + url);
    }
}
