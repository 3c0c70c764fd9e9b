using UnityEngine;

namespace Core.Util
{
   /// <summary>
   /// Where the game keeps its own files on the device.
   /// </summary>
   public static class PersistentData
   {
      public static string RootPath
      {
         get { return Application.persistentDataPath; }
      }
   }
}
