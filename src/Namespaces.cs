// Namespaces the code names in a using and that hold nothing here.
namespace BLBC30 { }
namespace Com.Proto { }
namespace Common { }
namespace LobbyNetwork { }
namespace StartScene { }
namespace TsGameCore { }
namespace UI.Title { }
namespace qb { }
namespace vm { }
