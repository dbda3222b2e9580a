// The phone stand-in's console: starts the app, prints the screen, and runs each typed command.
using System;

Phone.Phone.Start();
Console.WriteLine(Phone.Phone.Render());
string line;
while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
{
    if (line.Trim().Length == 0)
    {
        continue;
    }
    Console.WriteLine("> " + line.Trim());
    Console.WriteLine(Phone.Phone.Execute(line));
}
