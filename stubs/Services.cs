// Stand-ins for the services and device parts that src/ calls: the analytics service
// (UnityEngine.Analytics.Analytics), the phone's share sheet (SocialConnector.SocialConnector) and the
// session-recording service (Repro). None of them reaches a service: each keeps and prints what it was given.
using System;
using System.Collections.Generic;
using System.Linq;
using StandIn;

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            Host.Events.Add((customEventName, new Dictionary<string, object>(eventData)));
            Console.WriteLine("Analytics " + customEventName + " " + string.Join(", ", eventData.Select(p => p.Key + "=" + p.Value)));
        }
    }
}

namespace SocialConnector
{
    public static class SocialConnector
    {
        public static void Share(string text, string url, string textureUrl)
        {
            Host.Shares.Add((text, url, textureUrl));
            Console.WriteLine("Share " + text + " " + url);
        }
    }
}

public static class Repro
{
    public static void Setup(string token)
    {
        Host.ReproToken = token;
        Console.WriteLine("Repro setup " + token);
    }

    // Recording starts only after Setup was given a token.
    public static void StartRecording()
    {
        Host.Recording = !string.IsNullOrEmpty(Host.ReproToken);
        Console.WriteLine("Repro recording " + Host.Recording);
    }
}
