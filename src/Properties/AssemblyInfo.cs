using System.Reflection;

[assembly: AssemblyTitle( "RalraNia" )]
[assembly: AssemblyVersion( "1.0.0.0" )]
