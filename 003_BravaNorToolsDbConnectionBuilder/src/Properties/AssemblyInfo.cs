using System.Runtime.CompilerServices;

// The suite's tests reach the internal form and plugins (the csproj's InternalsVisibleTo item is not
// emitted while Directory.Build.props turns GenerateAssemblyInfo off).
[assembly: InternalsVisibleTo("BravaNor.Tests")]
