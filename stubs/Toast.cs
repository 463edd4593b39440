// Stand-in for the phone's toast plug-in: the stand-in writes the toast's text to standard output.
using System;

public static class Toast
{
    public const int LENGTH_SHORT = 0;

    public static void showText(string text, int duration) { Console.WriteLine("toast: " + text); }
}
