// The tests drive the framework's screens (internal classes) as the program creates them.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("ElleTix.Tests")]
