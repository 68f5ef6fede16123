// Namespaces of the product's other modules that first-commit files import with `using` but take
// no type from (or only forms that come with later work). Declaring them lets those files compile.
namespace Activity { }
namespace CertificationBreakdownStructure { }
namespace Dash_Board { }
namespace Expression { }
namespace MstDBase { }
namespace Nucleus.Web { }
namespace NucleusErrHandler { }
namespace PartMaster { }
namespace Service { }
namespace Services { }
namespace SharedFunctions { }
namespace Timesheet { }
namespace TransmittalTemplate { }
namespace UserManagement { }
namespace WBEL { }
namespace WBL { }
namespace WorkBreakdown { }
namespace WrenchBlog { }
namespace WrenchDrive { }
namespace WrenchEditorControl { }
