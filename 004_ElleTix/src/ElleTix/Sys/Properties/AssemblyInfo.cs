using System.Runtime.CompilerServices;

// The tests drive the framework's own (internal) screens and presenters as the program creates them.
[assembly: InternalsVisibleTo("ElleTix.Tests")]
