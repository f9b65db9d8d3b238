/*
 * Subclasses the xLua delegate bridge base and adds a static, initially empty instance array and
 * an unset initialization flag.
 */
using UnityEngine;
using XLua;

public class DelegateBridge : DelegateBridgeBase {
    public DelegateBridge(int reference, LuaEnv environment) : base(reference, environment) {
    }
    internal static DelegateBridge[] Instances = new DelegateBridge[0];
    public static bool IsInitialized = false;
}
