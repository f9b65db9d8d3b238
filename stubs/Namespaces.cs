// Stand-ins for outside namespaces the game's code only names in a using (the MasterAudio sound
// middleware, Firebase push messaging, JsonFx, the engine's assertions).
// Nothing of them is used; a namespace of a library only exists through a type, so each holds an empty one.
namespace DarkTonic.MasterAudio { internal static class Namespace { } }
namespace Firebase.Messaging { internal static class Namespace { } }
namespace JsonFx { internal static class Namespace { } }
namespace UnityEngine.Assertions { internal static class Namespace { } }
