/*
 * Holds shared timeout and minimum download speed settings as mutable static fields.
 */
namespace checkUpdate
{
  public static class staticGlobalConst
    {
      public static int timeoutInterval = 60 * 100;
      public static int kbpsSpeedForTimeout = 5;
    }
}
