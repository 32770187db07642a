// A namespace LicenseClientIF names in a `using` line only (nothing of it is used).
namespace Telveria.ODB.Field { }
