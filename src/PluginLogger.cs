/*
 * Prints a message to the console only when its level is at or below the static Level threshold.
 */
using System;
using MelveDex.Domain;

namespace MelveDex.Plugin.Verifone.Nordic.Standard
{
    internal static class PluginLogger
    {
        public static LoggingLevel Level { get; set; }

        public static void Log(LoggingLevel level, string message)
        {
            if (level <= Level)
            {
                Console.WriteLine(level + ": " + message);
            }
        }
    }
}
