// Namespaces the licence client's files name in `using` lines only (nothing of theirs is used).
namespace Telveria.Common.ADI { }
namespace Telveria.Common.LM { }
namespace Telveria.ComInterface { }
namespace RensaTra.SecureApplicationIndex { }
namespace RensaTra.DongleSiderIndex { }
namespace RensaTra.MessageBus { }
