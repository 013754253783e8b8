// Stands in for an Android phone with TorvaVex installed: starts the app as Android does, shows its top
// screen as text after each command and reads one command a line from standard input (see the README).
using System;
using Android.StandIn;

var device = new Device(typeof(TorvaVex.MainApplication).Assembly);
try
{
    Console.Write(device.Start());
    string line;
    while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
    {
        Console.WriteLine("> " + line);
        try
        {
            Console.Write(device.Do(line));
        }
        catch (DeviceException e)
        {
            Console.WriteLine("?? " + e.Message);
        }
    }
}
catch (Exception e)
{
    Console.WriteLine("TorvaVex has stopped: " + e);
    return 1;
}
return 0;
