// Namespaces that the scripts name only in a `using`; nothing resolves through them.
namespace XH.Lib { }
namespace PRIDENO.View { }
namespace PRIDENO.Utils { }
namespace PRIDENO.Lib.Util { }
namespace ProtoMsg { }
namespace Protocol { }
namespace Common { }
namespace Logic { }
namespace Lib.Event { }
namespace MG004.Main { }
namespace MG004.GameScene { }
namespace MG004.Common.ViewForm { }

namespace GameDefine
{
    /// <summary>Named by `using static` only; no member is read.</summary>
    public static class GameConst { }
}
