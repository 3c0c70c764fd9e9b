using System;

namespace Core.Logging
{
   /// <summary>
   /// Writes log lines to the console as "[level][category] message". The message is formatted
   /// with its arguments when there are any.
   /// </summary>
   public static class MfLog
   {
      public static void Error(LC category, string format, params object[] args)
      {
         Console.Error.WriteLine(Line("Error", category, format, args));
      }

      public static void Warn(LC category, string format, params object[] args)
      {
         Console.WriteLine(Line("Warn", category, format, args));
      }

      private static string Line(string level, LC category, string format, object[] args)
      {
         string message = format ?? string.Empty;
         if (args != null && args.Length > 0)
         {
            message = string.Format(message, args);
         }
         return "[" + level + "][" + category + "] " + message;
      }
   }
}
