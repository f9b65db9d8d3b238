// Stand-in for the XLua scripting bridge: the base of a delegate bridge keeps its script reference and
// environment; no script engine runs here.
namespace XLua
{
    public class LuaEnv { }

    public abstract class DelegateBridgeBase
    {
        protected readonly int luaReference;
        protected readonly LuaEnv luaEnv;

        protected DelegateBridgeBase(int reference, LuaEnv luaenv)
        {
            luaReference = reference;
            luaEnv = luaenv;
        }
    }
}
