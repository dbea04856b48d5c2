// A stand-in for the phone: starts the app on the Phone stand-in and lets a person use its screen
// from the terminal.
using System;
using StringConverter.Host;

var phone = new Phone();
Console.WriteLine("Type N to tap item N, N and some text to type into it, back to go back; an empty line ends.");
Console.Write(phone.Screen);
string line;
while (!string.IsNullOrEmpty(line = Console.ReadLine()))
{
    phone.Send(line);
    Console.WriteLine("--");
    Console.Write(phone.Screen);
}
