using System;
using MelveDex.Domain;

namespace MelveDex.Plugin.Verifone.Nordic.Standard
{
    internal static class PluginLogger
    {
        public static LoggingLevel Level { get; set; } = LoggingLevel.Normal;

        public static void Log(LoggingLevel level, string message)
        {
            if (level <= Level)
            {
                Console.WriteLine(level + ": " + message);
            }
        }
    }
}
