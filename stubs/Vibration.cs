// Stand-in for the vibration plugin: there is no device to shake, so it prints how long it would vibrate.
public static class Vibration
{
    public static void Vibrate(long milliseconds) => System.Console.WriteLine("vibrate: " + milliseconds + " ms");
}
