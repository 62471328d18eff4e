/*
 * Estimates server time: SetServerTimeTicks stores the server's offset from the local clock, and
 * Now adds that offset to local time.
 */
using System;

public class ServerTime
{
    private static long ServerTicks = DateTime.Now.Ticks;
    private static long Latency = 0;

    public static void SetServerTimeTicks(long ticks)
    {
        ServerTicks = ticks;
        Latency = ServerTicks - DateTime.Now.Ticks;
    }

    public static DateTime Now
    {
        get { return DateTime.Now.AddTicks(Latency); }
    }
}
