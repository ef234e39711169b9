// Stand-in: the namespaces that the game's files import with `using` and take nothing from.
namespace CodeControl { }
namespace Caldenex { }
namespace Caldenex.CodeControl { }
namespace BrireraTween { }
namespace StateEvent { }
namespace SpriteLoadSystem { }
namespace Archetypes { }
namespace Puzzle { }
namespace __Enemy { }
namespace FMODUnity { }
