// Stand-in for the maker's global MfEmail helper: instead of opening the device's mail app it prints the mail.
using System;

public static class MfEmail
{
    public static void ShowEmailClient(string to, string subject, string body)
    {
        Console.WriteLine("email: " + to + ", " + subject);
    }
}
