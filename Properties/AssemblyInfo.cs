using System.Runtime.CompilerServices;

// the tests also reach the classes nothing in the repository calls (020's FBDAL, AscentOPC.DAL objects)
[assembly: InternalsVisibleTo("Telveria.Tests")]
