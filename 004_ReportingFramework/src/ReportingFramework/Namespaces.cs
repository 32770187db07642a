// Namespaces the part's files name in using lines only; none of their types is used.
namespace Telveria.ReportingFramework.Database { }
namespace Telveria.ReportingFramework.Report { }
namespace Telveria.ReportingFramework.Report.Primitive.Display { }
namespace Telveria.ReportingFramework.Report.Primitive.Input { }
namespace Telveria.DataObjects { }
