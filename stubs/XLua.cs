// Stand-in for the XLua scripting bridge: the base of a delegate bridge keeps its script reference and
// environment; no script engine runs here.
namespace XLua
{
    public class ScriptEnvironment { }

    public abstract class DelegateBridgeBase
    {
        protected readonly int luaReference;
        protected readonly ScriptEnvironment luaEnv;

        protected DelegateBridgeBase(int reference, ScriptEnvironment luaenv)
        {
            luaReference = reference;
            luaEnv = luaenv;
        }
    }
}
