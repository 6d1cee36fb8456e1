using System.Runtime.CompilerServices;

// The tests reach the program's internal classes (the sitemap types, their items and helpers).
[assembly: InternalsVisibleTo("BrareDor.Tests")]
