// The start: plays the game from the commands read on standard input, one a line, until its end.
using System;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            Host.Start();
            string line;
            while ((line = Console.ReadLine()) != null)
                Host.Command(line);
        }
    }
}
